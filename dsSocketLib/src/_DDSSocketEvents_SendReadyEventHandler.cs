/*
 * Handler signature for the SendReady event, which carries no arguments.
 */
namespace dsSocketLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _DDSSocketEvents_SendReadyEventHandler();
}

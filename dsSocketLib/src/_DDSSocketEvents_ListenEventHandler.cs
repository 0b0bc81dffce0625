/*
 * Handler signature for the Listen event, which carries no arguments.
 */
namespace dsSocketLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _DDSSocketEvents_ListenEventHandler();
}

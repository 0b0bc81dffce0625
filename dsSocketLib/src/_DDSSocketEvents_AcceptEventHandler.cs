/*
 * Handler signature for the Accept event, receiving the socket ID by reference.
 */
namespace dsSocketLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _DDSSocketEvents_AcceptEventHandler(ref short SocketID);
}

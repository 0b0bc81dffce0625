/*
 * Handler signature for the Receive event, which passes the received data by reference.
 */
namespace dsSocketLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _DDSSocketEvents_ReceiveEventHandler([MarshalAs(UnmanagedType.BStr)] ref string ReceiveData);
}

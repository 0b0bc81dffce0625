/*
 * Handler signature for the Close event, which passes the error code and description by reference.
 */
namespace dsSocketLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _DDSSocketEvents_CloseEventHandler(ref short ErrorCode, [MarshalAs(UnmanagedType.BStr)] ref string ErrorDesc);
}

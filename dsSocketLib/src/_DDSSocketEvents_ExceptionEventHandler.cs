/*
 * Handler signature for the Exception event, which passes the error code and description, both by
 * reference.
 */
namespace dsSocketLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _DDSSocketEvents_ExceptionEventHandler(ref short ErrorCode, [MarshalAs(UnmanagedType.BStr)] ref string ErrorDesc);
}

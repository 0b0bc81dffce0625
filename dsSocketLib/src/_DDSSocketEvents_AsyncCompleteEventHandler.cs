/*
 * Handler signature for AsyncComplete, which passes the async type, error code and description by
 * reference.
 */
namespace dsSocketLib
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _DDSSocketEvents_AsyncCompleteEventHandler(ref short AsyncType, ref short ErrorCode, [MarshalAs(UnmanagedType.BStr)] ref string ErrorDesc);
}

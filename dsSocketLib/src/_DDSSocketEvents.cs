/*
 * Declares the event interface the socket control calls back on its listeners, with one IDispatch
 * method per event and DispIds 1 to 8. Parameters marked ref are passed by reference, so a handler
 * can change a value the control reads after the call returns.
 */
namespace dsSocketLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("FFACF7F2-B868-11CE-84A8-08005A9B23BD"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DDSSocketEvents
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Connect();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Listen();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        void Receive([MarshalAs(UnmanagedType.BStr)] ref string ReceiveData);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        void SendReady();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        void Accept(ref short SocketID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Close(ref short ErrorCode, [MarshalAs(UnmanagedType.BStr)] ref string ErrorDesc);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        void Exception(ref short ErrorCode, [MarshalAs(UnmanagedType.BStr)] ref string ErrorDesc);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        void AsyncComplete(ref short AsyncType, ref short ErrorCode, [MarshalAs(UnmanagedType.BStr)] ref string ErrorDesc);
    }
}

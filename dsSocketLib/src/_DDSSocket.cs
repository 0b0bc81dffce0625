/*
 * Declares the dispatch interface through which managed code drives the socket control: connect,
 * close, listen, name lookups, UDP client or server setup, and an about box. No member has a
 * managed body, so each call is sent to the COM object by its DispId.
 */
namespace dsSocketLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The interface is dispatch-only, and the GUID is the interface ID that a cast from the COM
    /// object queries for.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("FFACF7F1-B868-11CE-84A8-08005A9B23BD")]
    public interface _DDSSocket
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x17)]
        void Connect();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x18)]
        void Close();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x19)]
        void Listen();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x1a)]
        void FwdLookup();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x1b)]
        void RevLookup();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x1c)]
        void UDPClient();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x1d)]
        void UDPServer();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(30)]
        void Lookup(short Direction, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Async, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Timeout);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        void AboutBox();
    }
}

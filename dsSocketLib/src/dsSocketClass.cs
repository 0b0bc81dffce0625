/*
 * Declares the managed class for the COM socket control. Its methods have no managed body: each is
 * an extern call sent to the COM object under the same DispId used in _DDSSocket. The
 * ComSourceInterfaces attribute ties the class to _DDSSocketEvents so that its events can be
 * subscribed to.
 */
namespace dsSocketLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// FCanCreate lets clients create an instance, FLicensed marks creation as needing a license,
    /// and FControl flags the class as a control. The source-interface list is null-separated and
    /// ends in a double null.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl), Guid("FFACF7F0-B868-11CE-84A8-08005A9B23BD"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("dsSocketLib._DDSSocketEvents\0\0")]
    public class dsSocketClass : _DDSSocket, dsSocket, _DDSSocketEvents_Event
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x17)]
        public virtual extern void Connect();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x18)]
        public virtual extern void Close();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x19)]
        public virtual extern void Listen();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x1a)]
        public virtual extern void FwdLookup();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x1b)]
        public virtual extern void RevLookup();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x1c)]
        public virtual extern void UDPClient();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x1d)]
        public virtual extern void UDPServer();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(30)]
        public virtual extern void Lookup(short Direction, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Async, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Timeout);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-552)]
        public virtual extern void AboutBox();
    }
}

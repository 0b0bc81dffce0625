/*
 * Defines the enumerations for a socket library's interop surface: a socket-type choice and one
 * shared table of named integer constants. By name prefix, the constants fall into error codes,
 * option flags, connection states, socket types and lookup directions. Because these groups reuse
 * the same numbers, a value only has meaning alongside the group it came from.
 */
namespace dsSocketLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The attribute hides this enum from COM type-library browsers. Its members take the implicit
    /// values 0 and 1, unlike dsSockTypeStreams and dsSockTypeDatagram, which are 1 and 2, so
    /// converting between the two enums needs an explicit mapping rather than a cast.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum enumSocketType
    {
        Streams,
        Datagram
    }

    public enum dsSocketConstants
    {
        dsSockErrAcces=0x5215,
        dsSockErrAddrInUse=0x5238,
        dsSockErrAddrNotAvail=0x5239,
        dsSockErrAfNoSupport=0x5237,
        dsSockErrAlready=0x522D,
        dsSockErrAsyncInProgress=0x4E2E,
        dsSockErrAsyncTimeout=0x4E2D,
        dsSockErrBadf=0x5211,
        dsSockErrClosed=0x4E20,
        dsSockErrConnAborted=0x523D,
        dsSockErrConnRefused=0x5245,
        dsSockErrConnReset=0x523E,
        dsSockErrDestAddrReq=0x522F,
        dsSockErrDQuot=0x524D,
        dsSockErrFault=0x5216,
        /// <summary>
        /// Pairs such as Host_Not_Found and HostNotFound share one value, so both names match the
        /// same code, and a switch may list only one of them as a case label.
        /// </summary>
        dsSockErrHost_Not_Found=0x55F1,
        dsSockErrHostDown=0x5248,
        dsSockErrHostNotFound=0x55F1,
        dsSockErrHostUnreach=0x5249,
        dsSockErrInProgress=0x522C,
        dsSockErrIntr=0x520C,
        dsSockErrInval=0x521E,
        dsSockErrIsActive=0x4E26,
        dsSockErrIsClosed=0x4E22,
        dsSockErrIsConn=0x5240,
        dsSockErrIsConnect=0x4E25,
        dsSockErrIsListen=0x4E23,
        dsSockErrLoop=0x5246,
        dsSockErrMemory=0x4E21,
        dsSockErrMfile=0x5220,
        dsSockErrMsgSize=0x5230,
        dsSockErrNameTooLong=0x5247,
        dsSockErrNetDown=0x523A,
        dsSockErrNetReset=0x523C,
        dsSockErrNetUnreach=0x523B,
        dsSockErrNo_Data=0x55F4,
        dsSockErrNo_Recovery=0x55F3,
        dsSockErrNoBufs=0x523F,
        dsSockErrNoData=0x55F4,
        dsSockErrNoPort=0x4E24,
        dsSockErrNoProtoOpt=0x5232,
        dsSockErrNoRecovery=0x55F3,
        dsSockErrNotConn=0x5241,
        dsSockErrNotEmpty=0x524A,
        dsSockErrNotInitialised=0x5265,
        dsSockErrNotSock=0x522E,
        dsSockErrOpNotSupp=0x5235,
        dsSockErrPfNoSupport=0x5236,
        dsSockErrProcLim=0x524B,
        dsSockErrProtoNoSupport=0x5233,
        dsSockErrPrototype=0x5231,
        dsSockErrRemote=0x524F,
        dsSockErrShutDown=0x5242,
        dsSockErrSocktNoSupport=0x5234,
        dsSockErrStale=0x524E,
        dsSockErrSysNotReady=0x5263,
        dsSockErrTimedOut=0x5244,
        dsSockErrTooManyRefs=0x5243,
        dsSockErrTry_Again=0x55F2,
        dsSockErrTryAgain=0x55F2,
        dsSockErrUsers=0x524C,
        dsSockErrVerNotSupported=0x5264,
        dsSockErrWinsockDLL=0x4E2A,
        dsSockErrWouldBlock=0x522B,
        /// <summary>
        /// The option flags are distinct single bits (1, 2, 4, 8), so several can be combined with
        /// bitwise OR and tested with AND. BlockingMode shares the value 8 with dsSockStateBusy.
        /// </summary>
        dsSockFlagBlockingMode=0x0008,
        dsSockFlagKeepAlives=0x0002,
        dsSockFlagNoDelay=0x0004,
        dsSockFlagReUseAddr=0x0001,
        /// <summary>
        /// States are sequential numbers from 1 to 10 rather than bits, so a state is compared for
        /// equality, not masked.
        /// </summary>
        dsSockStateBusy=0x0008,
        dsSockStateClosed=0x0001,
        dsSockStateClosing=0x0006,
        dsSockStateConnected=0x0002,
        dsSockStateConnecting=0x0004,
        dsSockStateError=0x0005,
        dsSockStateListening=0x0003,
        dsSockStateUdpActivating=0x0009,
        dsSockStateUdpActive=0x000A,
        dsSockStateUnknown=0x0007,
        dsSockTypeDatagram=0x0002,
        dsSockTypeStreams=0x0001,
        /// <summary>
        /// The lookup direction values 1 and 2 repeat the socket type values, so they too must be
        /// read in context.
        /// </summary>
        dsLookupForward=0x0001,
        dsLookupReverse=0x0002
    }
}

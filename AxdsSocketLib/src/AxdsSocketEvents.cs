/*
 * Each event comes as a pair: a delegate that takes the sender and an argument object, and a small
 * class. The class's constructor copies its parameters into public fields of the same names. None
 * of the argument classes names a base class, so they derive straight from object and not from
 * EventArgs. The close and exception events carry the same two fields but stay separate types, so
 * a handler written for one can't be attached to the other.
 */
using System;

namespace AxdsSocketLib
{
    // Event arguments and delegates of the wrapped socket control, one pair per event that
    // carries data. The fields keep the control's parameter names in lower case.

    public delegate void _DDSSocketEvents_ReceiveEventHandler(object sender, _DDSSocketEvents_ReceiveEvent e);
    /// <summary>
    /// The received data arrives as a string rather than as bytes.
    /// </summary>
    public class _DDSSocketEvents_ReceiveEvent
    {
        /// <summary>
        /// The field is public and not readonly, so any code holding the instance can overwrite it
        /// after construction.
        /// </summary>
        public string receiveData;
        public _DDSSocketEvents_ReceiveEvent(string receiveData) { this.receiveData = receiveData; }
    }

    public delegate void _DDSSocketEvents_AcceptEventHandler(object sender, _DDSSocketEvents_AcceptEvent e);
    public class _DDSSocketEvents_AcceptEvent
    {
        public short socketID;
        public _DDSSocketEvents_AcceptEvent(short socketID) { this.socketID = socketID; }
    }

    public delegate void _DDSSocketEvents_CloseEventHandler(object sender, _DDSSocketEvents_CloseEvent e);
    /// <summary>
    /// This has the same shape as the exception event below, but its delegate is a different type.
    /// </summary>
    public class _DDSSocketEvents_CloseEvent
    {
        public short errorCode;
        public string errorDesc;
        public _DDSSocketEvents_CloseEvent(short errorCode, string errorDesc) { this.errorCode = errorCode; this.errorDesc = errorDesc; }
    }

    public delegate void _DDSSocketEvents_ExceptionEventHandler(object sender, _DDSSocketEvents_ExceptionEvent e);
    public class _DDSSocketEvents_ExceptionEvent
    {
        public short errorCode;
        public string errorDesc;
        public _DDSSocketEvents_ExceptionEvent(short errorCode, string errorDesc) { this.errorCode = errorCode; this.errorDesc = errorDesc; }
    }

    public delegate void _DDSSocketEvents_AsyncCompleteEventHandler(object sender, _DDSSocketEvents_AsyncCompleteEvent e);
    public class _DDSSocketEvents_AsyncCompleteEvent
    {
        /// <summary>
        /// The asyncType value is passed through as given, alongside the usual error code and
        /// description.
        /// </summary>
        public short asyncType;
        public short errorCode;
        public string errorDesc;
        public _DDSSocketEvents_AsyncCompleteEvent(short asyncType, short errorCode, string errorDesc) { this.asyncType = asyncType; this.errorCode = errorCode; this.errorDesc = errorDesc; }
    }
}

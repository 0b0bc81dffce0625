/*
 * Receives the control's events as a COM sink and forwards each one to the matching delegate
 * field. All eight delegate fields start null, and because they are public they can be filled in
 * from outside. A call for an event whose delegate is still null does nothing. Reference
 * parameters are passed straight through, so whatever a handler writes back is what the control
 * receives.
 */
namespace dsSocketLib
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// No class interface is generated, so COM sees only _DDSSocketEvents, and the type is hidden
    /// in type library browsers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DDSSocketEvents_SinkHelper : _DDSSocketEvents
    {
        public _DDSSocketEvents_ConnectEventHandler m_ConnectDelegate;
        public _DDSSocketEvents_ListenEventHandler m_ListenDelegate;
        public _DDSSocketEvents_ReceiveEventHandler m_ReceiveDelegate;
        public _DDSSocketEvents_SendReadyEventHandler m_SendReadyDelegate;
        public _DDSSocketEvents_AcceptEventHandler m_AcceptDelegate;
        public _DDSSocketEvents_CloseEventHandler m_CloseDelegate;
        public _DDSSocketEvents_ExceptionEventHandler m_ExceptionDelegate;
        public _DDSSocketEvents_AsyncCompleteEventHandler m_AsyncCompleteDelegate;
        public int m_dwCookie;

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create a sink; every
        /// field starts at 0 or null.
        /// </summary>
        internal _DDSSocketEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ConnectDelegate = null;
            this.m_ListenDelegate = null;
            this.m_ReceiveDelegate = null;
            this.m_SendReadyDelegate = null;
            this.m_AcceptDelegate = null;
            this.m_CloseDelegate = null;
            this.m_ExceptionDelegate = null;
            this.m_AsyncCompleteDelegate = null;
        }

        public void Connect()
        {
            // Each forwarder checks for null first, because an event may arrive with no handler
            // attached, and invoking a null delegate would throw a NullReferenceException.
            if (this.m_ConnectDelegate != null)
            {
                this.m_ConnectDelegate();
            }
        }

        public void Listen()
        {
            if (this.m_ListenDelegate != null)
            {
                this.m_ListenDelegate();
            }
        }

        public void Receive(ref string ReceiveData)
        {
            if (this.m_ReceiveDelegate != null)
            {
                // Passing by ref keeps the BSTR round trip intact: if a handler reassigns
                // ReceiveData, the new value is what goes back to the control.
                this.m_ReceiveDelegate(ref ReceiveData);
            }
        }

        public void SendReady()
        {
            if (this.m_SendReadyDelegate != null)
            {
                this.m_SendReadyDelegate();
            }
        }

        public void Accept(ref short SocketID)
        {
            if (this.m_AcceptDelegate != null)
            {
                this.m_AcceptDelegate(ref SocketID);
            }
        }

        public void Close(ref short ErrorCode, ref string ErrorDesc)
        {
            if (this.m_CloseDelegate != null)
            {
                this.m_CloseDelegate(ref ErrorCode, ref ErrorDesc);
            }
        }

        public void Exception(ref short ErrorCode, ref string ErrorDesc)
        {
            if (this.m_ExceptionDelegate != null)
            {
                this.m_ExceptionDelegate(ref ErrorCode, ref ErrorDesc);
            }
        }

        public void AsyncComplete(ref short AsyncType, ref short ErrorCode, ref string ErrorDesc)
        {
            if (this.m_AsyncCompleteDelegate != null)
            {
                this.m_AsyncCompleteDelegate(ref AsyncType, ref ErrorCode, ref ErrorDesc);
            }
        }
    }
}

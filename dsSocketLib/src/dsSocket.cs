namespace dsSocketLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: the type a COM client names to create the control. It adds nothing to
    /// _DDSSocket and the event interface.
    /// </summary>
    [ComImport, Guid("FFACF7F1-B868-11CE-84A8-08005A9B23BD"), CoClass(typeof(dsSocketClass))]
    public interface dsSocket : _DDSSocket, _DDSSocketEvents_Event
    {
    }

    /// <summary>
    /// Event interface of the coclass. The events are subscribed through the add_ and remove_
    /// methods of _DDSSocketEvents_EventProvider, so none is declared here.
    /// </summary>
    [ComVisible(false), ComEventInterface(typeof(_DDSSocketEvents), typeof(_DDSSocketEvents_EventProvider))]
    public interface _DDSSocketEvents_Event
    {
    }
}

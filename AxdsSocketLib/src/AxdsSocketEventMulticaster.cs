/*
 * Implements the _DDSSocketEvents callback interface by forwarding each callback to a matching
 * raise method on the owning AxdsSocket, passing that socket as sender. Callbacks with ref
 * parameters wrap their values in an event-args object, raise it, then copy its fields back so
 * values left on the object return through the ref parameters.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using dsSocketLib;

namespace AxdsSocketLib
{
/// <summary>
/// ClassInterfaceType.None gives COM no class interface, so callers see only the interfaces the
/// class implements, such as _DDSSocketEvents.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
public class AxdsSocketEventMulticaster : _DDSSocketEvents
{
  /// <summary>
  /// Receives every forwarded event and is also the sender argument; it is not null-checked before
  /// use.
  /// </summary>
  AxdsSocket parent;
  public AxdsSocketEventMulticaster(AxdsSocket parent)
  {
    this.parent = parent;
  }
  
  // event raisers

	public virtual void Connect()
	{
	    System.EventArgs e = new System.EventArgs();
	    parent.RaiseOnConnectEvent(parent,e);
	}
	
	public virtual void Listen()
	{
	    System.EventArgs e = new System.EventArgs();
	    parent.RaiseOnListenEvent(parent,e);
	}
	
	public virtual void Receive(ref string receiveData)
	{
	    _DDSSocketEvents_ReceiveEvent e = new _DDSSocketEvents_ReceiveEvent(receiveData);
	    parent.RaiseOnReceive(parent,e);
	    // Reading back after raising lets a handler's change to receiveData reach the caller.
	    receiveData = e.receiveData;
	}
	
	public virtual void SendReady()
	{
	    System.EventArgs e = new System.EventArgs();
	    parent.RaiseOnSendReady(parent,e);
	}
	
	public virtual void Accept(ref short socketID)
	{
	    _DDSSocketEvents_AcceptEvent e = new _DDSSocketEvents_AcceptEvent(socketID);
	    parent.RaiseOnAccept(parent,e);
	    socketID = e.socketID;
	}
	
	public virtual void Close(ref short errorCode, ref string errorDesc)
	{
	    _DDSSocketEvents_CloseEvent e = new _DDSSocketEvents_CloseEvent(errorCode, errorDesc);
	    parent.RaiseOnCloseEvent(parent,e);
	    errorCode = e.errorCode;
	    errorDesc = e.errorDesc;
	}
	
	public virtual void Exception(ref short errorCode, ref string errorDesc)
	{
	    _DDSSocketEvents_ExceptionEvent e = new _DDSSocketEvents_ExceptionEvent(errorCode, errorDesc);
	    parent.RaiseOnException(parent,e);
	    errorCode = e.errorCode;
	    errorDesc = e.errorDesc;
	}
	
	public virtual void AsyncComplete(ref short asyncType, ref short errorCode, ref string errorDesc)
	{
	    _DDSSocketEvents_AsyncCompleteEvent e = new _DDSSocketEvents_AsyncCompleteEvent(asyncType, errorCode, errorDesc);
	    parent.RaiseOnAsyncComplete(parent,e);
	    // All three values are read back, including asyncType, so any of them changed on e is
	    // returned.
	    asyncType = e.asyncType;
	    errorCode = e.errorCode;
	    errorDesc = e.errorDesc;
	}








}

}

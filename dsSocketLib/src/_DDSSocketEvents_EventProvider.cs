/*
 * Bridges .NET event subscription onto a COM connection point, so that handlers for eight socket
 * events (Connect, Listen, Receive, SendReady, Accept, Close, Exception, AsyncComplete) can be
 * called by a COM event source. Every add_ method gets the connection point through Init when it
 * is missing, builds a new sink helper holding just that one delegate, calls Advise, and stores
 * the returned cookie on the helper, which goes into a shared list. Every remove_ method scans
 * that list for the first helper whose delegate of its own kind equals the handler, drops it and
 * calls Unadvise with its cookie. When the list empties, the connection point is released and both
 * it and the list are set to null, so the next add starts over with Init. All add and remove
 * bodies run under a monitor lock on the instance, which guards these shared fields.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
namespace dsSocketLib
{
    internal sealed partial class _DDSSocketEvents_EventProvider: _DDSSocketEvents_Event,IDisposable
    	{
    		/// <summary>
    		/// Set once by the constructor and never cleared; Init asks it for the connection point
    		/// each time the provider starts from an empty state.
    		/// </summary>
    		private IConnectionPointContainer m_ConnectionPointContainer;
    		/// <summary>
    		/// One sink helper per successful add call, in subscription order. It is null before
    		/// the first add and again after the last helper is removed. The same handler added
    		/// twice gets two separate entries.
    		/// </summary>
    		private ArrayList m_aEventSinkHelpers;
    		/// <summary>
    		/// Null until the first add and again after the last remove; a non-null value is what
    		/// lets the add methods skip Init.
    		/// </summary>
    		private IConnectionPoint m_ConnectionPoint;
    		/// <summary>
    		/// Called only from the add methods, with the instance lock held and the connection
    		/// point null. It replaces the helper list with a new empty one, so it must not run
    		/// while helpers are still registered.
    		/// </summary>
    		private void Init()
    		{
    			IConnectionPoint Container = null;
    			// Interface ID of the outgoing event interface whose connection point is requested
    			// from the container.
    			Guid guid = new Guid(new byte[]
    			{
    				242,
    				247,
    				172,
    				255,
    				104,
    				184,
    				206,
    				17,
    				132,
    				168,
    				8,
    				0,
    				90,
    				155,
    				35,
    				189
    			});
    			// A failing HRESULT from FindConnectionPoint surfaces as an exception, which
    			// leaves the connection point null and the list untouched.
    			this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out Container);
    			this.m_ConnectionPoint = Container;
    			this.m_aEventSinkHelpers = new ArrayList();
    		}
    		/// <summary>
    		/// Subscribes a Connect handler. Each call makes its own Advise connection, even for a
    		/// handler already registered, so a handler added twice is held by two helpers with two
    		/// cookies.
    		/// </summary>
    		public void add_Connect(_DDSSocketEvents_ConnectEventHandler handler)
    		{
    			int cookie;
    			bool lockTaken = false;
    			try
    			{
    				// Monitor.Enter with lockTaken lets the finally block release the lock only if
    				// it was actually acquired.
    				Monitor.Enter(this, ref lockTaken);
    				// Lazy setup: the connection point is looked up on the first subscription, and
    				// again after every handler has been removed.
    				if (this.m_ConnectionPoint == null)
    				{
    					this.Init();
    				}
    				_DDSSocketEvents_SinkHelper _DDSSocketEvents_SinkHelper2 = new _DDSSocketEvents_SinkHelper();
    				int num;
    				// Advise registers the new helper as the sink and returns a cookie. If it
    				// throws, the helper is never added to the list, so the list only holds
    				// helpers that Advise accepted.
    				this.m_ConnectionPoint.Advise(_DDSSocketEvents_SinkHelper2, out num);
    				cookie = num;
    				// The cookie is kept on the helper because Unadvise needs it to cancel this
    				// particular connection.
    				_DDSSocketEvents_SinkHelper2.m_dwCookie = cookie;
    				// Only the Connect slot is filled here, and remove_Connect looks only at this
    				// slot when searching for the handler.
    				_DDSSocketEvents_SinkHelper2.m_ConnectDelegate = handler;
    				this.m_aEventSinkHelpers.Add(_DDSSocketEvents_SinkHelper2);
    			}
    			finally
    			{
    				if (lockTaken)
    				{
    					Monitor.Exit(this);
    				}
    			}
    		}
    		/// <summary>
    		/// Unsubscribes one registration of the handler. The search stops at the first matching
    		/// helper, so a handler added twice needs two removes. Removing a handler that was
    		/// never added, or removing while the list is null, changes nothing.
    		/// </summary>
    		public void remove_Connect(_DDSSocketEvents_ConnectEventHandler handler)
    		{
    			bool lockTaken = false;
    			try
    			{
    				Monitor.Enter(this, ref lockTaken);
    				if (this.m_aEventSinkHelpers != null)
    				{
    					// count is read before any removal, so count <= 1 below means the list has
    					// just become empty. Example: with one helper, count is 1; after RemoveAt
    					// the list holds 0, and the connection point is released.
    					int count = this.m_aEventSinkHelpers.Count;
    					int num = 0;
    					if (0 < count)
    					{
    						while (true)
    						{
    							_DDSSocketEvents_SinkHelper _DDSSocketEvents_SinkHelper2=(_DDSSocketEvents_SinkHelper)this.m_aEventSinkHelpers[num];
    							// Delegate.Equals compares target and method, so a new delegate
    							// built from the same method and object matches the one that was
    							// added. A null handler never matches.
    							if (_DDSSocketEvents_SinkHelper2.m_ConnectDelegate != null && _DDSSocketEvents_SinkHelper2.m_ConnectDelegate.Equals(handler))
    							{
    								// Removing by index during the scan is fine because the loop
    								// exits straight afterwards, so the shifted entries are never
    								// visited.
    								this.m_aEventSinkHelpers.RemoveAt(num);
    								this.m_ConnectionPoint.Unadvise(_DDSSocketEvents_SinkHelper2.m_dwCookie);
    								if (count <= 1)
    								{
    									// Releases the runtime wrapper for the connection point
    									// once no sinks remain. Nulling both fields returns the
    									// provider to its initial state, so the next add runs Init
    									// again.
    									Marshal.ReleaseComObject(this.m_ConnectionPoint);
    									this.m_ConnectionPoint = null;
    									this.m_aEventSinkHelpers = null;
    									break;
    								}
    								break;
    							}
    							else
    							{
    								// Advance to the next helper; once every entry has been
    								// checked, the loop ends without changing anything.
    								num++;
    								if (num >= count)
    								{
    									break;
    								}
    							}
    						}
    					}
    				}
    			}
    			finally
    			{
    				if (lockTaken)
    				{
    					Monitor.Exit(this);
    				}
    			}
    		}
    		/// <summary>
    		/// Same subscribe sequence as add_Connect, with the handler stored in the helper's
    		/// Listen slot.
    		/// </summary>
    		public void add_Listen(_DDSSocketEvents_ListenEventHandler handler)
    		{
    			int cookie;
    			bool lockTaken = false;
    			try
    			{
    				Monitor.Enter(this, ref lockTaken);
    				if (this.m_ConnectionPoint == null)
    				{
    					this.Init();
    				}
    				_DDSSocketEvents_SinkHelper _DDSSocketEvents_SinkHelper2 = new _DDSSocketEvents_SinkHelper();
    				int num;
    				this.m_ConnectionPoint.Advise(_DDSSocketEvents_SinkHelper2, out num);
    				cookie = num;
    				_DDSSocketEvents_SinkHelper2.m_dwCookie = cookie;
    				// Each helper carries a single event kind, so the list can mix helpers for all
    				// eight events, each with its own cookie.
    				_DDSSocketEvents_SinkHelper2.m_ListenDelegate = handler;
    				this.m_aEventSinkHelpers.Add(_DDSSocketEvents_SinkHelper2);
    			}
    			finally
    			{
    				if (lockTaken)
    				{
    					Monitor.Exit(this);
    				}
    			}
    		}
    		/// <summary>
    		/// Matches only on the Listen slot, so a helper created for another event kind is
    		/// skipped even if it wraps the same method.
    		/// </summary>
    		public void remove_Listen(_DDSSocketEvents_ListenEventHandler handler)
    		{
    			bool lockTaken = false;
    			try
    			{
    				Monitor.Enter(this, ref lockTaken);
    				if (this.m_aEventSinkHelpers != null)
    				{
    					// Snapshot taken before removal; the count <= 1 check below relies on it,
    					// as in remove_Connect.
    					int count = this.m_aEventSinkHelpers.Count;
    					int num = 0;
    					if (0 < count)
    					{
    						while (true)
    						{
    							_DDSSocketEvents_SinkHelper _DDSSocketEvents_SinkHelper2=(_DDSSocketEvents_SinkHelper)this.m_aEventSinkHelpers[num];
    							if (_DDSSocketEvents_SinkHelper2.m_ListenDelegate != null && _DDSSocketEvents_SinkHelper2.m_ListenDelegate.Equals(handler))
    							{
    								this.m_aEventSinkHelpers.RemoveAt(num);
    								this.m_ConnectionPoint.Unadvise(_DDSSocketEvents_SinkHelper2.m_dwCookie);
    								// Shares the last-one-out rule with the other remove methods:
    								// removing the final helper, whatever its event kind, releases
    								// the single connection point used by all eight events.
    								if (count <= 1)
    								{
    									Marshal.ReleaseComObject(this.m_ConnectionPoint);
    									this.m_ConnectionPoint = null;
    									this.m_aEventSinkHelpers = null;
    									break;
    								}
    								break;
    							}
    							else
    							{
    								num++;
    								if (num >= count)
    								{
    									break;
    								}
    							}
    						}
    					}
    				}
    			}
    			finally
    			{
    				if (lockTaken)
    				{
    					Monitor.Exit(this);
    				}
    			}
    		}
    		/// <summary>
    		/// Subscribes a Receive handler using the same lock, lazy Init, Advise and
    		/// record-cookie sequence as the other add methods.
    		/// </summary>
    		public void add_Receive(_DDSSocketEvents_ReceiveEventHandler handler)
    		{
    			int cookie;
    			bool lockTaken = false;
    			try
    			{
    				Monitor.Enter(this, ref lockTaken);
    				if (this.m_ConnectionPoint == null)
    				{
    					this.Init();
    				}
    				_DDSSocketEvents_SinkHelper _DDSSocketEvents_SinkHelper2 = new _DDSSocketEvents_SinkHelper();
    				int num;
    				this.m_ConnectionPoint.Advise(_DDSSocketEvents_SinkHelper2, out num);
    				cookie = num;
    				_DDSSocketEvents_SinkHelper2.m_dwCookie = cookie;
    				// Stored in the Receive slot; remove_Receive tests only this field.
    				_DDSSocketEvents_SinkHelper2.m_ReceiveDelegate = handler;
    				this.m_aEventSinkHelpers.Add(_DDSSocketEvents_SinkHelper2);
    			}
    			finally
    			{
    				if (lockTaken)
    				{
    					Monitor.Exit(this);
    				}
    			}
    		}
    		/// <summary>
    		/// Removes the first helper whose Receive delegate equals the handler; helpers for
    		/// other events are passed over because their Receive slot is null.
    		/// </summary>
    		public void remove_Receive(_DDSSocketEvents_ReceiveEventHandler handler)
    		{
    			bool lockTaken = false;
    			try
    			{
    				Monitor.Enter(this, ref lockTaken);
    				if (this.m_aEventSinkHelpers != null)
    				{
    					int count = this.m_aEventSinkHelpers.Count;
    					int num = 0;
    					if (0 < count)
    					{
    						while (true)
    						{
    							_DDSSocketEvents_SinkHelper _DDSSocketEvents_SinkHelper2=(_DDSSocketEvents_SinkHelper)this.m_aEventSinkHelpers[num];
    							if (_DDSSocketEvents_SinkHelper2.m_ReceiveDelegate != null && _DDSSocketEvents_SinkHelper2.m_ReceiveDelegate.Equals(handler))
    							{
    								this.m_aEventSinkHelpers.RemoveAt(num);
    								this.m_ConnectionPoint.Unadvise(_DDSSocketEvents_SinkHelper2.m_dwCookie);
    								// Helpers registered for other events keep the connection
    								// point alive: with a Close and a Receive helper, count is 2,
    								// so removing the Receive one leaves the connection point in
    								// place.
    								if (count <= 1)
    								{
    									Marshal.ReleaseComObject(this.m_ConnectionPoint);
    									this.m_ConnectionPoint = null;
    									this.m_aEventSinkHelpers = null;
    									break;
    								}
    								break;
    							}
    							else
    							{
    								num++;
    								if (num >= count)
    								{
    									break;
    								}
    							}
    						}
    					}
    				}
    			}
    			finally
    			{
    				if (lockTaken)
    				{
    					Monitor.Exit(this);
    				}
    			}
    		}
    		/// <summary>
    		/// Subscribes a SendReady handler; the connection point shared with every other event
    		/// is created here if none exists yet.
    		/// </summary>
    		public void add_SendReady(_DDSSocketEvents_SendReadyEventHandler handler)
    		{
    			int cookie;
    			bool lockTaken = false;
    			try
    			{
    				Monitor.Enter(this, ref lockTaken);
    				if (this.m_ConnectionPoint == null)
    				{
    					this.Init();
    				}
    				_DDSSocketEvents_SinkHelper _DDSSocketEvents_SinkHelper2 = new _DDSSocketEvents_SinkHelper();
    				int num;
    				this.m_ConnectionPoint.Advise(_DDSSocketEvents_SinkHelper2, out num);
    				cookie = num;
    				_DDSSocketEvents_SinkHelper2.m_dwCookie = cookie;
    				// Stored in the SendReady slot, the only field remove_SendReady examines.
    				_DDSSocketEvents_SinkHelper2.m_SendReadyDelegate = handler;
    				this.m_aEventSinkHelpers.Add(_DDSSocketEvents_SinkHelper2);
    			}
    			finally
    			{
    				if (lockTaken)
    				{
    					Monitor.Exit(this);
    				}
    			}
    		}
    		/// <summary>
    		/// Removes one SendReady registration. The lock keeps a concurrent add from reading the
    		/// list or connection point while they are being changed or nulled.
    		/// </summary>
    		public void remove_SendReady(_DDSSocketEvents_SendReadyEventHandler handler)
    		{
    			bool lockTaken = false;
    			try
    			{
    				Monitor.Enter(this, ref lockTaken);
    				if (this.m_aEventSinkHelpers != null)
    				{
    					int count = this.m_aEventSinkHelpers.Count;
    					int num = 0;
    					if (0 < count)
    					{
    						while (true)
    						{
    							_DDSSocketEvents_SinkHelper _DDSSocketEvents_SinkHelper2=(_DDSSocketEvents_SinkHelper)this.m_aEventSinkHelpers[num];
    							if (_DDSSocketEvents_SinkHelper2.m_SendReadyDelegate != null && _DDSSocketEvents_SinkHelper2.m_SendReadyDelegate.Equals(handler))
    							{
    								this.m_aEventSinkHelpers.RemoveAt(num);
    								this.m_ConnectionPoint.Unadvise(_DDSSocketEvents_SinkHelper2.m_dwCookie);
    								// count came from before RemoveAt, so this branch is taken
    								// only when the removed helper was the last one.
    								if (count <= 1)
    								{
    									Marshal.ReleaseComObject(this.m_ConnectionPoint);
    									this.m_ConnectionPoint = null;
    									this.m_aEventSinkHelpers = null;
    									break;
    								}
    								break;
    							}
    							else
    							{
    								num++;
    								if (num >= count)
    								{
    									break;
    								}
    							}
    						}
    					}
    				}
    			}
    			finally
    			{
    				if (lockTaken)
    				{
    					Monitor.Exit(this);
    				}
    			}
    		}
    		/// <summary>
    		/// Subscribes an Accept handler through its own Advise call and cookie.
    		/// </summary>
    		public void add_Accept(_DDSSocketEvents_AcceptEventHandler handler)
    		{
    			int cookie;
    			bool lockTaken = false;
    			try
    			{
    				Monitor.Enter(this, ref lockTaken);
    				if (this.m_ConnectionPoint == null)
    				{
    					this.Init();
    				}
    				_DDSSocketEvents_SinkHelper _DDSSocketEvents_SinkHelper2 = new _DDSSocketEvents_SinkHelper();
    				int num;
    				this.m_ConnectionPoint.Advise(_DDSSocketEvents_SinkHelper2, out num);
    				cookie = num;
    				_DDSSocketEvents_SinkHelper2.m_dwCookie = cookie;
    				// Stored in the Accept slot; remove_Accept matches on this field alone.
    				_DDSSocketEvents_SinkHelper2.m_AcceptDelegate = handler;
    				this.m_aEventSinkHelpers.Add(_DDSSocketEvents_SinkHelper2);
    			}
    			finally
    			{
    				if (lockTaken)
    				{
    					Monitor.Exit(this);
    				}
    			}
    		}
    		/// <summary>
    		/// Removes the first helper whose Accept delegate equals the handler, then unadvises it
    		/// by its cookie.
    		/// </summary>
    		public void remove_Accept(_DDSSocketEvents_AcceptEventHandler handler)
    		{
    			bool lockTaken = false;
    			try
    			{
    				Monitor.Enter(this, ref lockTaken);
    				if (this.m_aEventSinkHelpers != null)
    				{
    					int count = this.m_aEventSinkHelpers.Count;
    					int num = 0;
    					if (0 < count)
    					{
    						while (true)
    						{
    							_DDSSocketEvents_SinkHelper _DDSSocketEvents_SinkHelper2=(_DDSSocketEvents_SinkHelper)this.m_aEventSinkHelpers[num];
    							if (_DDSSocketEvents_SinkHelper2.m_AcceptDelegate != null && _DDSSocketEvents_SinkHelper2.m_AcceptDelegate.Equals(handler))
    							{
    								this.m_aEventSinkHelpers.RemoveAt(num);
    								this.m_ConnectionPoint.Unadvise(_DDSSocketEvents_SinkHelper2.m_dwCookie);
    								// When the list empties, the connection point is released; a
    								// later add of any kind looks it up again through Init.
    								if (count <= 1)
    								{
    									Marshal.ReleaseComObject(this.m_ConnectionPoint);
    									this.m_ConnectionPoint = null;
    									this.m_aEventSinkHelpers = null;
    									break;
    								}
    								break;
    							}
    							else
    							{
    								num++;
    								if (num >= count)
    								{
    									break;
    								}
    							}
    						}
    					}
    				}
    			}
    			finally
    			{
    				if (lockTaken)
    				{
    					Monitor.Exit(this);
    				}
    			}
    		}
    		/// <summary>
    		/// Subscribes a Close handler with the same lock and lazy Init sequence as the other
    		/// add methods.
    		/// </summary>
    		public void add_Close(_DDSSocketEvents_CloseEventHandler handler)
    		{
    			int cookie;
    			bool lockTaken = false;
    			try
    			{
    				Monitor.Enter(this, ref lockTaken);
    				if (this.m_ConnectionPoint == null)
    				{
    					this.Init();
    				}
    				_DDSSocketEvents_SinkHelper _DDSSocketEvents_SinkHelper2 = new _DDSSocketEvents_SinkHelper();
    				int num;
    				this.m_ConnectionPoint.Advise(_DDSSocketEvents_SinkHelper2, out num);
    				cookie = num;
    				_DDSSocketEvents_SinkHelper2.m_dwCookie = cookie;
    				// Stored in the Close slot; remove_Close checks only this field.
    				_DDSSocketEvents_SinkHelper2.m_CloseDelegate = handler;
    				this.m_aEventSinkHelpers.Add(_DDSSocketEvents_SinkHelper2);
    			}
    			finally
    			{
    				if (lockTaken)
    				{
    					Monitor.Exit(this);
    				}
    			}
    		}
    		/// <summary>
    		/// Removes one Close registration; if there is no match, the list and connection point
    		/// are left as they were.
    		/// </summary>
    		public void remove_Close(_DDSSocketEvents_CloseEventHandler handler)
    		{
    			bool lockTaken = false;
    			try
    			{
    				Monitor.Enter(this, ref lockTaken);
    				if (this.m_aEventSinkHelpers != null)
    				{
    					int count = this.m_aEventSinkHelpers.Count;
    					int num = 0;
    					if (0 < count)
    					{
    						while (true)
    						{
    							_DDSSocketEvents_SinkHelper _DDSSocketEvents_SinkHelper2=(_DDSSocketEvents_SinkHelper)this.m_aEventSinkHelpers[num];
    							if (_DDSSocketEvents_SinkHelper2.m_CloseDelegate != null && _DDSSocketEvents_SinkHelper2.m_CloseDelegate.Equals(handler))
    							{
    								this.m_aEventSinkHelpers.RemoveAt(num);
    								this.m_ConnectionPoint.Unadvise(_DDSSocketEvents_SinkHelper2.m_dwCookie);
    								// Uses the pre-removal count, so a single remaining helper
    								// triggers the release of the shared connection point.
    								if (count <= 1)
    								{
    									Marshal.ReleaseComObject(this.m_ConnectionPoint);
    									this.m_ConnectionPoint = null;
    									this.m_aEventSinkHelpers = null;
    									break;
    								}
    								break;
    							}
    							else
    							{
    								num++;
    								if (num >= count)
    								{
    									break;
    								}
    							}
    						}
    					}
    				}
    			}
    			finally
    			{
    				if (lockTaken)
    				{
    					Monitor.Exit(this);
    				}
    			}
    		}
    		/// <summary>
    		/// Subscribes an Exception handler; it is tracked in the same list as handlers for
    		/// every other event.
    		/// </summary>
    		public void add_Exception(_DDSSocketEvents_ExceptionEventHandler handler)
    		{
    			int cookie;
    			bool lockTaken = false;
    			try
    			{
    				Monitor.Enter(this, ref lockTaken);
    				if (this.m_ConnectionPoint == null)
    				{
    					this.Init();
    				}
    				_DDSSocketEvents_SinkHelper _DDSSocketEvents_SinkHelper2 = new _DDSSocketEvents_SinkHelper();
    				int num;
    				this.m_ConnectionPoint.Advise(_DDSSocketEvents_SinkHelper2, out num);
    				cookie = num;
    				_DDSSocketEvents_SinkHelper2.m_dwCookie = cookie;
    				// Stored in the Exception slot; remove_Exception matches on this field only.
    				_DDSSocketEvents_SinkHelper2.m_ExceptionDelegate = handler;
    				this.m_aEventSinkHelpers.Add(_DDSSocketEvents_SinkHelper2);
    			}
    			finally
    			{
    				if (lockTaken)
    				{
    					Monitor.Exit(this);
    				}
    			}
    		}
    		/// <summary>
    		/// Removes the first helper whose Exception delegate equals the handler, then cancels
    		/// its connection with the stored cookie.
    		/// </summary>
    		public void remove_Exception(_DDSSocketEvents_ExceptionEventHandler handler)
    		{
    			bool lockTaken = false;
    			try
    			{
    				Monitor.Enter(this, ref lockTaken);
    				if (this.m_aEventSinkHelpers != null)
    				{
    					int count = this.m_aEventSinkHelpers.Count;
    					int num = 0;
    					if (0 < count)
    					{
    						while (true)
    						{
    							_DDSSocketEvents_SinkHelper _DDSSocketEvents_SinkHelper2=(_DDSSocketEvents_SinkHelper)this.m_aEventSinkHelpers[num];
    							if (_DDSSocketEvents_SinkHelper2.m_ExceptionDelegate != null && _DDSSocketEvents_SinkHelper2.m_ExceptionDelegate.Equals(handler))
    							{
    								this.m_aEventSinkHelpers.RemoveAt(num);
    								this.m_ConnectionPoint.Unadvise(_DDSSocketEvents_SinkHelper2.m_dwCookie);
    								// With count at 1 before removal, the list is now empty, so
    								// the COM connection point is released and forgotten.
    								if (count <= 1)
    								{
    									Marshal.ReleaseComObject(this.m_ConnectionPoint);
    									this.m_ConnectionPoint = null;
    									this.m_aEventSinkHelpers = null;
    									break;
    								}
    								break;
    							}
    							else
    							{
    								num++;
    								if (num >= count)
    								{
    									break;
    								}
    							}
    						}
    					}
    				}
    			}
    			finally
    			{
    				if (lockTaken)
    				{
    					Monitor.Exit(this);
    				}
    			}
    		}
    		/// <summary>
    		/// Subscribes an AsyncComplete handler, with Init run first if no connection point is
    		/// held.
    		/// </summary>
    		public void add_AsyncComplete(_DDSSocketEvents_AsyncCompleteEventHandler handler)
    		{
    			int cookie;
    			bool lockTaken = false;
    			try
    			{
    				Monitor.Enter(this, ref lockTaken);
    				if (this.m_ConnectionPoint == null)
    				{
    					this.Init();
    				}
    				_DDSSocketEvents_SinkHelper _DDSSocketEvents_SinkHelper2 = new _DDSSocketEvents_SinkHelper();
    				int num;
    				this.m_ConnectionPoint.Advise(_DDSSocketEvents_SinkHelper2, out num);
    				cookie = num;
    				_DDSSocketEvents_SinkHelper2.m_dwCookie = cookie;
    				// Stored in the AsyncComplete slot; remove_AsyncComplete looks only at this
    				// field.
    				_DDSSocketEvents_SinkHelper2.m_AsyncCompleteDelegate = handler;
    				this.m_aEventSinkHelpers.Add(_DDSSocketEvents_SinkHelper2);
    			}
    			finally
    			{
    				if (lockTaken)
    				{
    					Monitor.Exit(this);
    				}
    			}
    		}
    		/// <summary>
    		/// Removes one AsyncComplete registration; a handler added twice stays subscribed once
    		/// after a single call.
    		/// </summary>
    		public void remove_AsyncComplete(_DDSSocketEvents_AsyncCompleteEventHandler handler)
    		{
    			bool lockTaken = false;
    			try
    			{
    				Monitor.Enter(this, ref lockTaken);
    				if (this.m_aEventSinkHelpers != null)
    				{
    					int count = this.m_aEventSinkHelpers.Count;
    					int num = 0;
    					if (0 < count)
    					{
    						while (true)
    						{
    							_DDSSocketEvents_SinkHelper _DDSSocketEvents_SinkHelper2=(_DDSSocketEvents_SinkHelper)this.m_aEventSinkHelpers[num];
    							if (_DDSSocketEvents_SinkHelper2.m_AsyncCompleteDelegate != null && _DDSSocketEvents_SinkHelper2.m_AsyncCompleteDelegate.Equals(handler))
    							{
    								this.m_aEventSinkHelpers.RemoveAt(num);
    								this.m_ConnectionPoint.Unadvise(_DDSSocketEvents_SinkHelper2.m_dwCookie);
    								// Last helper gone: the connection point is released and the
    								// list is dropped, as in every other remove method.
    								if (count <= 1)
    								{
    									Marshal.ReleaseComObject(this.m_ConnectionPoint);
    									this.m_ConnectionPoint = null;
    									this.m_aEventSinkHelpers = null;
    									break;
    								}
    								break;
    							}
    							else
    							{
    								num++;
    								if (num >= count)
    								{
    									break;
    								}
    							}
    						}
    					}
    				}
    			}
    			finally
    			{
    				if (lockTaken)
    				{
    					Monitor.Exit(this);
    				}
    			}
    		}
    		/// <summary>
    		/// Casts the supplied object to IConnectionPointContainer, so an object that does not
    		/// implement it throws InvalidCastException here. No COM connection is made until the
    		/// first handler is added.
    		/// </summary>
    		public _DDSSocketEvents_EventProvider(object container)
    		{
    			this.m_ConnectionPointContainer = (IConnectionPointContainer)container;
    		}
    		/// <summary>
    		/// Runs Finalize directly, then calls GC.SuppressFinalize so the garbage collector does
    		/// not also run the finalizer for this object.
    		/// </summary>
    		public void Dispose()
    		{
    			Finalize();
    			GC.SuppressFinalize(this);
    		}
    	}
}

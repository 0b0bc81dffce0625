using System;
using System.Runtime.InteropServices;
using System.Threading;
namespace dsSocketLib
{
    internal sealed partial class _DDSSocketEvents_EventProvider
    {
    		/// <summary>
    		/// Called by Dispose: unadvises every sink still registered and releases the connection
    		/// point, so the control holds no sink of this provider afterwards.
    		/// </summary>
    		public void Finalize()
    		{
    			bool lockTaken = false;
    			try
    			{
    				Monitor.Enter(this, ref lockTaken);
    				if (this.m_ConnectionPoint == null)
    				{
    					return;
    				}
    				foreach (_DDSSocketEvents_SinkHelper sink in this.m_aEventSinkHelpers)
    				{
    					this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
    				}
    				Marshal.ReleaseComObject(this.m_ConnectionPoint);
    				this.m_ConnectionPoint = null;
    				this.m_aEventSinkHelpers = null;
    			}
    			catch (Exception)
    			{
    			}
    			finally
    			{
    				if (lockTaken)
    				{
    					Monitor.Exit(this);
    				}
    			}
    		}
    }
}

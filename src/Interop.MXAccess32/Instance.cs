/*
 * Event sink classes and COM interface declarations let .NET code call a COM proxy server and
 * receive its three event kinds, plus buffered data changes on a second event interface. Adding a
 * handler to one of the _EventProvider classes finds the server's connection point the first time,
 * then advises a new _SinkHelper object on it and stores the helper with its cookie. When the
 * server fires an event, the runtime calls the helper's method, which forwards the arguments to
 * the one delegate the helper holds. Removing a handler unadvises its helper, and removing the
 * last one, Dispose or finalization releases the connection point.
 */
using System.Reflection;
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

[assembly: System.Reflection.AssemblyVersionAttribute("3.2.0.0")]

namespace Interop.MXAccess32
{
	/// <summary>
	/// Events from the server arrive at this class. Each instance is advised separately and carries
	/// at most one non-null delegate, so the server calls all three methods on every helper, but
	/// each helper forwards only the event it was created for.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class _ILMXProxyServerEvents_SinkHelper : _ILMXProxyServerEvents
	{
		/// <summary>
		/// Cookie returned by IConnectionPoint.Advise for this helper. The provider passes it back
		/// to Unadvise to disconnect exactly this sink.
		/// </summary>
		public int m_dwCookie;


		/// <summary>
		/// Called by the server through COM. Because pVars is passed by ref, any change the handler
		/// makes to the array or its contents flows back to the caller.
		/// </summary>
		public void OnDataChange(int hLMXServerHandle, int phItemHandle, object pvItemValue, int pwItemQuality, object pftItemTimeStamp, ref MXSTATUS_PROXY[] pVars)
		{

			// Helpers created for OnWriteComplete or OperationComplete leave this delegate null,
			// so for them the data-change call returns without doing anything.
			if ((m_OnDataChangeDelegate != null))
			{
                m_OnDataChangeDelegate.Invoke(hLMXServerHandle, phItemHandle, pvItemValue, pwItemQuality, pftItemTimeStamp, ref pVars);
				return;
			}
		}

		/// <summary>
		/// Set only by add_OnDataChange. remove_OnDataChange compares it with Equals to find the
		/// helper to disconnect.
		/// </summary>
		public _ILMXProxyServerEvents_OnDataChangeEventHandler m_OnDataChangeDelegate;


		/// <summary>
		/// Forwards only when this helper was registered through add_OnWriteComplete. Otherwise it
		/// does nothing.
		/// </summary>
		public void OnWriteComplete(int hLMXServerHandle, int phItemHandle, ref MXSTATUS_PROXY[] pVars)
		{

			if ((m_OnWriteCompleteDelegate != null))
			{
                m_OnWriteCompleteDelegate.Invoke(hLMXServerHandle, phItemHandle, ref pVars);
				return;
			}
		}

		public _ILMXProxyServerEvents_OnWriteCompleteEventHandler m_OnWriteCompleteDelegate;


		/// <summary>
		/// Forwards only when this helper was registered through add_OperationComplete. Otherwise
		/// it does nothing.
		/// </summary>
		public void OperationComplete(int hLMXServerHandle, int phItemHandle, ref MXSTATUS_PROXY[] pVars)
		{

			if ((m_OperationCompleteDelegate != null))
			{
                m_OperationCompleteDelegate.Invoke(hLMXServerHandle, phItemHandle, ref pVars);
				return;
			}
		}

		public _ILMXProxyServerEvents_OperationCompleteEventHandler m_OperationCompleteDelegate;


		/// <summary>
		/// Internal, so only the event provider creates helpers. It fills in the cookie and one
		/// delegate after Advise succeeds.
		/// </summary>
		internal _ILMXProxyServerEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_OnDataChangeDelegate = null;
			this.m_OnWriteCompleteDelegate = null;
			this.m_OperationCompleteDelegate = null;
		}
	}

	/// <summary>
	/// Implements the three events of _ILMXProxyServerEvents_Event on top of a single connection
	/// point. All helpers for all three events share one list, and every add and remove locks on
	/// this instance.
	/// </summary>
	internal sealed class _ILMXProxyServerEvents_EventProvider : _ILMXProxyServerEvents_Event, System.IDisposable
	{
		/// <summary>
		/// Held weakly, so the provider does not keep the server object alive. Init therefore needs
		/// the container to still be reachable when the first handler is added.
		/// </summary>
		private System.WeakReference m_wkConnectionPointContainer;

		/// <summary>
		/// Helpers currently advised, for all three events. It is null before the first add and
		/// again after the last remove or a release.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Found lazily by Init. A null value here means the next add must call Init again.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Looks up the connection point whose IID is the GUID of _ILMXProxyServerEvents. It also
		/// starts an empty helper list, so both fields become non-null together.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			System.Guid IID_ConnectionPoint = typeof(_ILMXProxyServerEvents).GUID;

            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref IID_ConnectionPoint, out pCP);

			this.m_ConnectionPoint = pCP;

			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Each call creates a new helper and a new COM advise, even for a delegate already added.
		/// If the same delegate is added twice, it runs twice per event, and each remove undoes
		/// only one add.
		/// </summary>
		public void add_OnDataChange(_ILMXProxyServerEvents_OnDataChangeEventHandler d)
		{
			_ILMXProxyServerEvents_SinkHelper _SinkHelper;
			int dwCookie = 0;
			bool lockTaken = false;

			try
			{
				// The lockTaken form lets the finally block release the monitor only if it was
				// actually acquired.
				System.Threading.Monitor.Enter(this, ref lockTaken);
				// This is true on first use and after the last handler was removed, because remove
				// then clears the connection point. Adding a handler later re-runs Init.
				if(m_ConnectionPoint == null) 
				{
					Init();
				}
				
				_SinkHelper = new _ILMXProxyServerEvents_SinkHelper();
				// Advise runs before the helper is stored. If Advise throws, the helper is never
				// added to the list, and the finally block still releases the lock.
				m_ConnectionPoint.Advise(_SinkHelper, out dwCookie);
				_SinkHelper.m_dwCookie = dwCookie;
				_SinkHelper.m_OnDataChangeDelegate = d;
				m_aEventSinkHelpers.Add(_SinkHelper);
			}
			finally
			{
				if (lockTaken)
					System.Threading.Monitor.Exit(this);
			}
		}


		/// <summary>
		/// Disconnects the first helper whose data-change delegate equals d. If no helper matches,
		/// or nothing was ever added, nothing happens.
		/// </summary>
		public void remove_OnDataChange(_ILMXProxyServerEvents_OnDataChangeEventHandler d)
		{
			int nCP;
			int i;
			_ILMXProxyServerEvents_SinkHelper _SinkHelper;
			bool lockTaken = false;

			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);
				// Null means no handler is connected, so there is nothing to unadvise.
				if (m_aEventSinkHelpers == null)
					return;
				else 
				{
					// nCP is the count before removal. The loop breaks right after RemoveAt, so
					// the shift of later indices never matters.
					nCP = m_aEventSinkHelpers.Count;
					for(i = 0; i < nCP; i++)
					{
						_SinkHelper = (_ILMXProxyServerEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Helpers for the other two events have a null data-change delegate, so
						// they are skipped even though they sit in the same list.
						if(_SinkHelper.m_OnDataChangeDelegate != null && _SinkHelper.m_OnDataChangeDelegate.Equals(d)) 
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
							// The check uses the count taken before removal. For example, with one
							// helper nCP is 1, the list is now empty and the connection point is
							// released. With two helpers nCP is 2, one remains and the connection
							// point stays.
							if(nCP <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}				
					}
				}
			}
			finally
			{
				if (lockTaken)
					System.Threading.Monitor.Exit(this);
			}
		}


		/// <summary>
		/// Same steps as add_OnDataChange, but the helper forwards only OnWriteComplete.
		/// </summary>
		public void add_OnWriteComplete(_ILMXProxyServerEvents_OnWriteCompleteEventHandler d)
		{
			_ILMXProxyServerEvents_SinkHelper _SinkHelper;
			int dwCookie = 0;
			bool lockTaken = false;

			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);
				if(m_ConnectionPoint == null) 
				{
					Init();
				}
				
				_SinkHelper = new _ILMXProxyServerEvents_SinkHelper();
				m_ConnectionPoint.Advise(_SinkHelper, out dwCookie);
				_SinkHelper.m_dwCookie = dwCookie;
				_SinkHelper.m_OnWriteCompleteDelegate = d;
				m_aEventSinkHelpers.Add(_SinkHelper);
			}
			finally
			{
				if (lockTaken)
					System.Threading.Monitor.Exit(this);
			}
		}


		/// <summary>
		/// Same search as remove_OnDataChange, but it matches on the write-complete delegate. The
		/// last removal of any event kind releases the shared connection point.
		/// </summary>
		public void remove_OnWriteComplete(_ILMXProxyServerEvents_OnWriteCompleteEventHandler d)
		{
			int nCP;
			int i;
			_ILMXProxyServerEvents_SinkHelper _SinkHelper;
			bool lockTaken = false;

			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
					return;
				else 
				{
					nCP = m_aEventSinkHelpers.Count;
					for(i = 0; i < nCP; i++)
					{
						_SinkHelper = (_ILMXProxyServerEvents_SinkHelper)m_aEventSinkHelpers[i];
						if(_SinkHelper.m_OnWriteCompleteDelegate != null && _SinkHelper.m_OnWriteCompleteDelegate.Equals(d)) 
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
							if(nCP <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}				
					}
				}
			}
			finally
			{
				if (lockTaken)
					System.Threading.Monitor.Exit(this);
			}
		}


		/// <summary>
		/// Same steps as add_OnDataChange, but the helper forwards only OperationComplete.
		/// </summary>
		public void add_OperationComplete(_ILMXProxyServerEvents_OperationCompleteEventHandler d)
		{
			_ILMXProxyServerEvents_SinkHelper _SinkHelper;
			int dwCookie = 0;
			bool lockTaken = false;

			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);
				if(m_ConnectionPoint == null) 
				{
					Init();
				}
				
				_SinkHelper = new _ILMXProxyServerEvents_SinkHelper();
				m_ConnectionPoint.Advise(_SinkHelper, out dwCookie);
				_SinkHelper.m_dwCookie = dwCookie;
				_SinkHelper.m_OperationCompleteDelegate = d;
				m_aEventSinkHelpers.Add(_SinkHelper);
			}
			finally
			{
				if (lockTaken)
					System.Threading.Monitor.Exit(this);
			}
		}


		/// <summary>
		/// Same search as remove_OnDataChange, but it matches on the operation-complete delegate.
		/// </summary>
		public void remove_OperationComplete(_ILMXProxyServerEvents_OperationCompleteEventHandler d)
		{
			int nCP;
			int i;
			_ILMXProxyServerEvents_SinkHelper _SinkHelper;
			bool lockTaken = false;

			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
					return;
				else 
				{
					nCP = m_aEventSinkHelpers.Count;
					for(i = 0; i < nCP; i++)
					{
						_SinkHelper = (_ILMXProxyServerEvents_SinkHelper)m_aEventSinkHelpers[i];
						if(_SinkHelper.m_OperationCompleteDelegate != null && _SinkHelper.m_OperationCompleteDelegate.Equals(d)) 
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
							if(nCP <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}				
					}
				}
			}
			finally
			{
				if (lockTaken)
					System.Threading.Monitor.Exit(this);
			}
		}


		/// <summary>
		/// Explicit interface events route `+=` and `-=` on the COM event interface to the add and
		/// remove methods above.
		/// </summary>
		event _ILMXProxyServerEvents_OnDataChangeEventHandler _ILMXProxyServerEvents_Event.OnDataChange
		{
			add { add_OnDataChange(value); }
			remove { remove_OnDataChange(value); }
		}


		event _ILMXProxyServerEvents_OnWriteCompleteEventHandler _ILMXProxyServerEvents_Event.OnWriteComplete
		{
			add { add_OnWriteComplete(value); }
			remove { remove_OnWriteComplete(value); }
		}


		event _ILMXProxyServerEvents_OperationCompleteEventHandler _ILMXProxyServerEvents_Event.OperationComplete
		{
			add { add_OperationComplete(value); }
			remove { remove_OperationComplete(value); }
		}


		/// <summary>
		/// The cast to IConnectionPointContainer throws InvalidCastException if the server object
		/// does not support connection points.
		/// </summary>
		public _ILMXProxyServerEvents_EventProvider(object container)
		{
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container), false);
		}


		/// <summary>
		/// Runs if Dispose was never called, so that advised sinks are disconnected and the
		/// connection point is released.
		/// </summary>
		~_ILMXProxyServerEvents_EventProvider()
		{
			ReleaseConnectionPoint();
		}

		/// <summary>
		/// Shared by Dispose and the finalizer. It unadvises every remaining helper, then releases
		/// the COM connection point, leaving the provider in the same state as before the first
		/// add.
		/// </summary>
		private void ReleaseConnectionPoint()
		{
			try
			{
				System.Threading.Monitor.Enter(this);
				// Nothing was ever connected, or everything has already been released.
				if (m_ConnectionPoint == null)
					return;
				// Handles a connection point that is held without a helper list. It releases the
				// connection point without any Unadvise calls.
				if (m_aEventSinkHelpers == null)
				{
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					return;
				}
				// Each cookie is unadvised so the server stops calling helpers that are about to
				// be dropped.
				foreach(_ILMXProxyServerEvents_SinkHelper _SinkHelper in m_aEventSinkHelpers)
				{
					m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
				}
				System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		public void Dispose()
		{
			ReleaseConnectionPoint();
			// Cleanup has already run here, so the finalizer is suppressed and cannot repeat it.
			System.GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Sink for the buffered data-change interface. It works like _ILMXProxyServerEvents_SinkHelper
	/// but has a single event, so a non-null delegate always forwards.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class _ILMXProxyServerEvents2_SinkHelper : _ILMXProxyServerEvents2
	{
		public int m_dwCookie;


		/// <summary>
		/// Unlike OnDataChange, this passes the data type along, and quality arrives as an object
		/// rather than an int. pVars is again passed by ref back to the server.
		/// </summary>
		public void OnBufferedDataChange(int hLMXServerHandle, int phItemHandle, MxDataType dtDataType, object pvItemValue, object pwItemQuality, object pftItemTimeStamp, ref MXSTATUS_PROXY[] pVars)
		{

			if ((m_OnBufferedDataChangeDelegate != null))
			{
                m_OnBufferedDataChangeDelegate.Invoke(hLMXServerHandle, phItemHandle, dtDataType, pvItemValue, pwItemQuality, pftItemTimeStamp, ref pVars);
				return;
			}
		}

		public _ILMXProxyServerEvents2_OnBufferedDataChangeEventHandler m_OnBufferedDataChangeDelegate;


		internal _ILMXProxyServerEvents2_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_OnBufferedDataChangeDelegate = null;
		}
	}

	/// <summary>
	/// Provider for _ILMXProxyServerEvents2. It uses the same lazy Init, per-handler advise, and
	/// release on last removal as _ILMXProxyServerEvents_EventProvider, but has its own connection
	/// point and helper list.
	/// </summary>
	internal sealed class _ILMXProxyServerEvents2_EventProvider : _ILMXProxyServerEvents2_Event, System.IDisposable
	{
		private System.WeakReference m_wkConnectionPointContainer;

		private System.Collections.ArrayList m_aEventSinkHelpers;

		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Uses the GUID of _ILMXProxyServerEvents2, so it finds a different connection point from
		/// the first provider on the same container.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			System.Guid IID_ConnectionPoint = typeof(_ILMXProxyServerEvents2).GUID;

            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref IID_ConnectionPoint, out pCP);

			this.m_ConnectionPoint = pCP;

			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Every call advises a new helper, so duplicate adds produce duplicate callbacks.
		/// </summary>
		public void add_OnBufferedDataChange(_ILMXProxyServerEvents2_OnBufferedDataChangeEventHandler d)
		{
			_ILMXProxyServerEvents2_SinkHelper _SinkHelper;
			int dwCookie = 0;
			bool lockTaken = false;

			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);
				if(m_ConnectionPoint == null) 
				{
					Init();
				}
				
				_SinkHelper = new _ILMXProxyServerEvents2_SinkHelper();
				m_ConnectionPoint.Advise(_SinkHelper, out dwCookie);
				_SinkHelper.m_dwCookie = dwCookie;
				_SinkHelper.m_OnBufferedDataChangeDelegate = d;
				m_aEventSinkHelpers.Add(_SinkHelper);
			}
			finally
			{
				if (lockTaken)
					System.Threading.Monitor.Exit(this);
			}
		}


		/// <summary>
		/// Removes the first helper whose delegate equals d. When it was the only one, the
		/// connection point is released and the fields are reset to null.
		/// </summary>
		public void remove_OnBufferedDataChange(_ILMXProxyServerEvents2_OnBufferedDataChangeEventHandler d)
		{
			int nCP;
			int i;
			_ILMXProxyServerEvents2_SinkHelper _SinkHelper;
			bool lockTaken = false;

			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers == null)
					return;
				else 
				{
					nCP = m_aEventSinkHelpers.Count;
					for(i = 0; i < nCP; i++)
					{
						_SinkHelper = (_ILMXProxyServerEvents2_SinkHelper)m_aEventSinkHelpers[i];
						if(_SinkHelper.m_OnBufferedDataChangeDelegate != null && _SinkHelper.m_OnBufferedDataChangeDelegate.Equals(d)) 
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
							if(nCP <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}				
					}
				}
			}
			finally
			{
				if (lockTaken)
					System.Threading.Monitor.Exit(this);
			}
		}


		event _ILMXProxyServerEvents2_OnBufferedDataChangeEventHandler _ILMXProxyServerEvents2_Event.OnBufferedDataChange
		{
			add { add_OnBufferedDataChange(value); }
			remove { remove_OnBufferedDataChange(value); }
		}


		/// <summary>
		/// Keeps only a weak reference to the container, as the first provider does.
		/// </summary>
		public _ILMXProxyServerEvents2_EventProvider(object container)
		{
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container), false);
		}


		/// <summary>
		/// Releases advised sinks if Dispose was not called.
		/// </summary>
		~_ILMXProxyServerEvents2_EventProvider()
		{
			ReleaseConnectionPoint();
		}

		private void ReleaseConnectionPoint()
		{
			try
			{
				System.Threading.Monitor.Enter(this);
				if (m_ConnectionPoint == null)
					return;
				if (m_aEventSinkHelpers == null)
				{
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					return;
				}
				foreach(_ILMXProxyServerEvents2_SinkHelper _SinkHelper in m_aEventSinkHelpers)
				{
					m_ConnectionPoint.Unadvise(_SinkHelper.m_dwCookie);
				}
				System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Releases all sinks and the connection point, then suppresses finalization.
		/// </summary>
		public void Dispose()
		{
			ReleaseConnectionPoint();
			System.GC.SuppressFinalize(this);
		}
	}

	//Interface: ILMXProxyServer
	//Flags: FDual, FDispatchable, 
	//GuidAttr: {CCE67FB7-EAFD-4367-9212-617043BF126D}
	[ComImport]
	[Guid("CCE67FB7-EAFD-4367-9212-617043BF126D")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ILMXProxyServer 
	{
		/// <summary>
		/// InternalCall with ComImport means the runtime dispatches the call to the COM object. The
		/// DispId must equal the server's dispatch ID for late-bound calls to reach this member.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743808)]
			int Register([In, MarshalAs(UnmanagedType.BStr)] string pClientName);


		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743809)]
		void Unregister([In] int hLMXServerHandle);


		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743810)]
			int AddItem([In] int hLMXServerHandle, [In, MarshalAs(UnmanagedType.BStr)] string strItemDef);


		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743811)]
		void RemoveItem([In] int hLMXServerHandle, [In] int hItem);


		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743812)]
		void Advise([In] int hLMXServerHandle, [In] int hItem);


		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743813)]
		void UnAdvise([In] int hLMXServerHandle, [In] int hItem);


		/// <summary>
		/// UnmanagedType.Struct marshals the object value as a COM VARIANT. The BStr parameters
		/// elsewhere in these interfaces are passed as COM BSTR strings.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743814)]
		void Write([In] int hLMXServerHandle, [In] int hItem, [In, MarshalAs(UnmanagedType.Struct)] object pItemValue, [In] int UserID);


		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743815)]
		void WriteSecured([In] int hLMXServerHandle, [In] int hItem, [In] int CurrentUserID, [In] int VerifierUserID, [In, MarshalAs(UnmanagedType.Struct)] object pItemValue);


		/// <summary>
		/// Both strings are marshaled as BSTRs, and the int result is returned from the server
		/// unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743816)]
			int AuthenticateUser([In] int hLMXServerHandle, [In, MarshalAs(UnmanagedType.BStr)] string VerifyUser, [In, MarshalAs(UnmanagedType.BStr)] string VerifyUserPsw);


	}

	//Interface: ILMXProxyServer2
	//Flags: FDual, FDispatchable, 
	//GuidAttr: {020A8A87-69C5-497F-A893-B629E669FBFF}
	[ComImport]
	[Guid("020A8A87-69C5-497F-A893-B629E669FBFF")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ILMXProxyServer2 : ILMXProxyServer
	{
		/// <summary>
		/// COM interop does not inherit vtable slots from a base interface, so each member of
		/// ILMXProxyServer is redeclared here in the same order. Reordering or removing one would
		/// shift every later slot.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743808)]
			int Register([In, MarshalAs(UnmanagedType.BStr)] string pClientName);


		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743809)]
		void Unregister([In] int hLMXServerHandle);


		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743810)]
			int AddItem([In] int hLMXServerHandle, [In, MarshalAs(UnmanagedType.BStr)] string strItemDef);


		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743811)]
		void RemoveItem([In] int hLMXServerHandle, [In] int hItem);


		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743812)]
		void Advise([In] int hLMXServerHandle, [In] int hItem);


		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743813)]
		void UnAdvise([In] int hLMXServerHandle, [In] int hItem);


		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743814)]
		void Write([In] int hLMXServerHandle, [In] int hItem, [In, MarshalAs(UnmanagedType.Struct)] object pItemValue, [In] int UserID);


		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743815)]
		void WriteSecured([In] int hLMXServerHandle, [In] int hItem, [In] int CurrentUserID, [In] int VerifierUserID, [In, MarshalAs(UnmanagedType.Struct)] object pItemValue);


		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743816)]
			int AuthenticateUser([In] int hLMXServerHandle, [In, MarshalAs(UnmanagedType.BStr)] string VerifyUser, [In, MarshalAs(UnmanagedType.BStr)] string VerifyUserPsw);


		/// <summary>
		/// This first member new to ILMXProxyServer2 comes after all the redeclared base members,
		/// keeping the base slots in front.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809344)]
			int ArchestrAUserToId([In] int hLMXServerHandle, [In, MarshalAs(UnmanagedType.BStr)] string UserIdGuid);


	}

	//Interface: ILMXProxyServer3
	//Flags: FDual, FDispatchable, 
	//GuidAttr: {57D006B6-F25E-4654-A81E-BCBAFD60FE59}
	[ComImport]
	[Guid("57D006B6-F25E-4654-A81E-BCBAFD60FE59")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ILMXProxyServer3 : ILMXProxyServer2
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743808)]
			int Register([In, MarshalAs(UnmanagedType.BStr)] string pClientName);


		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743809)]
		void Unregister([In] int hLMXServerHandle);


		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743810)]
			int AddItem([In] int hLMXServerHandle, [In, MarshalAs(UnmanagedType.BStr)] string strItemDef);


		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743811)]
		void RemoveItem([In] int hLMXServerHandle, [In] int hItem);


		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743812)]
		void Advise([In] int hLMXServerHandle, [In] int hItem);


		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743813)]
		void UnAdvise([In] int hLMXServerHandle, [In] int hItem);


		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743814)]
		void Write([In] int hLMXServerHandle, [In] int hItem, [In, MarshalAs(UnmanagedType.Struct)] object pItemValue, [In] int UserID);


		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743815)]
		void WriteSecured([In] int hLMXServerHandle, [In] int hItem, [In] int CurrentUserID, [In] int VerifierUserID, [In, MarshalAs(UnmanagedType.Struct)] object pItemValue);


		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743816)]
			int AuthenticateUser([In] int hLMXServerHandle, [In, MarshalAs(UnmanagedType.BStr)] string VerifyUser, [In, MarshalAs(UnmanagedType.BStr)] string VerifyUserPsw);


		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809344)]
			int ArchestrAUserToId([In] int hLMXServerHandle, [In, MarshalAs(UnmanagedType.BStr)] string UserIdGuid);


		/// <summary>
		/// AddItem2 takes one more BSTR than AddItem. It is declared last, after every member
		/// inherited from ILMXProxyServer2.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610874880)]
			int AddItem2([In] int hLMXServerHandle, [In, MarshalAs(UnmanagedType.BStr)] string strItemDef, [In, MarshalAs(UnmanagedType.BStr)] string strItemCtxt);


	}
}

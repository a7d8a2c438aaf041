/*
 * Wraps a COM media player control and its outgoing event interface for managed callers.
 * PlayerMSClass and the dispatch interface _DPlayerMS declare the control's methods by DispId, and
 * the runtime carries each call to the COM object. For events, _DPlayerMSEvents_EventProvider
 * locates one connection point on the control's IConnectionPointContainer, registers with it on
 * the first subscription, and advises one new _DPlayerMSEvents_SinkHelper per subscribed delegate.
 * The COM source then calls the helper's interface methods, and each method forwards to whichever
 * delegate that helper holds. All add and remove accessors share one helper list and one
 * connection point under a lock on the provider. The connection point is released when the last
 * helper is removed.
 */
namespace PlayerMSLib
{
	using System;
	using System.Threading;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;
	#pragma warning disable 1591


	//****************************************************************************/
	// _DPlayerMSEvents_SinkHelper
	//****************************************************************************/
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _DPlayerMSEvents_SinkHelper : PlayerMSLib._DPlayerMSEvents 
	{
		/// <summary>
		/// The provider's add methods set exactly one of these delegate fields on each helper they
		/// create and leave the rest null, so a helper forwards only one kind of event.
		/// </summary>
		public _DPlayerMSEvents_CurrentTimeEventHandler m_CurrentTimeDelegate;
		public _DPlayerMSEvents_StatusChangeEventHandler m_StatusChangeDelegate;
		public _DPlayerMSEvents_ButtonDownLEventHandler m_ButtonDownLDelegate;
		public _DPlayerMSEvents_ButtonUpLEventHandler m_ButtonUpLDelegate;
		public _DPlayerMSEvents_ButtonDownREventHandler m_ButtonDownRDelegate;
		public _DPlayerMSEvents_ButtonUpREventHandler m_ButtonUpRDelegate;
		public _DPlayerMSEvents_MouseMoveEventHandler m_MouseMoveDelegate;
		public _DPlayerMSEvents_ButtonDblLEventHandler m_ButtonDblLDelegate;
		public _DPlayerMSEvents_ButtonDblREventHandler m_ButtonDblRDelegate;
		/// <summary>
		/// Cookie returned by IConnectionPoint.Advise for this helper; the matching remove method
		/// passes it back to Unadvise to detach only this helper.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Passes both values by reference to the handler, so any change the handler makes is
		/// visible in current and total after the delegate returns.
		/// </summary>
		public void CurrentTime(ref long current, ref long total) 
		{
			// Only the event kind this helper was created for has a delegate; every other callback
			// reaches a null field here and is ignored.
			if(m_CurrentTimeDelegate != null)
				m_CurrentTimeDelegate(ref current, ref total);
		}

		/// <summary>
		/// Forwards status and param unchanged to the subscribed handler, if there is one.
		/// </summary>
		public void StatusChange(int status, int param) 
		{
			if(m_StatusChangeDelegate != null)
				m_StatusChangeDelegate(status, param);
		}

		/// <summary>
		/// Mouse callbacks pass flags and the x, y coordinates straight through; the helper does no
		/// filtering or conversion.
		/// </summary>
		public void ButtonDownL(uint flags, int x, int y) 
		{
			if(m_ButtonDownLDelegate != null)
				m_ButtonDownLDelegate(flags, x, y);
		}

		public void ButtonUpL(uint flags, int x, int y) 
		{
			if(m_ButtonUpLDelegate != null)
				m_ButtonUpLDelegate(flags, x, y);
		}

		public void ButtonDownR(uint flags, int x, int y) 
		{
			if(m_ButtonDownRDelegate != null)
				m_ButtonDownRDelegate(flags, x, y);
		}

		public void ButtonUpR(uint flags, int x, int y) 
		{
			if(m_ButtonUpRDelegate != null)
				m_ButtonUpRDelegate(flags, x, y);
		}

		/// <summary>
		/// Mouse moves are forwarded the same way as button events, one handler per helper.
		/// </summary>
		public void MouseMove(uint flags, int x, int y) 
		{
			if(m_MouseMoveDelegate != null)
				m_MouseMoveDelegate(flags, x, y);
		}

		public void ButtonDblL(uint flags, int x, int y) 
		{
			if(m_ButtonDblLDelegate != null)
				m_ButtonDblLDelegate(flags, x, y);
		}

		public void ButtonDblR(uint flags, int x, int y) 
		{
			if(m_ButtonDblRDelegate != null)
				m_ButtonDblRDelegate(flags, x, y);
		}


		/// <summary>
		/// Internal, so helpers are created only inside this assembly, which the provider does on
		/// each add.
		/// </summary>
		internal _DPlayerMSEvents_SinkHelper()
		{
			// Starts with no cookie and no delegates; the add method fills in the cookie and one
			// delegate after Advise succeeds.
			m_dwCookie = 0;
			m_CurrentTimeDelegate = null;
			m_StatusChangeDelegate = null;
			m_ButtonDownLDelegate = null;
			m_ButtonUpLDelegate = null;
			m_ButtonDownRDelegate = null;
			m_ButtonUpRDelegate = null;
			m_MouseMoveDelegate = null;
			m_ButtonDblLDelegate = null;
			m_ButtonDblRDelegate = null;
		}
	}

	//****************************************************************************/
	// _DPlayerMSEvents_EventProvider
	//****************************************************************************/
	internal sealed partial class _DPlayerMSEvents_EventProvider : PlayerMSLib._DPlayerMSEvents_Event, IDisposable 
	{
		/// <summary>
		/// Set once by the constructor and used only by Init to look up the connection point.
		/// </summary>
		IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// One entry per successful add across all event kinds. It is null until the first add and
		/// is set back to null when the last helper is removed.
		/// </summary>
		System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// A null value means "not connected", which makes the next add call Init again.
		/// </summary>
		IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Looks up the connection point for the event interface whose IID is built below, then
		/// starts an empty helper list. It is called only from add methods while the lock is held
		/// and m_ConnectionPoint is null.
		/// </summary>
		void Init() 
		{
			IConnectionPoint cp = null;
			// IID of the outgoing event interface, passed to FindConnectionPoint.
			Guid iid = new Guid(new byte[]
			{
				145, 120, 48, 12, 
				37, 137, 223, 69, 
				147, 249, 208, 121, 
				184, 60, 131, 86
			});
			// If this throws, the exception leaves the calling add method after the finally
			// releases the lock, and m_ConnectionPoint stays null so a later add tries again.
			m_ConnectionPointContainer.FindConnectionPoint(ref iid, out cp);
			m_ConnectionPoint = cp;
			// A new list each time Init runs, because the last remove nulls the previous one.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Subscribes one CurrentTime handler: lazily connect, create a helper, Advise it, record
		/// its cookie and delegate, then keep it in the shared list.
		/// </summary>
		public void add_CurrentTime(PlayerMSLib._DPlayerMSEvents_CurrentTimeEventHandler eventSink) 
		{
			// Locks on the provider itself, so adds and removes of every event kind are serialized
			// against each other.
			Monitor.Enter(this);
			try 
			{
				// Only the first subscription, or the first after everything was removed, pays the
				// cost of FindConnectionPoint.
				if(m_ConnectionPoint == null) 
					Init();
				_DPlayerMSEvents_SinkHelper helper = new _DPlayerMSEvents_SinkHelper();
				int dwCookie;
				// Advise runs before the helper is added to the list, so a failing Advise leaves
				// the list unchanged.
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				// The delegate is assigned after Advise, so a callback arriving in between finds a
				// null field and is skipped.
				helper.m_CurrentTimeDelegate = eventSink;
				m_aEventSinkHelpers.Add(helper);
			} 
			finally 
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Unsubscribes the first helper whose CurrentTime delegate equals eventSink, detaching it
		/// with its cookie. A handler that was never added, or a null eventSink, matches nothing
		/// and the call does nothing.
		/// </summary>
		public void remove_CurrentTime(PlayerMSLib._DPlayerMSEvents_CurrentTimeEventHandler eventSink) 
		{
			Monitor.Enter(this);
			try 
			{
				// A null list means nothing is subscribed, so there is nothing to search.
				if(m_aEventSinkHelpers != null) 
				{
					// The count is read before any removal. The loop breaks right after RemoveAt,
					// so the shortened list is never indexed with the old count.
					int nCount = m_aEventSinkHelpers.Count;
					for(int i = 0; i < nCount; i++) 
					{
						_DPlayerMSEvents_SinkHelper helper = (_DPlayerMSEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Equals compares delegates by target and method, so a new delegate made
						// from the same method and object still matches.
						if(helper.m_CurrentTimeDelegate != null && helper.m_CurrentTimeDelegate.Equals(eventSink)) 
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// nCount is the size before removal, so 1 means the list is now empty.
							// For example, after adding one CurrentTime and one MouseMove handler,
							// removing CurrentTime sees 2 and keeps the connection; the later
							// MouseMove removal sees 1 and releases it.
							if(nCount == 1) 
							{
								// Releases the runtime wrapper for the connection point and clears
								// both fields, so the provider returns to its unconnected state
								// and the next add calls Init.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							// Only one helper is removed per call, so a delegate added twice must
							// be removed twice.
							break;
						}
					}
				}
			} 
			finally 
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same pattern as add_CurrentTime, storing the handler in the StatusChange field.
		/// </summary>
		public void add_StatusChange(PlayerMSLib._DPlayerMSEvents_StatusChangeEventHandler eventSink) 
		{
			Monitor.Enter(this);
			try 
			{
				if(m_ConnectionPoint == null) 
					Init();
				_DPlayerMSEvents_SinkHelper helper = new _DPlayerMSEvents_SinkHelper();
				int dwCookie;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_StatusChangeDelegate = eventSink;
				m_aEventSinkHelpers.Add(helper);
			} 
			finally 
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same search and teardown as remove_CurrentTime, matching on the StatusChange field;
		/// helpers of other kinds are skipped because their field is null.
		/// </summary>
		public void remove_StatusChange(PlayerMSLib._DPlayerMSEvents_StatusChangeEventHandler eventSink) 
		{
			Monitor.Enter(this);
			try 
			{
				if(m_aEventSinkHelpers != null) 
				{
					int nCount = m_aEventSinkHelpers.Count;
					for(int i = 0; i < nCount; i++) 
					{
						_DPlayerMSEvents_SinkHelper helper = (_DPlayerMSEvents_SinkHelper)m_aEventSinkHelpers[i];
						if(helper.m_StatusChangeDelegate != null && helper.m_StatusChangeDelegate.Equals(eventSink)) 
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if(nCount == 1) 
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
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
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Left-button-down subscription; shares the helper list and connection point with every
		/// other event kind.
		/// </summary>
		public void add_ButtonDownL(PlayerMSLib._DPlayerMSEvents_ButtonDownLEventHandler eventSink) 
		{
			Monitor.Enter(this);
			try 
			{
				if(m_ConnectionPoint == null) 
					Init();
				_DPlayerMSEvents_SinkHelper helper = new _DPlayerMSEvents_SinkHelper();
				int dwCookie;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_ButtonDownLDelegate = eventSink;
				m_aEventSinkHelpers.Add(helper);
			} 
			finally 
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes the first matching left-button-down helper and drops the connection if it was
		/// the only helper of any kind.
		/// </summary>
		public void remove_ButtonDownL(PlayerMSLib._DPlayerMSEvents_ButtonDownLEventHandler eventSink) 
		{
			Monitor.Enter(this);
			try 
			{
				if(m_aEventSinkHelpers != null) 
				{
					int nCount = m_aEventSinkHelpers.Count;
					for(int i = 0; i < nCount; i++) 
					{
						_DPlayerMSEvents_SinkHelper helper = (_DPlayerMSEvents_SinkHelper)m_aEventSinkHelpers[i];
						if(helper.m_ButtonDownLDelegate != null && helper.m_ButtonDownLDelegate.Equals(eventSink)) 
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if(nCount == 1) 
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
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
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Left-button-up subscription, one new advised helper per call.
		/// </summary>
		public void add_ButtonUpL(PlayerMSLib._DPlayerMSEvents_ButtonUpLEventHandler eventSink) 
		{
			Monitor.Enter(this);
			try 
			{
				if(m_ConnectionPoint == null) 
					Init();
				_DPlayerMSEvents_SinkHelper helper = new _DPlayerMSEvents_SinkHelper();
				int dwCookie;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_ButtonUpLDelegate = eventSink;
				m_aEventSinkHelpers.Add(helper);
			} 
			finally 
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Matches only on the left-button-up field; the nCount check counts helpers of all kinds.
		/// </summary>
		public void remove_ButtonUpL(PlayerMSLib._DPlayerMSEvents_ButtonUpLEventHandler eventSink) 
		{
			Monitor.Enter(this);
			try 
			{
				if(m_aEventSinkHelpers != null) 
				{
					int nCount = m_aEventSinkHelpers.Count;
					for(int i = 0; i < nCount; i++) 
					{
						_DPlayerMSEvents_SinkHelper helper = (_DPlayerMSEvents_SinkHelper)m_aEventSinkHelpers[i];
						if(helper.m_ButtonUpLDelegate != null && helper.m_ButtonUpLDelegate.Equals(eventSink)) 
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if(nCount == 1) 
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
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
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Right-button-down subscription, same steps as the other add methods.
		/// </summary>
		public void add_ButtonDownR(PlayerMSLib._DPlayerMSEvents_ButtonDownREventHandler eventSink) 
		{
			Monitor.Enter(this);
			try 
			{
				if(m_ConnectionPoint == null) 
					Init();
				_DPlayerMSEvents_SinkHelper helper = new _DPlayerMSEvents_SinkHelper();
				int dwCookie;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_ButtonDownRDelegate = eventSink;
				m_aEventSinkHelpers.Add(helper);
			} 
			finally 
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same removal logic, keyed on the right-button-down delegate.
		/// </summary>
		public void remove_ButtonDownR(PlayerMSLib._DPlayerMSEvents_ButtonDownREventHandler eventSink) 
		{
			Monitor.Enter(this);
			try 
			{
				if(m_aEventSinkHelpers != null) 
				{
					int nCount = m_aEventSinkHelpers.Count;
					for(int i = 0; i < nCount; i++) 
					{
						_DPlayerMSEvents_SinkHelper helper = (_DPlayerMSEvents_SinkHelper)m_aEventSinkHelpers[i];
						if(helper.m_ButtonDownRDelegate != null && helper.m_ButtonDownRDelegate.Equals(eventSink)) 
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if(nCount == 1) 
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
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
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Right-button-up subscription, same steps as the other add methods.
		/// </summary>
		public void add_ButtonUpR(PlayerMSLib._DPlayerMSEvents_ButtonUpREventHandler eventSink) 
		{
			Monitor.Enter(this);
			try 
			{
				if(m_ConnectionPoint == null) 
					Init();
				_DPlayerMSEvents_SinkHelper helper = new _DPlayerMSEvents_SinkHelper();
				int dwCookie;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_ButtonUpRDelegate = eventSink;
				m_aEventSinkHelpers.Add(helper);
			} 
			finally 
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same removal logic, keyed on the right-button-up delegate.
		/// </summary>
		public void remove_ButtonUpR(PlayerMSLib._DPlayerMSEvents_ButtonUpREventHandler eventSink) 
		{
			Monitor.Enter(this);
			try 
			{
				if(m_aEventSinkHelpers != null) 
				{
					int nCount = m_aEventSinkHelpers.Count;
					for(int i = 0; i < nCount; i++) 
					{
						_DPlayerMSEvents_SinkHelper helper = (_DPlayerMSEvents_SinkHelper)m_aEventSinkHelpers[i];
						if(helper.m_ButtonUpRDelegate != null && helper.m_ButtonUpRDelegate.Equals(eventSink)) 
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if(nCount == 1) 
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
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
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Mouse-move subscription; each handler gets its own helper and cookie.
		/// </summary>
		public void add_MouseMove(PlayerMSLib._DPlayerMSEvents_MouseMoveEventHandler eventSink) 
		{
			Monitor.Enter(this);
			try 
			{
				if(m_ConnectionPoint == null) 
					Init();
				_DPlayerMSEvents_SinkHelper helper = new _DPlayerMSEvents_SinkHelper();
				int dwCookie;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_MouseMoveDelegate = eventSink;
				m_aEventSinkHelpers.Add(helper);
			} 
			finally 
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same removal logic, keyed on the mouse-move delegate.
		/// </summary>
		public void remove_MouseMove(PlayerMSLib._DPlayerMSEvents_MouseMoveEventHandler eventSink) 
		{
			Monitor.Enter(this);
			try 
			{
				if(m_aEventSinkHelpers != null) 
				{
					int nCount = m_aEventSinkHelpers.Count;
					for(int i = 0; i < nCount; i++) 
					{
						_DPlayerMSEvents_SinkHelper helper = (_DPlayerMSEvents_SinkHelper)m_aEventSinkHelpers[i];
						if(helper.m_MouseMoveDelegate != null && helper.m_MouseMoveDelegate.Equals(eventSink)) 
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if(nCount == 1) 
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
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
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Left double-click subscription, same steps as the other add methods.
		/// </summary>
		public void add_ButtonDblL(PlayerMSLib._DPlayerMSEvents_ButtonDblLEventHandler eventSink) 
		{
			Monitor.Enter(this);
			try 
			{
				if(m_ConnectionPoint == null) 
					Init();
				_DPlayerMSEvents_SinkHelper helper = new _DPlayerMSEvents_SinkHelper();
				int dwCookie;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_ButtonDblLDelegate = eventSink;
				m_aEventSinkHelpers.Add(helper);
			} 
			finally 
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same removal logic, keyed on the left double-click delegate.
		/// </summary>
		public void remove_ButtonDblL(PlayerMSLib._DPlayerMSEvents_ButtonDblLEventHandler eventSink) 
		{
			Monitor.Enter(this);
			try 
			{
				if(m_aEventSinkHelpers != null) 
				{
					int nCount = m_aEventSinkHelpers.Count;
					for(int i = 0; i < nCount; i++) 
					{
						_DPlayerMSEvents_SinkHelper helper = (_DPlayerMSEvents_SinkHelper)m_aEventSinkHelpers[i];
						if(helper.m_ButtonDblLDelegate != null && helper.m_ButtonDblLDelegate.Equals(eventSink)) 
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if(nCount == 1) 
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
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
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Right double-click subscription, same steps as the other add methods.
		/// </summary>
		public void add_ButtonDblR(PlayerMSLib._DPlayerMSEvents_ButtonDblREventHandler eventSink) 
		{
			Monitor.Enter(this);
			try 
			{
				if(m_ConnectionPoint == null) 
					Init();
				_DPlayerMSEvents_SinkHelper helper = new _DPlayerMSEvents_SinkHelper();
				int dwCookie;
				m_ConnectionPoint.Advise(helper, out dwCookie);
				helper.m_dwCookie = dwCookie;
				helper.m_ButtonDblRDelegate = eventSink;
				m_aEventSinkHelpers.Add(helper);
			} 
			finally 
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same removal logic, keyed on the right double-click delegate.
		/// </summary>
		public void remove_ButtonDblR(PlayerMSLib._DPlayerMSEvents_ButtonDblREventHandler eventSink) 
		{
			Monitor.Enter(this);
			try 
			{
				if(m_aEventSinkHelpers != null) 
				{
					int nCount = m_aEventSinkHelpers.Count;
					for(int i = 0; i < nCount; i++) 
					{
						_DPlayerMSEvents_SinkHelper helper = (_DPlayerMSEvents_SinkHelper)m_aEventSinkHelpers[i];
						if(helper.m_ButtonDblRDelegate != null && helper.m_ButtonDblRDelegate.Equals(eventSink)) 
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if(nCount == 1) 
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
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
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// The cast throws InvalidCastException if container does not implement
		/// IConnectionPointContainer. Init is not called here; connecting waits for the first add.
		/// </summary>
		public _DPlayerMSEvents_EventProvider(Object container) 
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}
		/// <summary>
		/// Calls the class's Finalize method directly, then tells the GC not to run finalization
		/// for this instance again.
		/// </summary>
		public void Dispose() 
		{
			Finalize();
			GC.SuppressFinalize(this);
		}
	}

	//****************************************************************************/
	// PlayerMSClass (coclass): CLSID_PlayerMS 
	//****************************************************************************/
	[ComImport, Guid("9E7C2356-880B-4400-9F66-51E98330926A"), ComSourceInterfaces("PlayerMSLib._DPlayerMSEvents"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), ClassInterface(ClassInterfaceType.None)]
	public class PlayerMSClass : _DPlayerMS, PlayerMS, PlayerMSLib._DPlayerMSEvents_Event 
	{
		/// <summary>
		/// Extern members have no managed body: each call goes through the runtime to the COM
		/// object, identified by the DispId, which must equal the one on the matching _DPlayerMS
		/// member.
		/// </summary>
		[DispId(20), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool Open([In, MarshalAs(UnmanagedType.IUnknown)] Object pSourceVideo, long rtPos);

		[DispId(21), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool Play();

		[DispId(22), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool Pause();

		[DispId(23), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool Stop();

		[DispId(24), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool SeekTo(long rtPos);

		[DispId(25), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool Step(int lStep);

		[DispId(26), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool SetAudio(byte bNum);

		/// <summary>
		/// The returned BSTR is converted to a managed string by the marshaler.
		/// </summary>
		[DispId(27), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetAudioName(byte bNum);

		[DispId(28), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool Close();

		[DispId(29), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool Repaint();

		[DispId(30), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool Flush();

		[DispId(31), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool SetSize(short width, short height);

		/// <summary>
		/// The three values are passed by reference, so the COM object can write results back into
		/// the caller's variables.
		/// </summary>
		[DispId(32), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool GetCurrentTimeFrame(ref long start, ref long Stop, ref long now);

		/// <summary>
		/// These event accessors have no managed body; the runtime handles subscription through the
		/// _DPlayerMSEvents source interface named in the class attributes.
		/// </summary>
		public virtual extern event _DPlayerMSEvents_CurrentTimeEventHandler CurrentTime;

		public virtual extern event _DPlayerMSEvents_StatusChangeEventHandler StatusChange;

		public virtual extern event _DPlayerMSEvents_ButtonDownLEventHandler ButtonDownL;

		public virtual extern event _DPlayerMSEvents_ButtonUpLEventHandler ButtonUpL;

		public virtual extern event _DPlayerMSEvents_ButtonDownREventHandler ButtonDownR;

		public virtual extern event _DPlayerMSEvents_ButtonUpREventHandler ButtonUpR;

		public virtual extern event _DPlayerMSEvents_MouseMoveEventHandler MouseMove;

		public virtual extern event _DPlayerMSEvents_ButtonDblLEventHandler ButtonDblL;

		public virtual extern event _DPlayerMSEvents_ButtonDblREventHandler ButtonDblR;
	}

	//****************************************************************************/
	// DPlayerMS: IID_DPlayerMS
	//****************************************************************************/
	[ComImport, Guid("9D6E8828-B222-4A9C-9962-F337E95462C0"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _DPlayerMS 
	{
		/// <summary>
		/// _DPlayerMS is a dispatch-only interface, so calls are resolved by these DispIds rather
		/// than by vtable order; each must match the number on the same member of PlayerMSClass.
		/// </summary>
		[DispId(20), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool Open([In, MarshalAs(UnmanagedType.IUnknown)] Object pSourceVideo, long rtPos);

		[DispId(21), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool Play();

		[DispId(22), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool Pause();

		[DispId(23), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool Stop();

		[DispId(24), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SeekTo(long rtPos);

		[DispId(25), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool Step(int lStep);

		[DispId(26), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SetAudio(byte bNum);

		/// <summary>
		/// The marshaler converts the returned BSTR into a managed string.
		/// </summary>
		[DispId(27), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetAudioName(byte bNum);

		[DispId(28), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool Close();

		[DispId(29), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool Repaint();

		[DispId(30), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool Flush();

		[DispId(31), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SetSize(short width, short height);

		/// <summary>
		/// Same ref-parameter signature and DispId as the coclass member, so results written by the
		/// COM object appear in the caller's variables.
		/// </summary>
		[DispId(32), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool GetCurrentTimeFrame(ref long start, ref long Stop, ref long now);
	}
}

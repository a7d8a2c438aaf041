/*
 * Exposes a player control's outgoing COM events to .NET code. The control calls the dispatch
 * interface _DPlayerMSEvents by DispId. _DPlayerMSEvents_Event presents the same nine callbacks as
 * .NET events, each with its own delegate type, and its ComEventInterface attribute names
 * _DPlayerMSEvents_EventProvider as the class that implements them. The provider's event accessors
 * pass each handler to its add_ or remove_ method, and Finalize unadvises every sink helper it
 * still holds and releases the connection point while holding a lock on the provider. PlayerMS
 * joins the control's methods and events in one interface, and its CoClass attribute makes new
 * PlayerMS() create a PlayerMSClass.
 */
namespace PlayerMSLib
{
	using System;
	using System.Threading;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	#pragma warning disable 1591, 465

	//****************************************************************************/
	// Event handlers of _DPlayerMSEvents
	//****************************************************************************/
	public delegate void _DPlayerMSEvents_CurrentTimeEventHandler(ref long current, ref long total);

	public delegate void _DPlayerMSEvents_StatusChangeEventHandler(int status, int param);

	/// <summary>
	/// The seven mouse events share this flags, x, y shape, but each has its own delegate type, so
	/// each event in _DPlayerMSEvents_Event is typed on its own.
	/// </summary>
	public delegate void _DPlayerMSEvents_ButtonDownLEventHandler(uint flags, int x, int y);

	public delegate void _DPlayerMSEvents_ButtonUpLEventHandler(uint flags, int x, int y);

	public delegate void _DPlayerMSEvents_ButtonDownREventHandler(uint flags, int x, int y);

	public delegate void _DPlayerMSEvents_ButtonUpREventHandler(uint flags, int x, int y);

	public delegate void _DPlayerMSEvents_MouseMoveEventHandler(uint flags, int x, int y);

	public delegate void _DPlayerMSEvents_ButtonDblLEventHandler(uint flags, int x, int y);

	public delegate void _DPlayerMSEvents_ButtonDblREventHandler(uint flags, int x, int y);

	//****************************************************************************/
	// _DPlayerMSEvents: DIID__DPlayerMSEvents
	//****************************************************************************/
	[ComImport, Guid("0C307891-8925-45DF-93F9-D079B83C8356"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _DPlayerMSEvents 
	{
		/// <summary>
		/// The control invokes each event through IDispatch by these DispIds, so if a number here
		/// is changed it no longer matches the DispId the control invokes.
		/// </summary>
		[DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void CurrentTime(ref long current, ref long total);

		[DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void StatusChange(int status, int param);

		[DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void ButtonDownL(uint flags, int x, int y);

		[DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void ButtonUpL(uint flags, int x, int y);

		[DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void ButtonDownR(uint flags, int x, int y);

		[DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void ButtonUpR(uint flags, int x, int y);

		[DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void MouseMove(uint flags, int x, int y);

		[DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void ButtonDblL(uint flags, int x, int y);

		[DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void ButtonDblR(uint flags, int x, int y);
	}

	//****************************************************************************/
	// _DPlayerMSEvents_Event
	//****************************************************************************/
	[ComVisible(false), ComEventInterface(typeof(PlayerMSLib._DPlayerMSEvents), typeof(PlayerMSLib._DPlayerMSEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _DPlayerMSEvents_Event 
	{
		/// <summary>
		/// Each event has the name and delegate signature of the matching _DPlayerMSEvents method,
		/// and the provider named in ComEventInterface is what stores the handlers.
		/// </summary>
		event _DPlayerMSEvents_CurrentTimeEventHandler CurrentTime;
		event _DPlayerMSEvents_StatusChangeEventHandler StatusChange;
		event _DPlayerMSEvents_ButtonDownLEventHandler ButtonDownL;
		event _DPlayerMSEvents_ButtonUpLEventHandler ButtonUpL;
		event _DPlayerMSEvents_ButtonDownREventHandler ButtonDownR;
		event _DPlayerMSEvents_ButtonUpREventHandler ButtonUpR;
		event _DPlayerMSEvents_MouseMoveEventHandler MouseMove;
		event _DPlayerMSEvents_ButtonDblLEventHandler ButtonDblL;
		event _DPlayerMSEvents_ButtonDblREventHandler ButtonDblR;
	}

	//****************************************************************************/
	// PlayerMS: coclass interface of PlayerMSClass
	//****************************************************************************/
	[ComImport, Guid("9D6E8828-B222-4A9C-9962-F337E95462C0"), CoClass(typeof(PlayerMSClass))]
	public interface PlayerMS : _DPlayerMS, PlayerMSLib._DPlayerMSEvents_Event 
	{
	}

	//****************************************************************************/
	// _DPlayerMSEvents_EventProvider: the events and Finalize
	//****************************************************************************/
	internal sealed partial class _DPlayerMSEvents_EventProvider
	{
		/// <summary>
		/// These events are implemented explicitly, so they can be reached only through a
		/// _DPlayerMSEvents_Event reference, as the example program does with its events variable.
		/// </summary>
		event _DPlayerMSEvents_CurrentTimeEventHandler PlayerMSLib._DPlayerMSEvents_Event.CurrentTime
		{
			add { add_CurrentTime(value); }
			remove { remove_CurrentTime(value); }
		}

		event _DPlayerMSEvents_StatusChangeEventHandler PlayerMSLib._DPlayerMSEvents_Event.StatusChange
		{
			add { add_StatusChange(value); }
			remove { remove_StatusChange(value); }
		}

		event _DPlayerMSEvents_ButtonDownLEventHandler PlayerMSLib._DPlayerMSEvents_Event.ButtonDownL
		{
			add { add_ButtonDownL(value); }
			remove { remove_ButtonDownL(value); }
		}

		event _DPlayerMSEvents_ButtonUpLEventHandler PlayerMSLib._DPlayerMSEvents_Event.ButtonUpL
		{
			add { add_ButtonUpL(value); }
			remove { remove_ButtonUpL(value); }
		}

		event _DPlayerMSEvents_ButtonDownREventHandler PlayerMSLib._DPlayerMSEvents_Event.ButtonDownR
		{
			add { add_ButtonDownR(value); }
			remove { remove_ButtonDownR(value); }
		}

		event _DPlayerMSEvents_ButtonUpREventHandler PlayerMSLib._DPlayerMSEvents_Event.ButtonUpR
		{
			add { add_ButtonUpR(value); }
			remove { remove_ButtonUpR(value); }
		}

		event _DPlayerMSEvents_MouseMoveEventHandler PlayerMSLib._DPlayerMSEvents_Event.MouseMove
		{
			add { add_MouseMove(value); }
			remove { remove_MouseMove(value); }
		}

		event _DPlayerMSEvents_ButtonDblLEventHandler PlayerMSLib._DPlayerMSEvents_Event.ButtonDblL
		{
			add { add_ButtonDblL(value); }
			remove { remove_ButtonDblL(value); }
		}

		event _DPlayerMSEvents_ButtonDblREventHandler PlayerMSLib._DPlayerMSEvents_Event.ButtonDblR
		{
			add { add_ButtonDblR(value); }
			remove { remove_ButtonDblR(value); }
		}

		/// <summary>
		/// Called by Dispose. Unadvises every helper still held and releases the connection point,
		/// so the provider is left as it was before the first add.
		/// </summary>
		public void Finalize() 
		{
			// The lock is taken on the provider itself, so two Finalize calls run one after the
			// other, and any other code that locks this instance waits until unadvising is done.
			Monitor.Enter(this);
			try 
			{
				// The end of this block clears the connection point, so a second call finds it
				// null and does nothing.
				if(m_ConnectionPoint != null) 
				{
					// The helper count is read once, and each helper is unadvised by the cookie it
					// holds, in list order.
					int nCount = m_aEventSinkHelpers.Count;
					for(int i = 0; i < nCount; i++) 
					{
						_DPlayerMSEvents_SinkHelper helper = (_DPlayerMSEvents_SinkHelper)m_aEventSinkHelpers[i];
						// If an Unadvise throws, the finally below still releases the lock, but
						// the later helpers, the connection point and the list stay held, and the
						// next call starts again from the first helper.
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
					}
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			} 
			finally 
			{
				// The lock is released in finally so that an exception from Unadvise or
				// ReleaseComObject does not leave the provider locked.
				Monitor.Exit(this);
			}
		}
	}
}

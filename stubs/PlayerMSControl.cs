//****************************************************************************/
// STAND-IN for the PlayerMS ActiveX control. The real control is a Windows media
// renderer that can't run here; this one plays nothing. It keeps only the state a
// caller sees (open or not, play state, position within a fixed length, a few
// named audio tracks), answers the commands of _DPlayerMS from it, and carries the
// nine events of _DPlayerMSEvents to the sinks advised on its connection point.
//****************************************************************************/
namespace PlayerMSLib.Stubs
{
	using System;
	using System.Collections.Generic;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;

	public sealed class PlayerMSControl : _DPlayerMS, IConnectionPointContainer, IConnectionPoint
	{
		// The status values StatusChange reports.
		public const int Closed = 0;
		public const int Stopped = 1;
		public const int Paused = 2;
		public const int Playing = 3;

		// Positions are in 100 ns units: a 60 second medium at 25 frames a second.
		public const long Length = 600000000;
		public const long FrameLength = 400000;

		const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

		static readonly string[] AudioNames = { "English", "Deutsch", "Francais" };

		Dictionary<int, _DPlayerMSEvents> m_Sinks = new Dictionary<int, _DPlayerMSEvents>();
		int m_LastCookie;
		int m_Status = Closed;
		long m_Position;

		public int SinkCount
		{
			get { return m_Sinks.Count; }
		}

		/// <summary>
		/// Plays the runtime's part: creates the event provider named by the ComEventInterface
		/// attribute of _DPlayerMSEvents_Event, with the control as its container.
		/// </summary>
		public static _DPlayerMSEvents_Event CreateEventProvider(object control)
		{
			ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(
				typeof(_DPlayerMSEvents_Event), typeof(ComEventInterfaceAttribute));
			return (_DPlayerMSEvents_Event)Activator.CreateInstance(attribute.EventProvider,
				BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { control }, null);
		}

		/// <summary>
		/// Calls the event on every advised sink, as the control's window does for the user's mouse.
		/// </summary>
		public void Raise(Action<_DPlayerMSEvents> call)
		{
			foreach(_DPlayerMSEvents sink in new List<_DPlayerMSEvents>(m_Sinks.Values))
				call(sink);
		}

		bool IsOpen
		{
			get { return m_Status != Closed; }
		}

		void SetStatus(int status)
		{
			m_Status = status;
			Raise(sink => sink.StatusChange(status, 0));
		}

		bool MoveTo(long position)
		{
			if(!IsOpen || position < 0 || position > Length)
				return false;
			m_Position = position;
			long current = m_Position, total = Length;
			Raise(sink => sink.CurrentTime(ref current, ref total));
			return true;
		}

		public bool Open(object pSourceVideo, long rtPos)
		{
			if(rtPos < 0 || rtPos > Length)
				return false;
			m_Position = rtPos;
			SetStatus(Stopped);
			return true;
		}

		public bool Play()
		{
			if(!IsOpen)
				return false;
			SetStatus(Playing);
			return true;
		}

		public bool Pause()
		{
			if(!IsOpen)
				return false;
			SetStatus(Paused);
			return true;
		}

		public bool Stop()
		{
			if(!IsOpen)
				return false;
			SetStatus(Stopped);
			return true;
		}

		public bool SeekTo(long rtPos)
		{
			return MoveTo(rtPos);
		}

		public bool Step(int lStep)
		{
			return MoveTo(m_Position + lStep * FrameLength);
		}

		public bool SetAudio(byte bNum)
		{
			return IsOpen && bNum < AudioNames.Length;
		}

		public string GetAudioName(byte bNum)
		{
			return SetAudio(bNum) ? AudioNames[bNum] : null;
		}

		public bool Close()
		{
			if(!IsOpen)
				return false;
			m_Position = 0;
			SetStatus(Closed);
			return true;
		}

		public bool Repaint()
		{
			return IsOpen;
		}

		public bool Flush()
		{
			return IsOpen;
		}

		public bool SetSize(short width, short height)
		{
			return IsOpen && width > 0 && height > 0;
		}

		public bool GetCurrentTimeFrame(ref long start, ref long Stop, ref long now)
		{
			if(!IsOpen)
				return false;
			start = 0;
			Stop = Length;
			now = m_Position;
			return true;
		}

		//************************************************************************/
		// IConnectionPointContainer and IConnectionPoint for _DPlayerMSEvents
		//************************************************************************/
		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			if(riid != typeof(_DPlayerMSEvents).GUID)
				Marshal.ThrowExceptionForHR(CONNECT_E_NOCONNECTION);
			// Handed out as a real COM object over this control, so the caller may release it.
			IntPtr pUnk = Marshal.GetComInterfaceForObject(this, typeof(IConnectionPoint));
			try 
			{
				ppCP = (IConnectionPoint)Marshal.GetTypedObjectForIUnknown(pUnk, typeof(ConnectionPointObject));
			} 
			finally 
			{
				Marshal.Release(pUnk);
			}
		}

		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
		{
			throw new NotImplementedException();
		}

		public void GetConnectionInterface(out Guid pIID)
		{
			pIID = typeof(_DPlayerMSEvents).GUID;
		}

		public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
		{
			ppCPC = this;
		}

		public void Advise(object pUnkSink, out int pdwCookie)
		{
			pdwCookie = ++m_LastCookie;
			m_Sinks.Add(pdwCookie, (_DPlayerMSEvents)pUnkSink);
		}

		public void Unadvise(int dwCookie)
		{
			if(!m_Sinks.Remove(dwCookie))
				Marshal.ThrowExceptionForHR(CONNECT_E_NOCONNECTION);
		}

		public void EnumConnections(out IEnumConnections ppEnum)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// The class of the COM object that FindConnectionPoint hands out.
		/// </summary>
		[ComImport, Guid("7D30D832-DFBC-46D1-B8E1-02D14175EFFA")]
		class ConnectionPointObject 
		{
		}
	}
}

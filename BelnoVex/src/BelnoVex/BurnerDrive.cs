namespace BelnoVex
{
	using System;
	using System.Runtime.InteropServices;

	public partial class Burner
	{
		/// <summary>
		/// Room the per-drive speed lists are read into; a drive reports no more speeds than this.
		/// </summary>
		private const int max_speeds = 32;
		
		/// <summary>
		/// Makes the event sink and the engine component. object_initialized is set only when the
		/// engine handed out a component; otherwise every public member answers
		/// SdkErrorNotAllowed.
		/// </summary>
		public unsafe Burner()
		{
			this.event_interface = NativeEventSink.Create(this);
			this.component_interface = NativeMethods.CreateComponent(this.event_interface);
			this.options = new GeneralOptions(this);
			this.isoex_options = new ISOExOptions(this);
			this.boot_options = new BootOptions(this);
			this.udf_options = new UDFOptions(this);
			this.dvdv_options = new DVDVideoOptions(this);
			this.compenc_options = new CompressEncryptOptions(this);
			if (this.component_interface != null)
			{
				this.object_initialized = true;
			}
		}
		
		~Burner()
		{
			this.ReleaseResources();
		}
		
		/// <summary>
		/// Destroys the component, then frees the sink. A component whose destroy failed still
		/// calls the sink, so the sink is kept while the wrapper stays initialized.
		/// </summary>
		private unsafe void ReleaseResources()
		{
			this.DestroyComponent();
			if (!this.object_initialized && this.event_interface != null)
			{
				NativeEventSink.Free(this.event_interface);
				this.event_interface = null;
			}
		}
		
		public unsafe DeviceInformation GetDeviceInformation([In] int Index)
		{
			DeviceInformation result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = null;
			}
			else
			{
				DeviceInformation info = new DeviceInformation();
				this.last_error = NativeMethods.GetDeviceInformation(this.component_interface, Index, info);
				if (this.last_error != 0)
				{
					result = null;
				}
				else
				{
					result = info;
				}
			}
			return result;
		}
		
		public unsafe ExtendedDeviceInformation GetDeviceInformationEx([In] int Index)
		{
			ExtendedDeviceInformation result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = null;
			}
			else
			{
				ExtendedDeviceInformation info = new ExtendedDeviceInformation();
				this.last_error = NativeMethods.GetDeviceInformationEx(this.component_interface, Index, info);
				if (this.last_error != 0)
				{
					result = null;
				}
				else
				{
					result = info;
				}
			}
			return result;
		}
		
		/// <summary>
		/// On failure the result is 0, which names no capability.
		/// </summary>
		public unsafe Capabilities GetDeviceCapabilities([In] int Index)
		{
			Capabilities result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = (Capabilities)0L;
			}
			else
			{
				long capabilities = 0L;
				this.last_error = NativeMethods.GetDeviceCapabilities(this.component_interface, Index, &capabilities);
				if (this.last_error != 0)
				{
					result = (Capabilities)0L;
				}
				else
				{
					result = (Capabilities)capabilities;
				}
			}
			return result;
		}
		
		/// <summary>
		/// The engine hands out a structure; the returned object owns it and gives it back on
		/// Dispose.
		/// </summary>
		public unsafe ExtendedDeviceCapabilities GetExtendedDeviceCapabilities([In] int Index)
		{
			ExtendedDeviceCapabilities result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = null;
			}
			else
			{
				int pstructptr = 0;
				this.last_error = NativeMethods.GetExtendedDeviceCapabilities(this.component_interface, Index, &pstructptr);
				if (this.last_error != 0)
				{
					result = null;
				}
				else
				{
					result = new ExtendedDeviceCapabilities(this, pstructptr);
				}
			}
			return result;
		}
		
		/// <summary>
		/// False both when the drive is not ready and when the call failed; GetLastError tells
		/// them apart.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsDeviceReady([In] int Index)
		{
			bool result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = false;
			}
			else
			{
				bool ready = false;
				this.last_error = NativeMethods.IsDeviceReady(this.component_interface, Index, &ready);
				if (this.last_error != 0)
				{
					result = false;
				}
				else
				{
					result = ready;
				}
			}
			return result;
		}
		
		/// <summary>
		/// The speed is in KB per second, as SetReadSpeed takes it.
		/// </summary>
		public unsafe int GetMaxReadSpeed([In] int Index)
		{
			int result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = 0;
			}
			else
			{
				int speed = 0;
				this.last_error = NativeMethods.GetMaxReadSpeed(this.component_interface, Index, &speed);
				if (this.last_error != 0)
				{
					result = 0;
				}
				else
				{
					result = speed;
				}
			}
			return result;
		}
		
		public unsafe int GetMaxBurnSpeed([In] int Index)
		{
			int result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = 0;
			}
			else
			{
				int speed = 0;
				this.last_error = NativeMethods.GetMaxBurnSpeed(this.component_interface, Index, &speed);
				if (this.last_error != 0)
				{
					result = 0;
				}
				else
				{
					result = speed;
				}
			}
			return result;
		}
		
		public unsafe Speed[] GetPossibleBurnSpeeds([In] int Index)
		{
			Speed[] result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = null;
			}
			else
			{
				int* speeds = stackalloc int[max_speeds];
				int count = 0;
				this.last_error = NativeMethods.GetPossibleBurnSpeeds(this.component_interface, Index, speeds, max_speeds, &count);
				if (this.last_error != 0)
				{
					result = null;
				}
				else
				{
					result = this.ToSpeeds(speeds, count);
				}
			}
			return result;
		}
		
		public unsafe Speed[] GetPossibleReadSpeeds([In] int Index)
		{
			Speed[] result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = null;
			}
			else
			{
				int* speeds = stackalloc int[max_speeds];
				int count = 0;
				this.last_error = NativeMethods.GetPossibleReadSpeeds(this.component_interface, Index, speeds, max_speeds, &count);
				if (this.last_error != 0)
				{
					result = null;
				}
				else
				{
					result = this.ToSpeeds(speeds, count);
				}
			}
			return result;
		}
		
		/// <summary>
		/// The engine lists speeds in KB per second; each is also given in X through the drive's
		/// own conversion.
		/// </summary>
		private unsafe Speed[] ToSpeeds(int* speeds, int count)
		{
			Speed[] array = new Speed[count];
			for (int num = 0; num < count; num++)
			{
				float speedInX = 0f;
				this.ConvertSpeedFromKBPerSec(speeds[num], &speedInX);
				array[num] = new Speed();
				array[num].SpeedInKBPerSec = speeds[num];
				array[num].SpeedInX = speedInX;
			}
			return array;
		}
		
		public unsafe MediumInfo GetMediumInfo([In] int Index)
		{
			MediumInfo result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = null;
			}
			else
			{
				MediumInfo info = new MediumInfo();
				this.last_error = NativeMethods.GetMediumInfo(this.component_interface, Index, info);
				if (this.last_error != 0)
				{
					result = null;
				}
				else
				{
					result = info;
				}
			}
			return result;
		}
		
		public unsafe SessionInfo GetSessionInfo([In] int Index, [In] int Session)
		{
			SessionInfo result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = null;
			}
			else
			{
				SessionInfo info = new SessionInfo();
				this.last_error = NativeMethods.GetSessionInfo(this.component_interface, Index, Session, info);
				if (this.last_error != 0)
				{
					result = null;
				}
				else
				{
					result = info;
				}
			}
			return result;
		}
		
		public unsafe TrackInfo GetTrackInfo([In] int Index, [In] int Track)
		{
			TrackInfo result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = null;
			}
			else
			{
				TrackInfo info = new TrackInfo();
				this.last_error = NativeMethods.GetTrackInfo(this.component_interface, Index, Track, info);
				if (this.last_error != 0)
				{
					result = null;
				}
				else
				{
					result = info;
				}
			}
			return result;
		}
		
		/// <summary>
		/// The returned session owns the engine's handle and gives it back on Dispose.
		/// </summary>
		public unsafe DiskSession OpenDiskSession([In] int Index, [In] int TrackNumber, [In] FileSystems fsType)
		{
			DiskSession result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = null;
			}
			else
			{
				void* hndl = null;
				this.last_error = NativeMethods.OpenDiskSession(this.component_interface, Index, TrackNumber, (int)fsType, &hndl);
				if (this.last_error != 0)
				{
					result = null;
				}
				else
				{
					result = new DiskSession(this, (IntPtr)hndl);
				}
			}
			return result;
		}
	}

	/// <summary>
	/// The sink the engine calls back. It holds the Burner only through a weak handle, so the
	/// engine keeps no Burner alive, and hands each callback on to the Burner's public Fire_
	/// method with the Burner as sender.
	/// </summary>
	internal struct NativeEventSink
	{
		private IntPtr burner_handle;
		
		internal static unsafe NativeEventSink* Create(Burner burner)
		{
			NativeEventSink* sink = (NativeEventSink*)Marshal.AllocHGlobal(sizeof(NativeEventSink));
			sink->burner_handle = GCHandle.ToIntPtr(GCHandle.Alloc(burner, GCHandleType.Weak));
			return sink;
		}
		
		internal static unsafe void Free(NativeEventSink* sink)
		{
			GCHandle.FromIntPtr(sink->burner_handle).Free();
			Marshal.FreeHGlobal((IntPtr)sink);
		}
		
		private Burner Target()
		{
			return (Burner)GCHandle.FromIntPtr(this.burner_handle).Target;
		}
		
		internal void ProcessEvent(float fPercent, float fDeviceBuffer, float fCache, double dBytesWritten, double dImageSize)
		{
			Burner burner = this.Target();
			burner.Fire_ProcessEvent(burner, new ProcessEventArgs(fPercent, fDeviceBuffer, fCache, dBytesWritten, dImageSize));
		}
		
		internal void BurnDoneEvent(string strError)
		{
			Burner burner = this.Target();
			burner.Fire_BurnDoneEvent(burner, new BurnDoneEventArgs(strError));
		}
		
		internal void StartVerifyEvent()
		{
			Burner burner = this.Target();
			burner.Fire_StartVerifyEvent(burner, EventArgs.Empty);
		}
		
		internal void VerifyDoneEvent(int nNumErrors)
		{
			Burner burner = this.Target();
			burner.Fire_VerifyDoneEvent(burner, new VerifyDoneEventArgs(nNumErrors));
		}
		
		internal void EraseDoneEvent(string strError)
		{
			Burner burner = this.Target();
			burner.Fire_EraseDoneEvent(burner, new EraseDoneEventArgs(strError));
		}
		
		internal void JobDoneEvent()
		{
			Burner burner = this.Target();
			burner.Fire_JobDoneEvent(burner, EventArgs.Empty);
		}
	}
}

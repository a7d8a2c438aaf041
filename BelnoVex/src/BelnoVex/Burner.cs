/*
 * Wraps a native disc-burning component in a managed class that owns a component handle and a set
 * of option objects. Most public members follow one pattern: check object_initialized, pass
 * component_interface to a NativeMethods call, store the returned code in last_error, and map zero
 * to success. Parameterless overloads forward to index-taking overloads using DeviceIndex.Current.
 * Results flow back as .NET events: public Fire_ methods forward to protected raise_ methods,
 * which invoke subscribers synchronously. Failures surface as false, null or 0 returns plus
 * GetLastError. DestroyComponent clears the initialized flag, and Dispose hands final cleanup to
 * ReleaseResources.
 */
namespace BelnoVex
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	public partial class Burner : IDisposable
	{
		/// <summary>
		/// The handler delegates share one shape: a sender plus an argument object, with a distinct
		/// argument type per event so each subscriber receives a typed payload.
		/// </summary>
		public delegate void AddFileEventHandler([In] object sender, [In] AddFileEventArgs e);
		
		public delegate void AudioDecodeDoneEventHandler([In] object sender, [In] AudioDecodeDoneEventArgs e);
		
		public delegate void AudioDecoderEventHandler([In] object sender, [In] AudioDecoderEventArgs e);
		
		public delegate void BurnDoneEventHandler([In] object sender, [In] BurnDoneEventArgs e);
		
		public delegate void BurnFileEventHandler([In] object sender, [In] BurnFileEventArgs e);
		
		public delegate void CreateDirEventHandler([In] object sender, [In] CreateDirEventArgs e);
		
		public delegate void DRMEventHandler([In] object sender, [In] DRMEventArgs e);
		
		public delegate void DRMLicenseEventHandler([In] object sender, [In] DRMLicenseEventArgs e);
		
		public delegate void EraseDoneEventHandler([In] object sender, [In] EraseDoneEventArgs e);
		
		/// <summary>
		/// FinalizeEvent, JobDoneEvent and StartVerifyEvent carry plain EventArgs, so their
		/// subscribers get no payload and learn only that the event fired.
		/// </summary>
		public delegate void FinalizeEventHandler([In] object sender, [In] EventArgs e);
		
		public delegate void InfoTextEventHandler([In] object sender, [In] InfoTextEventArgs e);
		
		public delegate void JobDoneEventHandler([In] object sender, [In] EventArgs e);
		
		public delegate void ProcessEventHandler([In] object sender, [In] ProcessEventArgs e);
		
		public delegate void RemoveFileEventHandler([In] object sender, [In] RemoveFileEventArgs e);
		
		public delegate void StartVerifyEventHandler([In] object sender, [In] EventArgs e);
		
		public delegate void TextEventHandler([In] object sender, [In] TextEventArgs e);
		
		public delegate void VerifyDoneEventHandler([In] object sender, [In] VerifyDoneEventArgs e);
		
		public delegate void VerifyErrorEventHandler([In] object sender, [In] VerifyErrorEventArgs e);
		
		public delegate void VerifyFileEventHandler([In] object sender, [In] VerifyFileEventArgs e);
		
		public delegate void VideoScanDoneEventHandler([In] object sender, [In] VideoScanDoneEventArgs e);
		
		public delegate void VideoScannerEventHandler([In] object sender, [In] VideoScannerEventArgs e);
		
		/// <summary>
		/// These are field-like events; the raise_ methods read them directly and invoke every
		/// subscribed handler in subscription order, on whatever thread called the matching Fire_
		/// method.
		/// </summary>
		public event Burner.TextEventHandler TextEvent;
		
		public event Burner.InfoTextEventHandler InfoTextEvent;
		
		public event Burner.ProcessEventHandler ProcessEvent;
		
		public event Burner.EraseDoneEventHandler EraseDoneEvent;
		
		public event Burner.FinalizeEventHandler FinalizeEvent;
		
		public event Burner.BurnDoneEventHandler BurnDoneEvent;
		
		public event Burner.JobDoneEventHandler JobDoneEvent;
		
		public event Burner.AddFileEventHandler AddFileEvent;
		
		public event Burner.CreateDirEventHandler CreateDirEvent;
		
		public event Burner.RemoveFileEventHandler RemoveFileEvent;
		
		public event Burner.AudioDecoderEventHandler AudioDecoderEvent;
		
		public event Burner.AudioDecodeDoneEventHandler AudioDecodeDoneEvent;
		
		public event Burner.VideoScannerEventHandler VideoScannerEvent;
		
		public event Burner.VideoScanDoneEventHandler VideoScanDoneEvent;
		
		public event Burner.StartVerifyEventHandler StartVerifyEvent;
		
		public event Burner.VerifyFileEventHandler VerifyFileEvent;
		
		public event Burner.VerifyErrorEventHandler VerifyErrorEvent;
		
		public event Burner.VerifyDoneEventHandler VerifyDoneEvent;
		
		public event Burner.DRMEventHandler DRMEvent;
		
		public event Burner.DRMLicenseEventHandler DRMLicenseEvent;
		
		public event Burner.BurnFileEventHandler BurnFileEvent;
		
		/// <summary>
		/// Gate checked at the top of almost every public member. While false, members skip native
		/// code, set SdkErrorNotAllowed and return false, null or 0. DestroyComponent clears it
		/// after a successful native teardown.
		/// </summary>
		private bool object_initialized;
		
		/// <summary>
		/// Native handle passed as the first argument of every NativeMethods call in this class. It
		/// is never dereferenced in managed code here, and it is only meaningful while
		/// object_initialized is true.
		/// </summary>
		private unsafe NativeComponent* component_interface;
		
		private unsafe NativeEventSink* event_interface;
		
		/// <summary>
		/// The option fields below are reference types, since the getters can return null. Each
		/// getter hands out the stored instance itself, so changes made through a returned object
		/// are seen by every later caller of that getter.
		/// </summary>
		private GeneralOptions options;
		
		private ISOExOptions isoex_options;
		
		private BootOptions boot_options;
		
		private UDFOptions udf_options;
		
		private DVDVideoOptions dvdv_options;
		
		private CompressEncryptOptions compenc_options;
		
		/// <summary>
		/// Cached copy of the last value that EnableImageDevice got the engine to accept. It is
		/// written only when the native call returns 0, so a failed call leaves the previous value
		/// in place.
		/// </summary>
		private bool imageDeviceEnabled;
		
		/// <summary>
		/// Raw result code from the most recent member that sets it. Zero means success. Some paths
		/// do not write it, such as GetMpegCount on success or the ImageDeviceEnabled getter, so an
		/// older code can remain visible after them.
		/// </summary>
		private int last_error;
		
		/// <summary>
		/// Casts the stored int straight to ErrorCode, so a native code with no matching enum
		/// member still comes back as that numeric value rather than failing.
		/// </summary>
		public ErrorCode GetLastError()
		{
			return (ErrorCode)this.last_error;
		}
		
		/// <summary>
		/// The ASPIInterface value is passed to native code as its underlying int.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetASPI([In] ASPIInterface AspiInterface)
		{
			bool result;
			if (!this.object_initialized)
			{
				// SdkErrorNotAllowed is also the wrapper's own "not initialized" result and is set
				// without touching native code. Every public member in this class follows the same
				// pattern.
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = false;
			}
			else
			{
				// The native return value becomes last_error directly, and only 0 yields true.
				// Every bool-returning member below that calls NativeMethods uses this same
				// mapping, so false always pairs with a meaningful code in GetLastError.
				this.last_error = NativeMethods.SetAspi(this.component_interface, (int)AspiInterface);
				if (this.last_error != 0)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool EnableImageDevice([In][MarshalAs(UnmanagedType.U1)] bool Enable)
		{
			bool result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = false;
			}
			else
			{
				this.last_error = NativeMethods.EnableImageDevice(this.component_interface, Enable);
				if (this.last_error != 0)
				{
					result = false;
				}
				else
				{
					// Cached only after success, so ImageDeviceEnabled reports what the engine
					// accepted. For example, calling with Enable=true when the native result is
					// nonzero leaves the cached flag at its old value while the method returns
					// false.
					this.imageDeviceEnabled = Enable;
					result = true;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Write-only: there is no getter, and because a setter cannot return a result, success or
		/// failure shows only through GetLastError.
		/// </summary>
		public unsafe bool WriteCDTextInUnicode
		{
			[param: In]
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (!this.object_initialized)
				{
					this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				}
				else
				{
					this.last_error = NativeMethods.SetWriteCDTextInUnicode(this.component_interface, value);
				}
			}
		}
		
		/// <summary>
		/// Same effect as SetReadSpeed on DeviceIndex.Current. The int-to-uint cast reinterprets
		/// negative values, so -1 reaches native code as 4294967295.
		/// </summary>
		public unsafe int ReadSpeed
		{
			[param: In]
			set
			{
				if (!this.object_initialized)
				{
					this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				}
				else
				{
					this.last_error = NativeMethods.SetReadSpeed(this.component_interface, (int)DeviceIndex.Current, (uint)value);
				}
			}
		}
		
		/// <summary>
		/// Mirrors SetBurnSpeed with DeviceIndex.Current, and the same int-to-uint reinterpretation
		/// applies to negative values.
		/// </summary>
		public unsafe int BurnSpeed
		{
			[param: In]
			set
			{
				if (!this.object_initialized)
				{
					this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				}
				else
				{
					this.last_error = NativeMethods.SetBurnSpeed(this.component_interface, (int)DeviceIndex.Current, (uint)value);
				}
			}
		}
		
		/// <summary>
		/// The getter returns the cached flag, not a value queried from the engine; the setter is
		/// EnableImageDevice without its result.
		/// </summary>
		public unsafe bool ImageDeviceEnabled
		{
			// On the initialized path this getter neither calls native code nor writes last_error,
			// so an earlier error code stays visible after reading it.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result;
				if (!this.object_initialized)
				{
					this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
					result = false;
				}
				else
				{
					result = this.imageDeviceEnabled;
				}
				return result;
			}
			[param: In]
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// The bool result of EnableImageDevice is dropped. Only GetLastError, or reading
				// the getter back, shows whether the assignment took effect.
				this.EnableImageDevice(value);
			}
		}
		
		/// <summary>
		/// Checks initialization here before delegating, so an uninitialized call returns null
		/// without reaching the index overload at all.
		/// </summary>
		public DeviceInformation GetDeviceInformation()
		{
			DeviceInformation result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = null;
			}
			else
			{
				result = this.GetDeviceInformation((int)DeviceIndex.Current);
			}
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool RescanDevices()
		{
			bool result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = false;
			}
			else
			{
				this.last_error = NativeMethods.RescanDevices(this.component_interface);
				if (this.last_error != 0)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}
		
		/// <summary>
		/// No initialization check in this overload. Both the result and any last_error update
		/// depend entirely on the index overload, as with the other one-line forwarders below.
		/// </summary>
		public Capabilities GetDeviceCapabilities()
		{
			return this.GetDeviceCapabilities((int)DeviceIndex.Current);
		}
		
		public ExtendedDeviceCapabilities GetExtendedDeviceCapabilities()
		{
			return this.GetExtendedDeviceCapabilities((int)DeviceIndex.Current);
		}
		
		/// <summary>
		/// Index selects a device explicitly, unlike the BurnSpeed property, which always targets
		/// DeviceIndex.Current. Negative Speed values are reinterpreted by the uint cast.
		/// </summary>
		public unsafe void SetBurnSpeed([In] int Index, int Speed)
		{
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
			}
			else
			{
				this.last_error = NativeMethods.SetBurnSpeed(this.component_interface, Index, (uint)Speed);
			}
		}
		
		public unsafe void SetReadSpeed([In] int Index, int Speed)
		{
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
			}
			else
			{
				this.last_error = NativeMethods.SetReadSpeed(this.component_interface, Index, (uint)Speed);
			}
		}
		
		/// <summary>
		/// The returned value comes from GetMaxReadSpeed(-1). When not initialized it returns 0,
		/// which callers cannot tell apart from a real zero speed without GetLastError.
		/// </summary>
		public int GetMaxReadSpeed()
		{
			int result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = 0;
			}
			else
			{
				result = this.GetMaxReadSpeed((int)DeviceIndex.Current);
			}
			return result;
		}
		
		/// <summary>
		/// Delegates to GetMaxBurnSpeed(-1) with no initialization check of its own; that overload
		/// handles the check.
		/// </summary>
		public int GetMaxBurnSpeed()
		{
			return this.GetMaxBurnSpeed((int)DeviceIndex.Current);
		}
		
		/// <summary>
		/// Native code writes the converted value through pfConvertedSpeed, so the caller must
		/// supply a writable float location. On the not-initialized branch nothing is written, and
		/// the pointee keeps whatever it held before.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool ConvertSpeedFromKBPerSec([In] int SpeedInKBPerSec, [In] float* pfConvertedSpeed)
		{
			bool result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = false;
			}
			else
			{
				this.last_error = NativeMethods.ConvertSpeedFromKBPerSec(this.component_interface, SpeedInKBPerSec, pfConvertedSpeed);
				if (this.last_error != 0)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool EjectDevice([In] int Index)
		{
			bool result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = false;
			}
			else
			{
				// One native entry point serves both operations. The third argument true selects
				// ejecting, while CloseDevice passes false on the same index.
				this.last_error = NativeMethods.EjectDevice(this.component_interface, Index, true);
				if (this.last_error != 0)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public bool EjectDevice()
		{
			return this.EjectDevice((int)DeviceIndex.Current);
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool CloseDevice([In] int Index)
		{
			bool result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = false;
			}
			else
			{
				// Passing false is the only difference from EjectDevice(Index); the error handling
				// and return mapping are identical.
				this.last_error = NativeMethods.EjectDevice(this.component_interface, Index, false);
				if (this.last_error != 0)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public bool CloseDevice()
		{
			return this.CloseDevice((int)DeviceIndex.Current);
		}
		
		/// <summary>
		/// Forwards with DeviceIndex.Current, leaving the initialization check to the two-argument
		/// overload.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool LockMedium([In] [MarshalAs(UnmanagedType.U1)] bool Lock)
		{
			return this.LockMedium((int)DeviceIndex.Current, Lock);
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool LockMedium([In] int Index, [In] [MarshalAs(UnmanagedType.U1)] bool Lock)
		{
			bool result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = false;
			}
			else
			{
				this.last_error = NativeMethods.LockMedium(this.component_interface, Index, Lock);
				if (this.last_error != 0)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Unlike GetDeviceCapabilities, this overload checks initialization itself. A false return
		/// can therefore mean not initialized or whatever the index overload reports, and
		/// GetLastError tells them apart.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsDeviceReady()
		{
			bool result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = false;
			}
			else
			{
				result = this.IsDeviceReady((int)DeviceIndex.Current);
			}
			return result;
		}
		
		/// <summary>
		/// No device index is passed here, unlike most device operations in this class. Fast and
		/// Eject are forwarded unchanged.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Erase([In] [MarshalAs(UnmanagedType.U1)] bool Fast, [In] [MarshalAs(UnmanagedType.U1)] bool Eject)
		{
			bool result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = false;
			}
			else
			{
				this.last_error = NativeMethods.Erase(this.component_interface, Fast, Eject);
				if (this.last_error != 0)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool CloseSession([In] int Index)
		{
			bool result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = false;
			}
			else
			{
				this.last_error = NativeMethods.CloseSession(this.component_interface, Index);
				if (this.last_error != 0)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public bool CloseSession()
		{
			return this.CloseSession((int)DeviceIndex.Current);
		}
		
		/// <summary>
		/// Adds an initialization check and always uses DeviceIndex.Current. Which session numbers
		/// are valid is decided by the index overload.
		/// </summary>
		public SessionInfo GetSessionInfo([In] int Session)
		{
			SessionInfo result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = null;
			}
			else
			{
				result = this.GetSessionInfo((int)DeviceIndex.Current, Session);
			}
			return result;
		}
		
		public TrackInfo GetTrackInfo([In] int Track)
		{
			TrackInfo result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = null;
			}
			else
			{
				result = this.GetTrackInfo((int)DeviceIndex.Current, Track);
			}
			return result;
		}
		
		public MediumInfo GetMediumInfo()
		{
			return this.GetMediumInfo((int)DeviceIndex.Current);
		}
		
		/// <summary>
		/// Allocates a native buffer of buff_length bytes, lets native code fill it, copies it into
		/// a new managed array, and frees the buffer on both the success and failure paths.
		/// </summary>
		public unsafe byte[] ReadSectors([In] int nIndex, [In] int nLba, [In] int nCount, [In] ImageFormat Format, [In] int buff_length)
		{
			byte[] result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = null;
			}
			else
			{
				byte* ptr = (byte*)NativeMethods.Allocate((uint)buff_length);
				// Format is narrowed to sbyte for the native call, so only enum values that fit in
				// a signed byte pass through unchanged.
				this.last_error = NativeMethods.ReadSectors(this.component_interface, nIndex, nLba, nCount, (sbyte)Format, ptr, buff_length);
				if (this.last_error != 0)
				{
					result = null;
				}
				else
				{
					// The array length is always buff_length, independent of nCount. For example,
					// nCount=2 with buff_length=4096 yields a 4096-byte array, however many of
					// those bytes the native call filled.
					result = new byte[buff_length];
					for (int num = 0; num < buff_length; num++)
					{
						result[num] = ptr[num];
					}
				}
				// Freed only after the copy, so the returned array never refers to native memory.
				// ptr must not be used past this point.
				NativeMethods.Free(ptr);
			}
			return result;
		}
		
		public Speed[] GetPossibleBurnSpeeds()
		{
			return this.GetPossibleBurnSpeeds((int)DeviceIndex.Current);
		}
		
		public Speed[] GetPossibleReadSpeeds()
		{
			return this.GetPossibleReadSpeeds((int)DeviceIndex.Current);
		}
		
		public ExtendedDeviceInformation GetDeviceInformationEx()
		{
			return this.GetDeviceInformationEx((int)DeviceIndex.Current);
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetRegionalCode([In] int Index, [In] int RPC)
		{
			bool result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = false;
			}
			else
			{
				this.last_error = NativeMethods.SetRegionalCode(this.component_interface, Index, RPC);
				if (this.last_error != 0)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public bool SetRegionalCode([In] int RPC)
		{
			return this.SetRegionalCode((int)DeviceIndex.Current, RPC);
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool EnableMCNDisabling([In] [MarshalAs(UnmanagedType.U1)] bool Enable)
		{
			bool result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = false;
			}
			else
			{
				this.last_error = NativeMethods.EnableMCNDisabling(this.component_interface, Enable);
				if (this.last_error != 0)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}
		
		/// <summary>
		/// SessionToContinue is passed through unchanged; the one-argument overload supplies 0.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool CreateProject([In] ProjectType Type, [In] int SessionToContinue)
		{
			bool result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = false;
			}
			else
			{
				this.last_error = NativeMethods.CreateProject(this.component_interface, (int)Type, SessionToContinue);
				if (this.last_error != 0)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public bool CreateProject([In] ProjectType Type)
		{
			// 0 is the SessionToContinue value used when the caller names none.
			return this.CreateProject(Type, 0);
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool DeleteProject()
		{
			bool result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = false;
			}
			else
			{
				this.last_error = NativeMethods.DeleteProject(this.component_interface);
				if (this.last_error != 0)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool ClearAll()
		{
			bool result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = false;
			}
			else
			{
				this.last_error = NativeMethods.ClearAll(this.component_interface);
				if (this.last_error != 0)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool PlayAudioTrack([In] int nTrackNumber)
		{
			bool result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = false;
			}
			else
			{
				// The track number is narrowed to short, so values outside its range wrap. For
				// example, 70000 becomes 4464.
				this.last_error = NativeMethods.PlayAudioTrack(this.component_interface, (short)nTrackNumber);
				if (this.last_error != 0)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool AudioFileStop()
		{
			bool result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = false;
			}
			else
			{
				this.last_error = NativeMethods.AudioFileStop(this.component_interface);
				if (this.last_error != 0)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool StopMpegAction()
		{
			bool result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = false;
			}
			else
			{
				this.last_error = NativeMethods.StopMpegAction(this.component_interface);
				if (this.last_error != 0)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool EraseMpegByIndex([In] int Index)
		{
			bool result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = false;
			}
			else
			{
				this.last_error = NativeMethods.EraseMpegByIndex(this.component_interface, Index);
				if (this.last_error != 0)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Constant, independent of initialization and device, and it never writes last_error.
		/// </summary>
		public int FirstTrackIndex
		{
			get
			{
				return 0;
			}
		}
		
		/// <summary>
		/// Also a constant with no initialization check.
		/// </summary>
		public int FirstSegmentIndex
		{
			get
			{
				return 1000;
			}
		}
		
		/// <summary>
		/// Returns the native value directly instead of treating it as an error code. The
		/// not-initialized branch returns 0, the same as a real count of zero, so only GetLastError
		/// distinguishes them.
		/// </summary>
		public unsafe int GetMpegCount()
		{
			int result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = 0;
			}
			else
			{
				// last_error is not updated on this path and keeps whatever the previous call
				// left.
				result = NativeMethods.GetMpegCount(this.component_interface);
			}
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool StopLicenseAcquisition()
		{
			bool result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = false;
			}
			else
			{
				this.last_error = NativeMethods.StopLicenseAcquisition(this.component_interface);
				if (this.last_error != 0)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Supplies FileSystems.Unknown as the file system, leaving that choice to the
		/// three-argument overload.
		/// </summary>
		public DiskSession OpenDiskSession([In] int TrackNumber)
		{
			return this.OpenDiskSession((int)DeviceIndex.Current, TrackNumber, FileSystems.Unknown);
		}
		
		public DiskSession OpenDiskSession([In] int TrackNumber, [In] FileSystems fsType)
		{
			return this.OpenDiskSession((int)DeviceIndex.Current, TrackNumber, fsType);
		}
		
		/// <summary>
		/// Gated like the methods: returns null and sets SdkErrorNotAllowed when not initialized.
		/// The other option getters below behave the same way.
		/// </summary>
		public GeneralOptions Options
		{
			get
			{
				GeneralOptions result;
				if (!this.object_initialized)
				{
					this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
					result = null;
				}
				else
				{
					result = this.options;
				}
				return result;
			}
		}
		
		public ISOExOptions ISOExOptions
		{
			get
			{
				ISOExOptions result;
				if (!this.object_initialized)
				{
					this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
					result = null;
				}
				else
				{
					result = this.isoex_options;
				}
				return result;
			}
		}
		
		public BootOptions BootOptions
		{
			get
			{
				BootOptions result;
				if (!this.object_initialized)
				{
					this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
					result = null;
				}
				else
				{
					result = this.boot_options;
				}
				return result;
			}
		}
		
		public UDFOptions UDFOptions
		{
			get
			{
				UDFOptions result;
				if (!this.object_initialized)
				{
					this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
					result = null;
				}
				else
				{
					result = this.udf_options;
				}
				return result;
			}
		}
		
		public DVDVideoOptions DVDVideoOptions
		{
			get
			{
				DVDVideoOptions result;
				if (!this.object_initialized)
				{
					this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
					result = null;
				}
				else
				{
					result = this.dvdv_options;
				}
				return result;
			}
		}
		
		public CompressEncryptOptions CompressEncryptOptions
		{
			get
			{
				CompressEncryptOptions result;
				if (!this.object_initialized)
				{
					this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
					result = null;
				}
				else
				{
					result = this.compenc_options;
				}
				return result;
			}
		}
		
		/// <summary>
		/// Write-only like WriteCDTextInUnicode; whether the native call accepted the value shows
		/// only through GetLastError.
		/// </summary>
		public unsafe bool Verify
		{
			[param: In]
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (!this.object_initialized)
				{
					this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				}
				else
				{
					this.last_error = NativeMethods.SetVerify(this.component_interface, value);
				}
			}
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Prepare()
		{
			bool result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = false;
			}
			else
			{
				this.last_error = NativeMethods.Prepare(this.component_interface);
				if (this.last_error != 0)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Burn()
		{
			bool result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = false;
			}
			else
			{
				this.last_error = NativeMethods.Burn(this.component_interface);
				if (this.last_error != 0)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Abort()
		{
			bool result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = false;
			}
			else
			{
				this.last_error = NativeMethods.Abort(this.component_interface);
				if (this.last_error != 0)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}
		
		/// <summary>
		/// These are public so code outside the class can raise events. Each Fire_ method forwards
		/// its arguments unchanged to the matching raise_ method, and any exception thrown by a
		/// handler propagates back to the Fire_ caller.
		/// </summary>
		public void Fire_TextEvent([In] object sender, [In] TextEventArgs e)
		{
			this.raise_TextEvent(sender, e);
		}
		
		public void Fire_InfoTextEvent([In] object sender, [In] InfoTextEventArgs e)
		{
			this.raise_InfoTextEvent(sender, e);
		}
		
		public void Fire_ProcessEvent([In] object sender, [In] ProcessEventArgs e)
		{
			this.raise_ProcessEvent(sender, e);
		}
		
		public void Fire_EraseDoneEvent([In] object sender, [In] EraseDoneEventArgs e)
		{
			this.raise_EraseDoneEvent(sender, e);
		}
		
		public void Fire_FinalizeEvent([In] object sender, [In] EventArgs e)
		{
			this.raise_FinalizeEvent(sender, e);
		}
		
		public void Fire_BurnDoneEvent([In] object sender, [In] BurnDoneEventArgs e)
		{
			this.raise_BurnDoneEvent(sender, e);
		}
		
		public void Fire_JobDoneEvent([In] object sender, [In] EventArgs e)
		{
			this.raise_JobDoneEvent(sender, e);
		}
		
		public void Fire_AddFileEvent([In] object sender, [In] AddFileEventArgs e)
		{
			this.raise_AddFileEvent(sender, e);
		}
		
		public void Fire_CreateDirEvent([In] object sender, [In] CreateDirEventArgs e)
		{
			this.raise_CreateDirEvent(sender, e);
		}
		
		public void Fire_RemoveFileEvent([In] object sender, [In] RemoveFileEventArgs e)
		{
			this.raise_RemoveFileEvent(sender, e);
		}
		
		public void Fire_AudioDecoderEvent([In] object sender, [In] AudioDecoderEventArgs e)
		{
			this.raise_AudioDecoderEvent(sender, e);
		}
		
		public void Fire_AudioDecodeDoneEvent([In] object sender, [In] AudioDecodeDoneEventArgs e)
		{
			this.raise_AudioDecodeDoneEvent(sender, e);
		}
		
		public void Fire_VideoScannerEvent([In] object sender, [In] VideoScannerEventArgs e)
		{
			this.raise_VideoScannerEvent(sender, e);
		}
		
		public void Fire_VideoScanDoneEvent([In] object sender, [In] VideoScanDoneEventArgs e)
		{
			this.raise_VideoScanDoneEvent(sender, e);
		}
		
		public void Fire_StartVerifyEvent([In] object sender, [In] EventArgs e)
		{
			this.raise_StartVerifyEvent(sender, e);
		}
		
		public void Fire_VerifyFileEvent([In] object sender, [In] VerifyFileEventArgs e)
		{
			this.raise_VerifyFileEvent(sender, e);
		}
		
		public void Fire_VerifyErrorEvent([In] object sender, [In] VerifyErrorEventArgs e)
		{
			this.raise_VerifyErrorEvent(sender, e);
		}
		
		public void Fire_VerifyDoneEvent([In] object sender, [In] VerifyDoneEventArgs e)
		{
			this.raise_VerifyDoneEvent(sender, e);
		}
		
		public void Fire_DRMEvent([In] object sender, [In] DRMEventArgs e)
		{
			this.raise_DRMEvent(sender, e);
		}
		
		public void Fire_DRMLicenseEvent([In] object sender, [In] DRMLicenseEventArgs e)
		{
			this.raise_DRMLicenseEvent(sender, e);
		}
		
		public void Fire_BurnFileEvent([In] object sender, [In] BurnFileEventArgs e)
		{
			this.raise_BurnFileEvent(sender, e);
		}
		
		/// <summary>
		/// The raise_ methods do nothing when no handler is subscribed. Otherwise they invoke every
		/// handler synchronously before returning.
		/// </summary>
		[SpecialName]
		protected void raise_TextEvent(object sender, TextEventArgs e)
		{
			if (this.TextEvent != null)
			{
				this.TextEvent(sender, e);
			}
		}
		
		/// <summary>
		/// Gives other types in the assembly the raw native handle so they can make their own
		/// NativeMethods calls on the same component. It performs no initialization check.
		/// </summary>
		internal unsafe NativeComponent* pk_get_component_interface()
		{
			return this.component_interface;
		}
		
		[SpecialName]
		protected void raise_CreateDirEvent(object sender, CreateDirEventArgs e)
		{
			if (this.CreateDirEvent != null)
			{
				this.CreateDirEvent(sender, e);
			}
		}
		
		[SpecialName]
		protected void raise_AudioDecoderEvent(object sender, AudioDecoderEventArgs e)
		{
			if (this.AudioDecoderEvent != null)
			{
				this.AudioDecoderEvent(sender, e);
			}
		}
		
		[SpecialName]
		protected void raise_VerifyFileEvent(object sender, VerifyFileEventArgs e)
		{
			if (this.VerifyFileEvent != null)
			{
				this.VerifyFileEvent(sender, e);
			}
		}
		
		[SpecialName]
		protected void raise_RemoveFileEvent(object sender, RemoveFileEventArgs e)
		{
			if (this.RemoveFileEvent != null)
			{
				this.RemoveFileEvent(sender, e);
			}
		}
		
		[SpecialName]
		protected void raise_FinalizeEvent(object sender, EventArgs e)
		{
			if (this.FinalizeEvent != null)
			{
				this.FinalizeEvent(sender, e);
			}
		}
		
		[SpecialName]
		protected void raise_AudioDecodeDoneEvent(object sender, AudioDecodeDoneEventArgs e)
		{
			if (this.AudioDecodeDoneEvent != null)
			{
				this.AudioDecodeDoneEvent(sender, e);
			}
		}
		
		[SpecialName]
		protected void raise_VideoScannerEvent(object sender, VideoScannerEventArgs e)
		{
			if (this.VideoScannerEvent != null)
			{
				this.VideoScannerEvent(sender, e);
			}
		}
		
		[SpecialName]
		protected void raise_VideoScanDoneEvent(object sender, VideoScanDoneEventArgs e)
		{
			if (this.VideoScanDoneEvent != null)
			{
				this.VideoScanDoneEvent(sender, e);
			}
		}
		
		[SpecialName]
		protected void raise_StartVerifyEvent(object sender, EventArgs e)
		{
			if (this.StartVerifyEvent != null)
			{
				this.StartVerifyEvent(sender, e);
			}
		}
		
		[SpecialName]
		protected void raise_ProcessEvent(object sender, ProcessEventArgs e)
		{
			if (this.ProcessEvent != null)
			{
				this.ProcessEvent(sender, e);
			}
		}
		
		/// <summary>
		/// Lets other types in the assembly record a result code, so GetLastError on this object
		/// reports their failures too.
		/// </summary>
		internal void pk_set_last_error(int lastError)
		{
			this.last_error = lastError;
		}
		
		[SpecialName]
		protected void raise_InfoTextEvent(object sender, InfoTextEventArgs e)
		{
			if (this.InfoTextEvent != null)
			{
				this.InfoTextEvent(sender, e);
			}
		}
		
		[SpecialName]
		protected void raise_AddFileEvent(object sender, AddFileEventArgs e)
		{
			if (this.AddFileEvent != null)
			{
				this.AddFileEvent(sender, e);
			}
		}
		
		[SpecialName]
		protected void raise_DRMLicenseEvent(object sender, DRMLicenseEventArgs e)
		{
			if (this.DRMLicenseEvent != null)
			{
				this.DRMLicenseEvent(sender, e);
			}
		}
		
		[SpecialName]
		protected void raise_BurnFileEvent(object sender, BurnFileEventArgs e)
		{
			if (this.BurnFileEvent != null)
			{
				this.BurnFileEvent(sender, e);
			}
		}
		
		[SpecialName]
		protected void raise_BurnDoneEvent(object sender, BurnDoneEventArgs e)
		{
			if (this.BurnDoneEvent != null)
			{
				this.BurnDoneEvent(sender, e);
			}
		}
		
		[SpecialName]
		protected void raise_JobDoneEvent(object sender, EventArgs e)
		{
			if (this.JobDoneEvent != null)
			{
				this.JobDoneEvent(sender, e);
			}
		}
		
		[SpecialName]
		protected void raise_EraseDoneEvent(object sender, EraseDoneEventArgs e)
		{
			if (this.EraseDoneEvent != null)
			{
				this.EraseDoneEvent(sender, e);
			}
		}
		
		[SpecialName]
		protected void raise_VerifyErrorEvent(object sender, VerifyErrorEventArgs e)
		{
			if (this.VerifyErrorEvent != null)
			{
				this.VerifyErrorEvent(sender, e);
			}
		}
		
		[SpecialName]
		protected void raise_VerifyDoneEvent(object sender, VerifyDoneEventArgs e)
		{
			if (this.VerifyDoneEvent != null)
			{
				this.VerifyDoneEvent(sender, e);
			}
		}
		
		[SpecialName]
		protected void raise_DRMEvent(object sender, DRMEventArgs e)
		{
			if (this.DRMEvent != null)
			{
				this.DRMEvent(sender, e);
			}
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		private unsafe bool DestroyComponent()
		{
			bool result;
			if (!this.object_initialized)
			{
				this.last_error = (int)ErrorCode.SdkErrorNotAllowed;
				result = false;
			}
			else
			{
				this.last_error = NativeMethods.DestroyComponent(this.component_interface);
				// A nonzero code leaves object_initialized true, so the object stays usable and
				// destruction can be attempted again.
				if (this.last_error != 0)
				{
					result = false;
				}
				else
				{
					// After this point every public member takes its not-initialized branch and
					// sets last_error to SdkErrorNotAllowed.
					this.object_initialized = false;
					result = true;
				}
			}
			return result;
		}
		
		/// <summary>
		/// SuppressFinalize runs before ReleaseResources, so the runtime will not finalize this
		/// object even if ReleaseResources throws. Dispose does no initialization check of its own.
		/// </summary>
		public void Dispose()
		{
			GC.SuppressFinalize(this);
			this.ReleaseResources();
		}
	}
}

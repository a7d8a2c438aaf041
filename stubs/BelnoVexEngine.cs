//****************************************************************************/
// STAND-IN for the native CD/DVD burning engine and its recorder, which can't be
// had here. It is compiled into BelnoVex.dll, where the wrapper calls it as code
// of its own assembly. It drives no hardware: its one drive is an image recorder
// at index 0 whose facts are fixed values, and its medium is a list of recorded
// sessions kept in memory. It fills the wrapper's info objects directly and raises
// the engine's events through the wrapper's NativeEventSink before a call returns.
// Only the calls the wrapper makes are here.
//****************************************************************************/
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BelnoVex;

// Native types the wrapper only holds pointers to.
internal struct NativeOwner
{
}

internal struct NativeItem
{
}

internal struct NativeError
{
}

internal struct NativeData
{
}

namespace BelnoVex
{
	internal struct NativeComponent
	{
	}

	/// <summary>
	/// The state behind one component: the image recorder and the medium in it.
	/// </summary>
	internal sealed unsafe class Engine
	{
		internal const int NoProject = -1;
		internal const int SpeedX1 = 176;
		internal const int Capacity = 359844;
		internal const int TrackSize = 1024;
		internal static readonly int[] BurnSpeeds = { 4 * SpeedX1, 8 * SpeedX1, 16 * SpeedX1, 24 * SpeedX1, 48 * SpeedX1 };
		internal static readonly int[] ReadSpeeds = { 8 * SpeedX1, 24 * SpeedX1, 40 * SpeedX1, 52 * SpeedX1 };
		internal const Capabilities DriveCapabilities = Capabilities.ReadCdR | Capabilities.ReadCdRw | Capabilities.ReadDvd
			| Capabilities.WriteCdR | Capabilities.WriteCdRw | Capabilities.WriteTest | Capabilities.UnderrunProtection
			| Capabilities.Multisession;

		internal NativeEventSink* sink;
		internal bool imageDevice;
		internal bool trayOpen;
		internal bool locked;
		internal bool verify;
		internal int region;
		internal int project = NoProject;
		// One track a session, in the order they were burned.
		internal List<TrackInfo> tracks = new List<TrackInfo>();
		internal HashSet<long> handles = new HashSet<long>();
		internal long lastHandle;

		/// <summary>
		/// The drive's status: 0 for the image recorder (index 0, or -1 for the current drive)
		/// once it is enabled; there is no other drive.
		/// </summary>
		internal int Drive(int index)
		{
			if (this.imageDevice && (index == 0 || index == (int)DeviceIndex.Current))
			{
				return 0;
			}
			return (int)ErrorCode.SdkErrorInvalidIndex;
		}

		internal int RecordedEnd()
		{
			return this.tracks.Count == 0 ? 0 : this.tracks[this.tracks.Count - 1].StartLBA + TrackSize;
		}

		internal long NewHandle()
		{
			lock (NativeMethods.engines)
			{
				this.handles.Add(++this.lastHandle);
				return this.lastHandle;
			}
		}
	}

	internal static unsafe class NativeMethods
	{
		internal static readonly Dictionary<IntPtr, Engine> engines = new Dictionary<IntPtr, Engine>();

		internal static Engine Find(NativeComponent* c)
		{
			lock (engines)
			{
				Engine engine;
				engines.TryGetValue((IntPtr)c, out engine);
				return engine;
			}
		}

		internal static NativeComponent* CreateComponent(NativeEventSink* sink)
		{
			IntPtr c = Marshal.AllocHGlobal(sizeof(NativeComponent));
			Engine engine = new Engine();
			engine.sink = sink;
			lock (engines)
			{
				engines.Add(c, engine);
			}
			return (NativeComponent*)c;
		}

		internal static int DestroyComponent(NativeComponent* c)
		{
			lock (engines)
			{
				engines.Remove((IntPtr)c);
			}
			Marshal.FreeHGlobal((IntPtr)c);
			return 0;
		}

		internal static void* Allocate(uint size)
		{
			byte* block = (byte*)Marshal.AllocHGlobal((int)size);
			for (uint i = 0; i < size; i++)
			{
				block[i] = 0;
			}
			return block;
		}

		internal static void Free(void* block)
		{
			Marshal.FreeHGlobal((IntPtr)block);
		}

		internal static int EnableImageDevice(NativeComponent* c, bool enable)
		{
			Find(c).imageDevice = enable;
			return 0;
		}

		internal static int GetDeviceInformation(NativeComponent* c, int index, DeviceInformation info)
		{
			int status = Find(c).Drive(index);
			if (status == 0)
			{
				info.VendorID = "BELNOVEX";
				info.ProductID = "IMAGE RECORDER";
				info.ProductRevision = "1.00";
			}
			return status;
		}

		internal static int GetDeviceInformationEx(NativeComponent* c, int index, ExtendedDeviceInformation info)
		{
			Engine engine = Find(c);
			int status = engine.Drive(index);
			if (status == 0)
			{
				info.Name = "BELNOVEX IMAGE RECORDER";
				info.Revision = "1.00";
				info.RegionCode = engine.region;
				info.RegionCodeChangesLeft = 5;
				info.LoaderType = "Tray";
				info.ConnectionInterface = "Image";
				info.PhysicalInterface = "Image";
				info.NumberOfVolumeLevels = 0;
				info.BufferSize = 2048;
				info.SerialNumber = "0000000001";
				info.ReadRetryCount = 0;
			}
			return status;
		}

		internal static int GetDeviceCapabilities(NativeComponent* c, int index, long* capabilities)
		{
			int status = Find(c).Drive(index);
			if (status == 0)
			{
				*capabilities = (long)Engine.DriveCapabilities;
			}
			return status;
		}

		internal static int GetExtendedDeviceCapabilities(NativeComponent* c, int index, int* pstructptr)
		{
			Engine engine = Find(c);
			int status = engine.Drive(index);
			if (status == 0)
			{
				*pstructptr = (int)engine.NewHandle();
			}
			return status;
		}

		internal static int IsDeviceReady(NativeComponent* c, int index, bool* ready)
		{
			Engine engine = Find(c);
			int status = engine.Drive(index);
			if (status == 0)
			{
				*ready = !engine.trayOpen;
			}
			return status;
		}

		internal static int GetMaxReadSpeed(NativeComponent* c, int index, int* speed)
		{
			return GetLast(c, index, Engine.ReadSpeeds, speed);
		}

		internal static int GetMaxBurnSpeed(NativeComponent* c, int index, int* speed)
		{
			return GetLast(c, index, Engine.BurnSpeeds, speed);
		}

		static int GetLast(NativeComponent* c, int index, int[] speeds, int* speed)
		{
			int status = Find(c).Drive(index);
			if (status == 0)
			{
				*speed = speeds[speeds.Length - 1];
			}
			return status;
		}

		internal static int GetPossibleBurnSpeeds(NativeComponent* c, int index, int* speeds, int max, int* count)
		{
			return CopySpeeds(c, index, Engine.BurnSpeeds, speeds, max, count);
		}

		internal static int GetPossibleReadSpeeds(NativeComponent* c, int index, int* speeds, int max, int* count)
		{
			return CopySpeeds(c, index, Engine.ReadSpeeds, speeds, max, count);
		}

		static int CopySpeeds(NativeComponent* c, int index, int[] from, int* speeds, int max, int* count)
		{
			int status = Find(c).Drive(index);
			if (status == 0)
			{
				*count = Math.Min(from.Length, max);
				for (int i = 0; i < *count; i++)
				{
					speeds[i] = from[i];
				}
			}
			return status;
		}

		internal static int ConvertSpeedFromKBPerSec(NativeComponent* c, int speedInKBPerSec, float* speedInX)
		{
			int status = Find(c).Drive((int)DeviceIndex.Current);
			if (status == 0)
			{
				*speedInX = (float)speedInKBPerSec / Engine.SpeedX1;
			}
			return status;
		}

		internal static int SetReadSpeed(NativeComponent* c, int index, uint speed)
		{
			return Find(c).Drive(index);
		}

		internal static int SetBurnSpeed(NativeComponent* c, int index, uint speed)
		{
			return Find(c).Drive(index);
		}

		internal static int EjectDevice(NativeComponent* c, int index, bool eject)
		{
			Engine engine = Find(c);
			int status = engine.Drive(index);
			if (status == 0 && eject && engine.locked)
			{
				status = (int)ErrorCode.SdkErrorNotAllowed;
			}
			if (status == 0)
			{
				engine.trayOpen = eject;
			}
			return status;
		}

		internal static int LockMedium(NativeComponent* c, int index, bool lockMedium)
		{
			Engine engine = Find(c);
			int status = engine.Drive(index);
			if (status == 0)
			{
				engine.locked = lockMedium;
			}
			return status;
		}

		internal static int SetRegionalCode(NativeComponent* c, int index, int rpc)
		{
			Engine engine = Find(c);
			int status = engine.Drive(index);
			if (status == 0)
			{
				engine.region = rpc;
			}
			return status;
		}

		internal static int CreateProject(NativeComponent* c, int type, int sessionToContinue)
		{
			Find(c).project = type;
			return 0;
		}

		internal static int DeleteProject(NativeComponent* c)
		{
			Find(c).project = Engine.NoProject;
			return 0;
		}

		internal static int SetVerify(NativeComponent* c, bool verify)
		{
			Find(c).verify = verify;
			return 0;
		}

		internal static int Prepare(NativeComponent* c)
		{
			Engine engine = Find(c);
			int status = engine.Drive((int)DeviceIndex.Current);
			if (status == 0 && engine.project == Engine.NoProject)
			{
				status = (int)ErrorCode.SdkErrorBadRequest;
			}
			return status;
		}

		/// <summary>
		/// Records the project as one new session holding one track, then reports the job
		/// through the sink.
		/// </summary>
		internal static int Burn(NativeComponent* c)
		{
			Engine engine = Find(c);
			int status = Prepare(c);
			if (status != 0)
			{
				return status;
			}
			bool audio = engine.project == (int)ProjectType.Audio;
			TrackInfo track = new TrackInfo();
			track.TrackNumber = engine.tracks.Count + 1;
			track.SessionNumber = engine.tracks.Count + 1;
			track.StartLBA = engine.RecordedEnd();
			track.Size = Engine.TrackSize;
			track.Format = audio ? TrackFormat.Audio : TrackFormat.DataMode1;
			track.FileSystem = audio ? FileSystems.Unknown : FileSystems.Iso9660 | FileSystems.Joliet;
			engine.tracks.Add(track);
			double size = Engine.TrackSize * 2048.0;
			engine.sink->ProcessEvent(100f, 0f, 0f, size, size);
			engine.sink->BurnDoneEvent("");
			if (engine.verify)
			{
				engine.sink->StartVerifyEvent();
				engine.sink->VerifyDoneEvent(0);
			}
			engine.sink->JobDoneEvent();
			return 0;
		}

		internal static int Erase(NativeComponent* c, bool fast, bool eject)
		{
			Engine engine = Find(c);
			int status = engine.Drive((int)DeviceIndex.Current);
			if (status != 0)
			{
				return status;
			}
			engine.tracks.Clear();
			engine.sink->EraseDoneEvent("");
			engine.sink->JobDoneEvent();
			if (eject)
			{
				EjectDevice(c, (int)DeviceIndex.Current, true);
			}
			return 0;
		}

		internal static int GetMediumInfo(NativeComponent* c, int index, MediumInfo info)
		{
			Engine engine = Find(c);
			int status = engine.Drive(index);
			if (status == 0)
			{
				int count = engine.tracks.Count;
				info.FirstSession = 1;
				info.LastSession = count;
				info.FirstTrack = 1;
				info.LastTrack = count;
				info.Size = Engine.Capacity * 2048.0;
				info.UsedSize = engine.RecordedEnd() * 2048.0;
				info.FreeSize = info.Size - info.UsedSize;
				info.Status = count == 0 ? MediumStatus.EmptyDisk : MediumStatus.IncompleteDisk;
				info.LastSesionStatus = count == 0 ? SessionStatus.EmptySession : SessionStatus.CompleteSession;
				info.Type = "CD-R";
				info.TypeCode = MediumType.CdR;
				info.ExtendedType = count > 1 ? ExtendedMediumType.CdMultisession : ExtendedMediumType.CdRom;
				info.UPCEANCode = "";
			}
			return status;
		}

		internal static int GetSessionInfo(NativeComponent* c, int index, int session, SessionInfo info)
		{
			Engine engine = Find(c);
			int status = engine.Drive(index);
			if (status == 0 && (session < 1 || session > engine.tracks.Count))
			{
				status = (int)ErrorCode.SdkErrorInvalidSessionNumber;
			}
			if (status == 0)
			{
				TrackInfo track = engine.tracks[session - 1];
				info.LastSession = session == engine.tracks.Count;
				info.Size = track.Size;
				info.StartLBA = track.StartLBA;
				info.FirstTrack = track.TrackNumber;
				info.LastTrack = track.TrackNumber;
			}
			return status;
		}

		static int FindTrack(Engine engine, int index, int track)
		{
			int status = engine.Drive(index);
			if (status == 0 && (track < 1 || track > engine.tracks.Count))
			{
				status = (int)ErrorCode.SdkErrorInvalidIndex;
			}
			return status;
		}

		internal static int GetTrackInfo(NativeComponent* c, int index, int track, TrackInfo info)
		{
			Engine engine = Find(c);
			int status = FindTrack(engine, index, track);
			if (status == 0)
			{
				TrackInfo recorded = engine.tracks[track - 1];
				info.TrackNumber = recorded.TrackNumber;
				info.SessionNumber = recorded.SessionNumber;
				info.StartLBA = recorded.StartLBA;
				info.Size = recorded.Size;
				info.Format = recorded.Format;
				info.FileSystem = recorded.FileSystem;
			}
			return status;
		}

		internal static int OpenDiskSession(NativeComponent* c, int index, int track, int fsType, void** hndl)
		{
			Engine engine = Find(c);
			int status = FindTrack(engine, index, track);
			if (status == 0)
			{
				*hndl = (void*)engine.NewHandle();
			}
			return status;
		}

		internal static int PlayAudioTrack(NativeComponent* c, short track)
		{
			return FindTrack(Find(c), (int)DeviceIndex.Current, track);
		}

		internal static int CloseSession(NativeComponent* c, int index)
		{
			Engine engine = Find(c);
			int status = engine.Drive(index);
			if (status == 0 && engine.tracks.Count == 0)
			{
				status = (int)ErrorCode.SdkErrorInvalidSessionNumber;
			}
			return status;
		}

		/// <summary>
		/// Each sector read is filled with the low byte of its LBA, in the format's sector size.
		/// </summary>
		internal static int ReadSectors(NativeComponent* c, int index, int lba, int count, sbyte format, void* buffer, int length)
		{
			Engine engine = Find(c);
			int status = engine.Drive(index);
			int sectorSize = format == (sbyte)ImageFormat.Bin ? 2352 : 2048;
			if (status == 0 && (lba < 0 || count < 0 || lba + count > engine.RecordedEnd()))
			{
				status = (int)ErrorCode.SdkErrorBadRequest;
			}
			if (status == 0 && (long)count * sectorSize > length)
			{
				status = (int)ErrorCode.SdkErrorIncorrectlength;
			}
			if (status == 0)
			{
				byte* bytes = (byte*)buffer;
				for (int i = 0; i < count * sectorSize; i++)
				{
					bytes[i] = (byte)(lba + i / sectorSize);
				}
			}
			return status;
		}

		internal static int GetMpegCount(NativeComponent* c)
		{
			return 0;
		}

		internal static int EraseMpegByIndex(NativeComponent* c, int index)
		{
			return (int)ErrorCode.SdkErrorInvalidIndex;
		}

		internal static int SetAspi(NativeComponent* c, int aspiInterface)
		{
			return 0;
		}

		internal static int RescanDevices(NativeComponent* c)
		{
			return 0;
		}

		internal static int SetWriteCDTextInUnicode(NativeComponent* c, bool unicode)
		{
			return 0;
		}

		internal static int EnableMCNDisabling(NativeComponent* c, bool enable)
		{
			return 0;
		}

		internal static int ClearAll(NativeComponent* c)
		{
			return 0;
		}

		internal static int Abort(NativeComponent* c)
		{
			return 0;
		}

		internal static int AudioFileStop(NativeComponent* c)
		{
			return 0;
		}

		internal static int StopMpegAction(NativeComponent* c)
		{
			return 0;
		}

		internal static int StopLicenseAcquisition(NativeComponent* c)
		{
			return 0;
		}

		/// <summary>
		/// Gives back what the engine handed out; where the engine would free a structure a
		/// second time, the stand-in throws.
		/// </summary>
		static void Release(NativeComponent* c, long handle)
		{
			Engine engine = Find(c);
			if (engine != null)
			{
				lock (engines)
				{
					if (!engine.handles.Remove(handle))
					{
						throw new InvalidOperationException("Released twice.");
					}
				}
			}
		}

		internal static void ReleaseDiskSession(NativeComponent* c, void* hndl)
		{
			Release(c, (long)hndl);
		}

		internal static void ReleaseDiskDirectory(NativeComponent* c, void* hndl)
		{
			Release(c, (long)hndl);
		}

		internal static void ReleaseExtendedDeviceCapabilities(NativeComponent* c, int pstructptr)
		{
			Release(c, pstructptr);
		}

		internal static void ReleaseCDText(NativeComponent* c, int pstructptr)
		{
			Release(c, pstructptr);
		}

		internal static void ReleaseNetworkTags(NativeComponent* c, int pstructptr)
		{
			Release(c, pstructptr);
		}

		/// <summary>
		/// The copy and destroy hooks of the engine's native records.
		/// </summary>
		internal static void Copy<T>(T* destination, T* source) where T : unmanaged
		{
			*destination = *source;
		}

		internal static void DestroyBlock(NativeBlock* block)
		{
			*block = default(NativeBlock);
		}
	}
}

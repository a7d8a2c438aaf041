/*
 * Defines the types that the burner wrapper hands to and takes from its callers. Event-argument
 * classes copy their constructor arguments into public fields for event handlers. Option classes
 * only hold the Burner they were created for. Plain field classes carry device, medium, session,
 * track, file-system and audio data. The disposable wrappers all follow one pattern: each stores a
 * Burner and a native handle or structure value, and Dispose passes that value to a NativeMethods
 * release call along with the Burner's component interface, then clears it. Because release goes
 * through the stored Burner, that Burner has to stay usable until each wrapper is disposed or
 * finalized.
 */
using System;

namespace BelnoVex
{
    #region EventArgs class

    /// <summary>
    /// Carries a text id and its text, along with a raw pointer to an int length that belongs to
    /// whoever raised the event.
    /// </summary>
    public class TextEventArgs : EventArgs
    {
        public int m_nTextID;
        public string m_strText;
        /// <summary>
        /// Only the address is stored, not the int itself, so reading or writing through it reaches
        /// the raiser's own int. The pointer is valid only while that memory is alive.
        /// </summary>
        public unsafe int* m_pnLength;

        /// <summary>
        /// Because the constructor is unsafe, callers need an unsafe context to pass the length
        /// pointer.
        /// </summary>
        public unsafe TextEventArgs(int nTextID, string strText, int* pnLength)
        {
            m_nTextID = nTextID;
            m_strText = strText;
            m_pnLength = pnLength;
        }
    }

    public class InfoTextEventArgs : EventArgs
    {
        public string m_strInfoText;
        public InfoLevel m_nLevel;
        public InfoTextEventArgs(string strInfoText, InfoLevel nLevel)
        {
            m_strInfoText = strInfoText;
            m_nLevel = nLevel;
        }
    }

    /// <summary>
    /// Progress snapshot: percentages are floats, while the byte counts are doubles, so they can
    /// exceed the int range.
    /// </summary>
    public class ProcessEventArgs : EventArgs
    {
        public float m_fPercent;
        public float m_fDeviceBuffer;
        public float m_fCache;
        public double m_dBytesWritten;
        public double m_dImageSize;

        /// <summary>
        /// The parameters follow the field order one to one: percent, device buffer, cache, bytes
        /// written, image size.
        /// </summary>
        public ProcessEventArgs(float fPercent, float fDeviceBuffer, float fCache, double dBytesWritten, double dImageSize)
        {
            m_fPercent = fPercent;
            m_fDeviceBuffer = fDeviceBuffer;
            m_fCache = fCache;
            m_dBytesWritten = dBytesWritten;
            m_dImageSize = dImageSize;
        }
    }

    public class EraseDoneEventArgs : EventArgs
    {
        public string m_strError;
        public EraseDoneEventArgs(string strError)
        {
            m_strError = strError;
        }
    }

    public class BurnDoneEventArgs : EventArgs
    {
        public string m_strError;
        public BurnDoneEventArgs(string strError)
        {
            m_strError = strError;
        }
    }

    /// <summary>
    /// Describes one file added to the image. It holds the source path plus a separate name for
    /// each of the Joliet, ISO and UDF naming schemes, because each scheme can give the same file a
    /// different name.
    /// </summary>
    public class AddFileEventArgs : EventArgs
    {
        public string m_strFullPath;
        public string m_strJolietName;
        public string m_strISOName;
        public string m_strUDFName;
        public double m_dFileDateTime;
        public double m_dFileSize;

        /// <summary>
        /// dDateTime is stored in m_dFileDateTime as the same double, with no conversion.
        /// </summary>
        public AddFileEventArgs(string strFullPath, string strJolietName, string strISOName, string strUDFName, 
            double dDateTime, double dFileSize)
        {
            m_strFullPath = strFullPath;
            m_strJolietName = strJolietName;
            m_strISOName = strISOName;
            m_strUDFName = strUDFName;
            m_dFileDateTime = dDateTime;
            m_dFileSize = dFileSize;
        }
    }

    /// <summary>
    /// Same as AddFileEventArgs, but for a directory, so it has no date or size.
    /// </summary>
    public class CreateDirEventArgs : EventArgs
    {
        public string m_strFullPath;
        public string m_strJolietName;
        public string m_strISOName;
        public string m_strUDFName;

        public CreateDirEventArgs(string strFullPath, string strJolietName, string strISOName, string strUDFName)
        {
            m_strFullPath = strFullPath;
            m_strJolietName = strJolietName;
            m_strISOName = strISOName;
            m_strUDFName = strUDFName;
        }
    }

    public class RemoveFileEventArgs : EventArgs
    {
        public string m_strFullPath;
        public string m_strDestinationPath;
        public string m_strFileName;

        /// <summary>
        /// strFile is stored in m_strFileName.
        /// </summary>
        public RemoveFileEventArgs(string strFullPath, string strDestinationPath, string strFile)
        {
            m_strFullPath = strFullPath;
            m_strDestinationPath = strDestinationPath;
            m_strFileName = strFile;
        }
    }

    public class AudioDecoderEventArgs : EventArgs
    {
        public string m_strFileName;
        public float m_fPercent;
        public int m_nAudioType;

        /// <summary>
        /// The parameter order (percent, file name, type) differs from the field order, so
        /// positional calls must follow this signature. The type is stored as a plain int, not an
        /// enum.
        /// </summary>
        public AudioDecoderEventArgs(float fPercent, string strFileName, int nType)
        {
            m_strFileName = strFileName;
            m_fPercent = fPercent;
            m_nAudioType = nType;
        }
    }

    public class AudioDecodeDoneEventArgs : EventArgs
    {
        public string m_strFileName;
        public string m_strError;
        public int m_nErrorCode;

        public AudioDecodeDoneEventArgs(string strFileName, string strError, int nErrorCode)
        {
            m_strFileName = strFileName;
            m_strError = strError;
            m_nErrorCode = nErrorCode;
        }
    }

    public class VideoScannerEventArgs : EventArgs
    {
        public string m_strFileName;
        public float m_fPercent;

        public VideoScannerEventArgs(float fPercent, string strFileName)
        {
            m_fPercent = fPercent;
            m_strFileName = strFileName;
        }
    }

    /// <summary>
    /// Result of a video scan: an error string and error code, plus the stream properties width,
    /// height, bit rate, frame rate, aspect ratio and play time.
    /// </summary>
    public class VideoScanDoneEventArgs : EventArgs
    {
        public string m_strFileName;
        public string m_strError;
        public int m_nErrorCode;
        public int m_nWidth;
        public int m_nHeight;
        public int m_nBitRate;
        /// <summary>
        /// Despite its n prefix, this field is a double, so fractional frame rates are kept.
        /// </summary>
        public double m_nFPS;
        public AspectRatio m_nAspectRatio;
        public int m_nPlayTime;

        /// <summary>
        /// nPlaytime is stored in m_nPlayTime, and nFPS is stored as a double.
        /// </summary>
        public VideoScanDoneEventArgs(string strFileName, string strError, int nErrorCode, int nWidth,
            int nHeight, int nBitRate, double nFPS, AspectRatio nAspectRatio, int nPlaytime)
        {
            m_strFileName = strFileName;
            m_strError = strError;
            m_nErrorCode = nErrorCode;
            m_nWidth = nWidth;
            m_nHeight = nHeight;
            m_nBitRate = nBitRate;
            m_nFPS = nFPS;
            m_nAspectRatio = nAspectRatio;
            m_nPlayTime = nPlaytime;
        }
    }

    public class VerifyFileEventArgs : EventArgs
    {
        public string m_strFileName;
        public VerifyFileEventArgs(string strFileName)
        {
            m_strFileName = strFileName;
        }
    }

    public class VerifyErrorEventArgs : EventArgs
    {
        public string m_strFileName;
        public string m_strError;
        public VerifyErrorEventArgs(string strFileName, string strError)
        {
            m_strFileName = strFileName;
            m_strError = strError;
        }
    }

    /// <summary>
    /// Reports only the total number of errors. The individual failures arrive one at a time as
    /// VerifyErrorEventArgs.
    /// </summary>
    public class VerifyDoneEventArgs : EventArgs
    {
        public int m_nNumErrors;
        public VerifyDoneEventArgs(int nNumErrors)
        {
            m_nNumErrors = nNumErrors;
        }
    }

    public class DRMEventArgs : EventArgs
    {
        public string m_strFileName;
        public DrmEvent m_nEventCode;
        public DRMEventArgs(string strFileName, DrmEvent nEventCode)
        {
            m_strFileName = strFileName;
            m_nEventCode = nEventCode;
        }
    }

    /// <summary>
    /// Holds the file name together with a license URL and the post data to send to it, both passed
    /// through as given.
    /// </summary>
    public class DRMLicenseEventArgs : EventArgs
    {
        public string m_strFileName;
        public string m_strLicenseURL;
        public string m_strPostData;
        public DRMLicenseEventArgs(string strFileName, string strLicenseURL, string strPostData)
        {
            m_strFileName = strFileName;
            m_strLicenseURL = strLicenseURL;
            m_strPostData = strPostData;
        }
    }

    public class BurnFileEventArgs : EventArgs
    {
        public string m_strFileName;
        public BurnFileEventArgs(string strFileName)
        {
            m_strFileName = strFileName;
        }
    }

    #endregion

    #region Option classes

    /// <summary>
    /// Each option class stores only the Burner it was built for. Its constructor is internal, so
    /// callers outside this assembly get instances from the library and cannot build their own.
    /// </summary>
    public class GeneralOptions
    {
        internal Burner m_Burner;
        internal GeneralOptions(Burner burner)
        {
            m_Burner = burner;
        }
    }

    public class ISOExOptions
    {
        internal Burner m_Burner;
        internal ISOExOptions(Burner burner)
        {
            m_Burner = burner;
        }
    }

    public class BootOptions
    {
        internal Burner m_Burner;
        internal BootOptions(Burner burner)
        {
            m_Burner = burner;
        }
 
    }

    public class UDFOptions
    {
        internal Burner m_Burner;
        internal UDFOptions(Burner burner)
        {
            m_Burner = burner;
        }
    }

    public class DVDVideoOptions
    {
        internal Burner m_Burner;
        internal DVDVideoOptions(Burner burner)
        {
            m_Burner = burner;
        }
    }

    public class CompressEncryptOptions
    {
        internal Burner m_Burner;
        internal CompressEncryptOptions(Burner burner)
        {
            m_Burner = burner;
        }
    }

    #endregion

    #region Helper classes

    /// <summary>
    /// Each date and time component is kept in a signed byte.
    /// </summary>
    public class FileDateTime
    {
        public SByte Year;
        public SByte Month;
        public SByte Day;
        public SByte Hour;
        public SByte Minute;
        public SByte Second;

        /// <summary>
        /// In the default unchecked context, each cast keeps only the low 8 bits. For example, 130
        /// becomes -126, so only values from -128 to 127 come through unchanged.
        /// </summary>
        public FileDateTime(int nYear, int nMonth, int nDay, int nHour, int nMinute, int nSecond)
        {
            Year = (SByte)nYear;
            Month = (SByte)nMonth;
            Day = (SByte)nDay;
            Hour = (SByte)nHour;
            Minute = (SByte)nMinute;
            Second = (SByte)nSecond;
        }

        /// <summary>
        /// The parameterless form sets every component, including the time of day, to 1 rather than
        /// 0.
        /// </summary>
        public FileDateTime()
        {
            Year = 1;
            Month = 1;
            Day = 1;
            Hour = 1;
            Minute = 1;
            Second = 1;
        }
    }

    /// <summary>
    /// Describes one raw track. Addresses and lengths are ints, while Offset is 64-bit.
    /// </summary>
    public class RawTrack
    {
        public int Number;
        public int Index;
        public RawTrackFormat Format;
        public RawDataType DataTypeMask;
        public RawDataType IgnoreDataMask;
        public int StartAddress;
        public int Length;
        public Int64 Offset;

        /// <summary>
        /// Defaults: track 1, index 1, Mode1 format, data mask Data, ignore mask No, and zero
        /// start, length and offset.
        /// </summary>
        public RawTrack()
        {
            Number = 1;
            Index = 1;
            Format = RawTrackFormat.Mode1;
            DataTypeMask = RawDataType.Data;
            IgnoreDataMask = RawDataType.No;
            StartAddress = 0;
            Length = 0;
            Offset = 0L;
        }
    }

    /// <summary>
    /// One entry in a disk's file listing, with name, path, origin, address, 64-bit size, date and
    /// attributes.
    /// </summary>
    public class FileEntry
    {
        public string Name;
        public string Path;
        public string Origin;
        public int Address;
        public Int64 Size;
        public FileDateTime DateTime;
        public FileAttributes Attributes;

        /// <summary>
        /// DateTime is created here, so it is never null right after construction. It starts with
        /// every component set to 1, while the other fields keep their defaults.
        /// </summary>
        public FileEntry()
        {
            DateTime = new FileDateTime();
        }
    }

    public class ExtendedDeviceInformation
    {
        public string Name;
        public string Revision;
        public int RegionCode;
        public int RegionCodeChangesLeft;
        public string LoaderType;
        public string ConnectionInterface;
        public string PhysicalInterface;
        public int NumberOfVolumeLevels;
        public int BufferSize;
        public string SerialNumber;
        public int ReadRetryCount;
    }

	public class DeviceInformation
	{
		public string VendorID;
		public string ProductID;
        public string ProductRevision;
    }

	public class SessionInfo
	{
		public bool LastSession;
        public int Size;
        public int StartLBA;
		public int FirstTrack;
		public int LastTrack;
    }

	public class TrackInfo
	{
		public int TrackNumber;
		public int SessionNumber;
		public int StartLBA;
		public int Size;
		public TrackFormat Format;
		public FileSystems FileSystem;
    }

	/// <summary>
	/// The sizes are doubles, while the session and track numbers are ints.
	/// </summary>
	public class MediumInfo
	{
		public int FirstSession;
		public double FreeSize;
		public SessionStatus LastSesionStatus;
		public int LastSession;
		public int FirstTrack;
		public int LastTrack;
		public double Size;
		public MediumStatus Status;
		public string Type;
		public MediumType TypeCode;
		public double UsedSize;
		public ExtendedMediumType ExtendedType;
		public string UPCEANCode;
    }

    public class Speed
    {
        public float SpeedInX;
        public int SpeedInKBPerSec;
    }

    public class ReadErrorCorrectionParams
    {
        public bool ErrorCorrection;
        public bool BlankBadSectors;
        public int HardwareRetryCount;
        public int SoftwareRetryCount;
    }

    /// <summary>
    /// The constructor sets nothing, so ErrorParams stays null until the caller assigns it, and
    /// ImageType holds the enum's zero value.
    /// </summary>
    public class CreateImageParams
    {
        public string ImagePath;
        public string BadSectorsFilePath;
        public ImageFormat ImageType;
        public ReadErrorCorrectionParams ErrorParams;

        public CreateImageParams()
        {
        }
    }

    /// <summary>
    /// NetworkTags here is the disposable wrapper defined further down, so these parameters refer
    /// to a native structure that has to stay undisposed while they are in use.
    /// </summary>
    public class AudioGrabbingParams
    {
        public UInt32 Bitrate;
        public UInt32 MinBitrate;
        public UInt32 MaxBitrate;
        public BitrateType BitrateType;
        public AudioFormat EncoderType;
        public TagChoiceType TagChoice;
        public NetworkTags NetworkTags;
    }

    /// <summary>
    /// ErrorParams defaults to null, and every flag defaults to false.
    /// </summary>
    public class DiskCopyOptions
    {
        public WriteMethod WriteMethod;
        public ReadMode ReadMode;
        public bool VerifyAfterBurn;
        public ReadErrorCorrectionParams ErrorParams;
        public bool EjectAfterBurn;
    }

    /// <summary>
    /// With no constructor, every flag starts as false and CacheSize starts at 0.
    /// </summary>
    public class BurnIsoOptions
    {
        public WriteMethod WriteMethod;
        public bool FinalizeDisk;
        public bool TestBurn;
        public bool PerformOPC;
        public int CacheSize;
        public bool UnderrunProtection;
        public bool EjectAfterBurn;
        public bool AutoErase;
    }

    #endregion

    #region FileSystem classes

    /// <summary>
    /// Gathers the UDF volume label, version, partition type, the address of each volume structure,
    /// and file and directory counts.
    /// </summary>
    public class UDFVolumeInfo
    {
        public string VolumeLabel;
        public string Preparer;
        public UDFVersion Version;
        public UDFPartitionType PartitionType;
        public int MVDSAddress;
        public int RVDSAddress;
        public int RootAddress;
        public int RootFEAddress;
        public int PartitionAddress;
        public int PartitionLength;
        public int LVDAddress;
        public int PVDAddress;
        public int FSDAddress;
        public int VATAddress;
        public int MetadataAddress;
        public int SparingAddress;
        public int FileCount;
        public int DirCount;
    }

    /// <summary>
    /// Holds the ISO volume label, the addresses and sizes of the volume structures, and the
    /// descriptive identifier strings.
    /// </summary>
    public class ISOVolumeInfo
    {
        public string VolumeLabel;
        public int VolumeDescriptorAddress;
        public int VolumeSize;
        public int RootAddress;
        public int PathTableAddress;
        public int PathTableSize;
        public string AbstractFileIdentifier;
        public string ApplicationIdentifier;
        public string BiblioIdentifier;
        public string CopyrightFileIdentifier;
        public string DataPreparerIdentifier;
        public string PublisherIdentifier;
        public string SetIdentifier;
        public string SystemIdentifier;
    }

    public class BootVolumeInfo
    {
        public int VolumeDescriptorAddress;
        public string DeveloperID;
        public bool BootIndicator;
        public int LoadSegment;
        public int PlatformID;
        public int Emulation;
        public int SectorCount;
    }
    #endregion

    #region Audio encoder classes

    /// <summary>
    /// Indexes and IndexesLength are set separately, and nothing here keeps the length in step with
    /// the array.
    /// </summary>
    public class AudioFileProperty
    {
        public string SourceFilePath;
        public string Title;
        public string Performer;
        public string SongWriter;
        public string Composer;
        public string Arranger;
        public string Message;
        public string McnIsrc;
        public int Pause;
        public bool PauseInFrames;
        public int[] Indexes;
        public int IndexesLength;
    }

    #endregion

	#region Drive object classes

	/// <summary>
	/// Owns a native directory handle that belongs to a disk. Release goes through m_Burner.
	/// </summary>
	public class DiskDirectory : IDisposable
	{
		internal IntPtr m_hHandle;
		internal Burner m_Burner;
		
		/// <summary>
		/// Dispose is virtual and does not suppress finalization. The finalizer therefore still
		/// runs after an explicit Dispose, but by then it finds the handle zero and does nothing.
		/// </summary>
		public virtual void Dispose()
		{
            unsafe
            {
                if (m_hHandle != IntPtr.Zero)
                {
                    // m_Burner has to be non-null whenever the handle is non-zero, because release
                    // asks it for the component interface.
                    NativeMethods.ReleaseDiskDirectory(m_Burner.pk_get_component_interface(), m_hHandle.ToPointer());
                    // Clearing the handle makes a second Dispose call a no-op and keeps the handle
                    // from being released twice.
                    m_hHandle = IntPtr.Zero;
                }
            }
        }

		/// <summary>
		/// The constructor is internal, so only this assembly can wrap a handle. The wrapper takes
		/// ownership of the handle and releases it later.
		/// </summary>
		internal DiskDirectory(Burner burner, IntPtr hndl)
		{
			m_hHandle = hndl;
			m_Burner = burner;
        }
        /// <summary>
        /// Releases the handle if the caller never disposed the object.
        /// </summary>
        ~DiskDirectory()
        {
            Dispose();
        }
    }

	/// <summary>
	/// Holds the native value as an Int32, not an IntPtr, and passes it to the release call
	/// unchanged.
	/// </summary>
	public class ExtendedDeviceCapabilities : IDisposable
	{
		internal Int32 m_pStruct;
		internal Burner m_Burner;
		
		
		/// <summary>
		/// Like the other wrappers, it releases only a non-zero value and clears it, so a second
		/// call, or the finalizer after Dispose, does nothing.
		/// </summary>
		public virtual void Dispose()
		{
            unsafe
            {
                if (m_pStruct != 0)
                {
                    NativeMethods.ReleaseExtendedDeviceCapabilities(m_Burner.pk_get_component_interface(), m_pStruct);
                    m_pStruct = 0;
                }
            }
        }
		
		/// <summary>
		/// The pointer value arrives as an int and is stored as it is.
		/// </summary>
		internal ExtendedDeviceCapabilities(Burner burner, int pstructptr)
		{
			m_pStruct = pstructptr;
			m_Burner = burner;
        }
        ~ExtendedDeviceCapabilities()
        {
            Dispose();
        }
    }

	/// <summary>
	/// Wraps a native disk-session handle. The pattern and ownership rules are the same as in
	/// DiskDirectory.
	/// </summary>
	public class DiskSession : IDisposable
	{
		internal Burner m_Burner;
		internal IntPtr m_hHandle;
		
		public virtual void Dispose()
		{
            unsafe
            {
                if (m_hHandle != IntPtr.Zero)
                {
                    // The release call uses the same Burner that created the session.
                    NativeMethods.ReleaseDiskSession(m_Burner.pk_get_component_interface(), m_hHandle.ToPointer());
                    m_hHandle = IntPtr.Zero;
                }
            }
        }
		
		internal DiskSession(Burner burner, IntPtr hndl)
		{
			m_Burner = burner;
			m_hHandle = hndl;
		}
        ~DiskSession()
        {
            Dispose();
        }
	}
    #endregion

    #region Disk class

    /// <summary>
    /// Wraps a native CD-Text structure held as an Int32 value. It is released through the Burner
    /// when disposed or finalized.
    /// </summary>
    public class CDText : IDisposable
    {
        internal Burner m_Burner;
        internal Int32 m_pStruct;
		
		public virtual void Dispose()
		{
            unsafe
            {
                if (m_pStruct != 0)
                {
                    // After this call m_pStruct is set to zero, so a later Dispose, or the
                    // finalizer, skips the release.
                    NativeMethods.ReleaseCDText(m_Burner.pk_get_component_interface(), m_pStruct);
                    m_pStruct = 0;
                }
            }
		}
		
		internal CDText(Burner burner, int pstructptr)
		{
			m_Burner = burner;
			m_pStruct = pstructptr;
        }
        ~CDText()
        {
            Dispose();
        }
    }

    /// <summary>
    /// Wraps native network tag data, held as an Int32 value. Once disposed, the value is zero and
    /// no longer refers to the native data.
    /// </summary>
    public class NetworkTags : IDisposable
    {
        internal Burner m_Burner;
        internal Int32 m_pStruct;
		
		public virtual void Dispose()
		{
            unsafe
            {
                if (m_pStruct != 0)
                {
                    NativeMethods.ReleaseNetworkTags(m_Burner.pk_get_component_interface(), m_pStruct);
                    m_pStruct = 0;
                }
            }
		}
		
		/// <summary>
		/// Only this assembly creates these wrappers. The caller then owns the wrapper and must
		/// dispose it.
		/// </summary>
		internal NetworkTags(Burner burner, int pstructptr)
		{
			m_Burner = burner;
			m_pStruct = pstructptr;
        }
        ~NetworkTags()
        {
            Dispose();
        }
    }
    #endregion

}

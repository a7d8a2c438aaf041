/*
 * Tests Burner against its image recorder drive. Each test gets a fresh Burner, because xUnit
 * builds a new class instance per test, and most tests first switch the image device on. Results
 * are checked together with GetLastError, read right after the call whose outcome it reports. The
 * tests cover device details and speeds, the tray and lock, burning and erasing with their events,
 * sector reads, disk sessions, the audio, MPEG and license calls, and drive indexes other than 0.
 */
using System;
using System.Collections.Generic;
using BelnoVex;
using Xunit;

/// <summary>
/// xUnit calls Dispose after each test, so in AfterDisposeCallsFailWithCodeOne the Burner is
/// disposed a second time.
/// </summary>
public class BurnerTests : IDisposable
{
    readonly Burner burner = new Burner();

    public void Dispose()
    {
        burner.Dispose();
    }

    void EnableDrive()
    {
        burner.ImageDeviceEnabled = true;
    }

    /// <summary>
    /// Burns straight after CreateProject with no Prepare, and the tests that use this expect that
    /// to succeed.
    /// </summary>
    void BurnProject(ProjectType type)
    {
        Assert.True(burner.CreateProject(type));
        Assert.True(burner.Burn());
    }

    [Fact]
    public void AfterDisposeCallsFailWithCodeOne()
    {
        EnableDrive();
        burner.Dispose();

        Assert.Null(burner.GetDeviceInformation());
        // The code is cast from 1 because no ErrorCode member is named for it here, and the Burn
        // that follows must report the same code.
        Assert.Equal((ErrorCode)1, burner.GetLastError());
        Assert.False(burner.Burn());
        Assert.Equal((ErrorCode)1, burner.GetLastError());
    }

    [Fact]
    public void NoDriveUntilTheImageDeviceIsEnabled()
    {
        // Before the image device is enabled there is no drive at index 0, so the lookup fails
        // with SdkErrorInvalidIndex.
        Assert.Null(burner.GetDeviceInformation());
        Assert.Equal(ErrorCode.SdkErrorInvalidIndex, burner.GetLastError());

        burner.ImageDeviceEnabled = true;
        // Setting the property also leaves SdkErrorNo as the last error.
        Assert.Equal(ErrorCode.SdkErrorNo, burner.GetLastError());
        Assert.True(burner.ImageDeviceEnabled);

        DeviceInformation info = burner.GetDeviceInformation();
        Assert.Equal("IMAGE RECORDER", info.ProductID);
        Assert.Equal("BELNOVEX IMAGE RECORDER", burner.GetDeviceInformationEx().Name);
        Capabilities capabilities = burner.GetDeviceCapabilities();
        // Each check masks one bit: the drive writes CD-R but not DVD-R.
        Assert.Equal(Capabilities.WriteCdR, capabilities & Capabilities.WriteCdR);
        Assert.Equal((Capabilities)0, capabilities & Capabilities.WriteDvdR);
        using (ExtendedDeviceCapabilities extended = burner.GetExtendedDeviceCapabilities())
        {
            Assert.NotNull(extended);
            // Disposed inside the using block as well, so the second Dispose done by the using
            // must not throw.
            extended.Dispose();
        }

        // Switching the device off removes the drive again, and EnableImageDevice(true) brings it
        // back like the property setter.
        burner.ImageDeviceEnabled = false;
        Assert.Null(burner.GetDeviceInformationEx());
        Assert.True(burner.EnableImageDevice(true));
        Assert.True(burner.ImageDeviceEnabled);
    }

    [Fact]
    public void SpeedsAreTheDrivesOwn()
    {
        EnableDrive();

        // Speeds are in KB/s at 176 per X, so 52X reads at 9152 and 48X burns at 8448.
        Assert.Equal(52 * 176, burner.GetMaxReadSpeed());
        Assert.Equal(48 * 176, burner.GetMaxBurnSpeed());
        Speed[] burnSpeeds = burner.GetPossibleBurnSpeeds();
        // Burn speeds come in ascending order, so index 4 is the 48X top speed and matches
        // GetMaxBurnSpeed.
        Assert.Equal(new[] { 4f, 8f, 16f, 24f, 48f }, Array.ConvertAll(burnSpeeds, s => s.SpeedInX));
        Assert.Equal(48 * 176, burnSpeeds[4].SpeedInKBPerSec);
        Speed[] readSpeeds = burner.GetPossibleReadSpeeds();
        Assert.Equal(52f, readSpeeds[readSpeeds.Length - 1].SpeedInX);

        // 1408 is 8 × 176, a listed burn speed, so it is accepted; SetReadSpeed with the same
        // speed fails because drive index 3 does not exist.
        burner.BurnSpeed = 1408;
        Assert.Equal(ErrorCode.SdkErrorNo, burner.GetLastError());
        burner.SetReadSpeed(3, 1408);
        Assert.Equal(ErrorCode.SdkErrorInvalidIndex, burner.GetLastError());
    }

    [Fact]
    public void TrayOpensAndClosesUnlessLocked()
    {
        EnableDrive();
        Assert.True(burner.IsDeviceReady());

        // Ejecting makes the drive not ready without setting an error, and CloseDevice makes it
        // ready again.
        Assert.True(burner.EjectDevice());
        Assert.False(burner.IsDeviceReady());
        Assert.Equal(ErrorCode.SdkErrorNo, burner.GetLastError());
        Assert.True(burner.CloseDevice());
        Assert.True(burner.IsDeviceReady());

        Assert.True(burner.LockMedium(true));
        // While the medium is locked, eject fails with SdkErrorNotAllowed and the drive stays
        // ready.
        Assert.False(burner.EjectDevice());
        Assert.Equal(ErrorCode.SdkErrorNotAllowed, burner.GetLastError());
        Assert.True(burner.IsDeviceReady());
        Assert.True(burner.LockMedium(false));
        Assert.True(burner.EjectDevice());
    }

    [Fact]
    public void RegionAndMcn()
    {
        EnableDrive();
        // The region that was set is read back through GetDeviceInformationEx.
        Assert.True(burner.SetRegionalCode(2));
        Assert.Equal(2, burner.GetDeviceInformationEx().RegionCode);
        Assert.True(burner.EnableMCNDisabling(true));
    }

    [Fact]
    public void BurningADataProjectRaisesItsEventsAndRecordsASession()
    {
        EnableDrive();
        List<string> events = new List<string>();
        burner.ProcessEvent += (s, e) => events.Add("process " + e.m_fPercent);
        burner.BurnDoneEvent += (s, e) => events.Add("burn done");
        burner.StartVerifyEvent += (s, e) => events.Add("verify");
        burner.VerifyDoneEvent += (s, e) => events.Add("verify done " + e.m_nNumErrors);
        // Besides recording the order, this handler checks that the sender is the burner itself.
        burner.JobDoneEvent += (s, e) => events.Add("job done " + (s == burner));
        // With Verify on, the verify events come between burn done and job done.
        burner.Verify = true;

        Assert.True(burner.CreateProject(ProjectType.Data));
        Assert.True(burner.Prepare());
        Assert.True(burner.Burn());

        // Only one process event is expected, at 100 percent.
        Assert.Equal(new[] { "process 100", "burn done", "verify", "verify done 0", "job done True" }, events);
        MediumInfo medium = burner.GetMediumInfo();
        // After one burn the disk is incomplete, which lets the second burn below add a session.
        Assert.Equal(MediumStatus.IncompleteDisk, medium.Status);
        Assert.Equal(1, medium.LastSession);
        // A data burn records 1024 sectors of 2048 bytes, and FreeSize is whatever remains of
        // Size.
        Assert.Equal(1024 * 2048.0, medium.UsedSize);
        Assert.Equal(medium.Size - medium.UsedSize, medium.FreeSize);
        SessionInfo session = burner.GetSessionInfo(1);
        Assert.True(session.LastSession);
        Assert.Equal(1, session.FirstTrack);
        TrackInfo track = burner.GetTrackInfo(1);
        Assert.Equal(TrackFormat.DataMode1, track.Format);
        Assert.Equal(FileSystems.Iso9660, track.FileSystem & FileSystems.Iso9660);

        Assert.True(burner.Burn());
        // Session 2 starts at LBA 1024, right after session 1's 1024 sectors, and session 1 is
        // then no longer the last.
        Assert.Equal(1024, burner.GetSessionInfo(2).StartLBA);
        Assert.False(burner.GetSessionInfo(1).LastSession);
        Assert.Null(burner.GetSessionInfo(3));
        // A session number past the last has its own error code, while an unknown track number
        // gives SdkErrorInvalidIndex.
        Assert.Equal(ErrorCode.SdkErrorInvalidSessionNumber, burner.GetLastError());
        Assert.Null(burner.GetTrackInfo(3));
        Assert.Equal(ErrorCode.SdkErrorInvalidIndex, burner.GetLastError());
    }

    [Fact]
    public void NothingIsBurnedWithoutAProject()
    {
        EnableDrive();
        Assert.False(burner.Prepare());
        // Only some error is required here; the test does not pin down which one.
        Assert.NotEqual(ErrorCode.SdkErrorNo, burner.GetLastError());

        Assert.True(burner.CreateProject(ProjectType.Data));
        Assert.True(burner.DeleteProject());
        bool jobDone = false;
        burner.JobDoneEvent += (s, e) => jobDone = true;
        // Burning after DeleteProject fails without raising JobDoneEvent and leaves the disk
        // empty, so there is no session to close.
        Assert.False(burner.Burn());
        Assert.False(jobDone);
        Assert.Equal(MediumStatus.EmptyDisk, burner.GetMediumInfo().Status);
        Assert.False(burner.CloseSession());
    }

    [Fact]
    public void EraseBlanksTheMediumAndRaisesItsEvents()
    {
        EnableDrive();
        BurnProject(ProjectType.Data);
        List<string> events = new List<string>();
        burner.EraseDoneEvent += (s, e) => events.Add("erase done");
        burner.JobDoneEvent += (s, e) => events.Add("job done");

        Assert.True(burner.Erase(true, false));

        // Erase raises erase done and then job done, and afterwards neither used space nor track 1
        // remains.
        Assert.Equal(new[] { "erase done", "job done" }, events);
        MediumInfo medium = burner.GetMediumInfo();
        Assert.Equal(MediumStatus.EmptyDisk, medium.Status);
        Assert.Equal(0.0, medium.UsedSize);
        Assert.Null(burner.GetTrackInfo(1));
    }

    [Fact]
    public void ReadSectorsGivesTheRecordedSectors()
    {
        EnableDrive();
        BurnProject(ProjectType.Data);

        // In each recorded sector the checked bytes equal the sector's LBA. Reading 2 sectors from
        // LBA 5 into a 3-sector buffer gives 5s, then 6s, and leaves the third sector zero.
        byte[] data = burner.ReadSectors(-1, 5, 2, ImageFormat.Iso, 3 * 2048);
        Assert.Equal(3 * 2048, data.Length);
        Assert.Equal(5, data[0]);
        Assert.Equal(5, data[2047]);
        Assert.Equal(6, data[2048]);
        Assert.Equal(0, data[2 * 2048]);
        // A Bin read uses 2352 bytes per sector, and the last byte of LBA 7 is 7.
        Assert.Equal(7, burner.ReadSectors(0, 7, 1, ImageFormat.Bin, 2352)[2351]);

        // LBA 1023 is the last recorded sector, so a 2-sector read from it fails, as does a
        // 2-sector read into a one-sector buffer.
        Assert.Null(burner.ReadSectors(-1, 1023, 2, ImageFormat.Iso, 2 * 2048));
        Assert.NotEqual(ErrorCode.SdkErrorNo, burner.GetLastError());
        Assert.Null(burner.ReadSectors(-1, 0, 2, ImageFormat.Iso, 2048));
    }

    [Fact]
    public void OpenDiskSessionOnARecordedTrack()
    {
        EnableDrive();
        // With nothing burned there is no track 1 to open.
        Assert.Null(burner.OpenDiskSession(1));
        Assert.Equal(ErrorCode.SdkErrorInvalidIndex, burner.GetLastError());

        BurnProject(ProjectType.Data);
        using (DiskSession session = burner.OpenDiskSession(1, FileSystems.Iso9660))
        {
            Assert.NotNull(session);
            Assert.Equal(ErrorCode.SdkErrorNo, burner.GetLastError());
        }
    }

    [Fact]
    public void AudioMpegAndDrmCalls()
    {
        EnableDrive();
        Assert.False(burner.PlayAudioTrack(1));
        BurnProject(ProjectType.Audio);
        Assert.Equal(TrackFormat.Audio, burner.GetTrackInfo(1).Format);
        Assert.True(burner.PlayAudioTrack(1));
        Assert.False(burner.PlayAudioTrack(2));
        Assert.True(burner.AudioFileStop());

        // With no MPEG entries, index 0 is out of range, yet both stop calls succeed.
        Assert.Equal(0, burner.GetMpegCount());
        Assert.False(burner.EraseMpegByIndex(0));
        Assert.Equal(ErrorCode.SdkErrorInvalidIndex, burner.GetLastError());
        Assert.True(burner.StopMpegAction());
        Assert.True(burner.StopLicenseAcquisition());
    }

    [Fact]
    public void AnInvalidDriveIndexIsRefused()
    {
        EnableDrive();
        Assert.True(burner.IsDeviceReady(0));
        // Only drive index 0 exists, so indexes 1 and 2 fail with SdkErrorInvalidIndex.
        Assert.False(burner.IsDeviceReady(1));
        Assert.Equal(ErrorCode.SdkErrorInvalidIndex, burner.GetLastError());
        Assert.Null(burner.GetMediumInfo(1));
        Assert.False(burner.EjectDevice(2));
        Assert.Equal(ErrorCode.SdkErrorInvalidIndex, burner.GetLastError());
    }
}

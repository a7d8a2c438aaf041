/*
 * Runs two demos in turn. The first attaches two handlers to the player control's events, takes
 * the control through open, play, seek and stop, and then detaches them. The second enables the
 * image recorder, queries it, hooks the burner's events and burns a Data project, printing each
 * result.
 */
using System;
using BelnoVex;
using PlayerMSLib;
using PlayerMSLib.Stubs;

static class Program
{
    static void Main()
    {
        // PlayerMSLib: the events of the control reach .NET handlers through its connection point.
        PlayerMSControl control = new PlayerMSControl();
        _DPlayerMSEvents_Event events = PlayerMSControl.CreateEventProvider(control);
        // The handlers are kept in variables because -= removes only a delegate equal to one that
        // was added, and a fresh lambda at removal would match nothing.
        _DPlayerMSEvents_StatusChangeEventHandler onStatus = (status, param) => Console.WriteLine("StatusChange: " + status);
        // A lambda with ref parameters must declare their types, which is why this one spells out
        // ref long.
        _DPlayerMSEvents_CurrentTimeEventHandler onTime = (ref long current, ref long total) => Console.WriteLine("CurrentTime: " + current + " of " + total);
        events.StatusChange += onStatus;
        events.CurrentTime += onTime;
        Console.WriteLine("Open: " + control.Open(new object(), 0));
        Console.WriteLine("Play: " + control.Play());
        Console.WriteLine("SeekTo: " + control.SeekTo(PlayerMSControl.Length / 2));
        Console.WriteLine("Stop: " + control.Stop());
        events.StatusChange -= onStatus;
        events.CurrentTime -= onTime;
        Console.WriteLine("Close, no handler left: " + control.Close());

        // BelnoVex: burn a Data project on the image recorder.
        using (Burner burner = new Burner())
        {
            // The engine's drive calls succeed only after the image device is enabled. On failure
            // GetDeviceInformation returns null, and the next line would then throw.
            burner.ImageDeviceEnabled = true;
            DeviceInformation device = burner.GetDeviceInformation();
            Console.WriteLine("Drive: " + device.VendorID + " " + device.ProductID + " " + device.ProductRevision);
            // For the image recorder the engine reports the last entry of each list: 52 × 176 =
            // 9152 KB/s to read and 48 × 176 = 8448 KB/s to burn.
            Console.WriteLine("Max read speed: " + burner.GetMaxReadSpeed() + " KB/s, max burn speed: " + burner.GetMaxBurnSpeed() + " KB/s");
            // The handlers must be attached before Burn, because the engine raises all of the
            // job's events before Burn returns.
            burner.ProcessEvent += (s, e) => Console.WriteLine("ProcessEvent: " + e.m_fPercent + "%, " + e.m_dBytesWritten + " of " + e.m_dImageSize + " bytes");
            burner.BurnDoneEvent += (s, e) => Console.WriteLine("BurnDoneEvent: error '" + e.m_strError + "'");
            burner.StartVerifyEvent += (s, e) => Console.WriteLine("StartVerifyEvent");
            burner.VerifyDoneEvent += (s, e) => Console.WriteLine("VerifyDoneEvent: " + e.m_nNumErrors + " errors");
            burner.JobDoneEvent += (s, e) => Console.WriteLine("JobDoneEvent");
            burner.Verify = true;
            Console.WriteLine("CreateProject: " + burner.CreateProject(ProjectType.Data));
            // With Verify set, the engine reports 100% and 2097152 of 2097152 bytes (1024 sectors
            // × 2048), an empty burn error, a verify with 0 errors and then the end of the job.
            Console.WriteLine("Burn: " + burner.Burn() + ", " + burner.GetLastError());
            // After one burn the medium holds one session, with 2097152 of 736960512 bytes used,
            // 734863360 free and status IncompleteDisk.
            MediumInfo medium = burner.GetMediumInfo();
            Console.WriteLine("Medium: " + medium.Type + ", " + medium.Status + ", sessions " + medium.FirstSession + "-" + medium.LastSession
                + ", used " + medium.UsedSize + " of " + medium.Size + " bytes, free " + medium.FreeSize);
        }
    }
}

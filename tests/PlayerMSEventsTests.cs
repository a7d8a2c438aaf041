/*
 * Tests the event provider that CreateEventProvider builds over PlayerMSControl. Adding a handler
 * advises a sink on the control's connection point, and Raise calls every advised sink, which the
 * provider forwards to the handlers. The tests follow events from commands, ref values written by
 * a handler, handler removal, COM references held on the control, and Dispose.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using PlayerMSLib;
using PlayerMSLib.Stubs;
using Xunit;

public class PlayerMSEventsTests : IDisposable
{
    readonly PlayerMSControl control = new PlayerMSControl();
    readonly _DPlayerMSEvents_Event events;

    public PlayerMSEventsTests()
    {
        events = PlayerMSControl.CreateEventProvider(control);
    }

    public void Dispose()
    {
        ((IDisposable)events).Dispose();
    }

    [Fact]
    public void EventsOfTheControlReachTheirHandlers()
    {
        List<string> seen = new List<string>();
        events.StatusChange += (status, param) => seen.Add("status " + status);
        events.CurrentTime += (ref long current, ref long total) => seen.Add("time " + current + "/" + total);
        events.ButtonDblR += (flags, x, y) => seen.Add("dblR " + flags + " " + x + "," + y);

        Assert.True(control.Open(new object(), 0));
        Assert.True(control.SeekTo(PlayerMSControl.FrameLength));
        control.Raise(sink => sink.ButtonDblR(1, 20, 30));

        // Open reports Stopped, then SeekTo one frame reports 400000 of 600000000 in 100 ns units.
        Assert.Equal(new[] { "status " + PlayerMSControl.Stopped, "time 400000/600000000", "dblR 1 20,30" }, seen);
    }

    [Fact]
    public void CurrentTimeValuesWrittenByTheHandlerComeBack()
    {
        // The handler's writes travel back to the caller of Raise: 10 + 5 gives 15, and 0 becomes
        // 7.
        events.CurrentTime += (ref long current, ref long total) => { current += 5; total = 7; };
        long now = 10, length = 0;
        control.Raise(sink => sink.CurrentTime(ref now, ref length));
        Assert.Equal(15, now);
        Assert.Equal(7, length);
    }

    [Fact]
    public void RemovingOneOfTwoHandlersKeepsTheOther()
    {
        int first = 0, second = 0;
        _DPlayerMSEvents_MouseMoveEventHandler firstHandler = (flags, x, y) => first++;
        events.MouseMove += firstHandler;
        events.MouseMove += (flags, x, y) => second++;
        events.MouseMove -= firstHandler;

        control.Raise(sink => sink.MouseMove(0, 1, 1));

        Assert.Equal(0, first);
        Assert.Equal(1, second);
        // One sink stays advised after one of the two handlers is removed.
        Assert.Equal(1, control.SinkCount);
    }

    /// <summary>
    /// References that COM objects over the control hold on it, as a connection point does.
    /// </summary>
    int ReferencesOnControl()
    {
        // GetComInterfaceForObject adds a reference and Release returns the count left, which
        // other COM objects over the control still hold.
        return Marshal.Release(Marshal.GetComInterfaceForObject(control, typeof(IConnectionPoint)));
    }

    [Fact]
    public void RemovingTheLastHandlerReleasesTheConnectionAndTheNextAddConnectsAgain()
    {
        int clicks = 0;
        _DPlayerMSEvents_ButtonDownLEventHandler handler = (flags, x, y) => clicks++;
        events.ButtonDownL += handler;
        Assert.NotEqual(0, ReferencesOnControl());

        events.ButtonDownL -= handler;
        Assert.Equal(0, control.SinkCount);
        // Removing the last handler unadvises its sink and releases that reference, and adding the
        // handler again advises anew.
        Assert.Equal(0, ReferencesOnControl());

        events.ButtonDownL += handler;
        control.Raise(sink => sink.ButtonDownL(0, 5, 5));
        Assert.Equal(1, clicks);
    }

    [Fact]
    public void DisposeUnadvisesEveryHandler()
    {
        int calls = 0;
        events.ButtonUpL += (flags, x, y) => calls++;
        events.ButtonUpR += (flags, x, y) => calls++;

        ((IDisposable)events).Dispose();
        control.Raise(sink => sink.ButtonUpL(0, 0, 0));

        Assert.Equal(0, calls);
        Assert.Equal(0, control.SinkCount);
        Assert.Equal(0, ReferencesOnControl());
    }
}

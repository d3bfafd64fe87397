/*
 * Drives SmartGPIO against the Iec266 driver registers. Property writes land in the direction and
 * data registers, which the test reads back with Iec266.SimGet. Input levels set with SimSet come
 * back through the data getters. The watch tests start watchers, change the inputs, and pump the
 * UI loop with Ui.Pump until the change events arrive or the wait runs out. The constructor resets
 * the registers, so values such as DISWMode never carry from one test to the next.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using CalnoRix;
using Xunit;

public class GpioTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so this reset runs before each one.
    /// </summary>
    public GpioTests() { Iec266.SimReset(); }

    [Fact]
    public void DirectionsAndDataReachThePins()
    {
        var gpio = new SmartGPIO();
        // Worked example: 0x0F, then pin 7 set to output (bit 7 on) gives 0x8F, then pin 0 set to
        // input (bit 0 off) gives 0x8E.
        gpio.PORTADIRS = 0x0F;
        gpio.PORTADIR7 = SmartGPIO.PORTDIRS.OUTPUT;
        gpio.PORTADIR0 = SmartGPIO.PORTDIRS.INPUT;
        Assert.Equal(0x8E, Iec266.SimGet("PortADir"));
        gpio.PORTADATAS = 0xFF;
        gpio.PORTADATA7 = false;
        Iec266.SimSet("PortAIn", 0x01);
        // With directions 0x8E, the output pins 1, 2, 3 and 7 come from the latch, which is 0xFF
        // with bit 7 cleared: 0x7F & 0x8E = 0x0E. The input pins 0, 4, 5 and 6 come from PortAIn
        // 0x01, so the read is 0x0F.
        Assert.Equal(0x0F, gpio.PORTADATAS);
        Assert.True(gpio.PORTADATA0);
        Assert.False(gpio.PORTADATA7);

        gpio.PORTBDIRS = 0xF0;
        gpio.PORTBDIR0 = SmartGPIO.PORTDIRS.OUTPUT;
        // 0xF0 with pin 0 made an output gives 0xF1.
        Assert.Equal(0xF1, Iec266.SimGet("PortBDir"));
        gpio.PORTBDATA0 = true;
        Iec266.SimSet("PortBIn", 0x02);
        // Pin 0 is an output latched high, giving 0x01. Pins 1 to 3 are inputs and take 0x02 from
        // PortBIn, so the read is 0x03.
        Assert.Equal(0x03, gpio.PORTBDATAS);
        Assert.True(gpio.PORTBDATA1);
    }

    // With the switch mode other than OFF, a pin's direction write sends the whole direction
    // byte built from the per-pin directions, replacing one written through PORTADIRS.
    [Theory]
    [InlineData(1, 0x01)]
    public void PinDirectionWriteFollowsSwitchMode(int mode, int directions)
    {
        Iec266.SimSet("DISWMode", mode);
        var gpio = new SmartGPIO();
        gpio.PORTADIRS = 0xF0;
        gpio.PORTADIR0 = SmartGPIO.PORTDIRS.OUTPUT;
        // Worked example for mode 1: the 0xF0 written through PORTADIRS is not kept, because only
        // pin 0's own direction is OUTPUT, so the register holds 0x01.
        Assert.Equal(directions, Iec266.SimGet("PortADir"));
    }

    [Theory]
    [InlineData(0, true)]
    [InlineData(1, false)]
    public void WatchersReportInputChangesOnlyWithSwitchOff(int mode, bool watching)
    {
        Iec266.SimSet("DISWMode", mode);
        var gpio = new SmartGPIO();
        // -1 marks an event that never fired; real port values are never negative.
        int a = -1, b = -1;
        gpio.EvtPortADatasChange += (s, e) => a = ((PORTDataEvtArgs)e).iPortDatas;
        gpio.EvtPortBDatasChange += (s, e) => b = ((PORTDataEvtArgs)e).iPortDatas;
        gpio.PortAWatchStart();
        gpio.PortBWatchStart();
        Iec266.SimSet("PortAIn", 0x05);
        Iec266.SimSet("PortBIn", 0x0A);
        // With the switch off, the pump waits up to 3000 ms for both events. With it on, it pumps
        // only 300 ms, since no event is expected.
        Ui.Pump(watching ? 3000 : 300, () => a >= 0 && b >= 0);
        Assert.Equal(watching ? 0x05 : -1, a);
        Assert.Equal(watching ? 0x0A : -1, b);

        // After stopping, new input values must leave the last reported values unchanged.
        gpio.PortAWatchStop();
        gpio.PortBWatchStop();
        Iec266.SimSet("PortAIn", 0x06);
        Iec266.SimSet("PortBIn", 0x0B);
        Ui.Pump(300);
        Assert.Equal(watching ? 0x05 : -1, a);
        Assert.Equal(watching ? 0x0A : -1, b);
    }

    // Each instance keeps its own watch: stopping one leaves the other reporting, and a stopped
    // watch reports again once restarted.
    [Fact]
    public void WatchStopsAloneAndRestarts()
    {
        var one = new SmartGPIO();
        var two = new SmartGPIO();
        int a = -1, b = -1;
        one.EvtPortADatasChange += (s, e) => a = ((PORTDataEvtArgs)e).iPortDatas;
        two.EvtPortADatasChange += (s, e) => b = ((PORTDataEvtArgs)e).iPortDatas;
        one.PortAWatchStart();
        two.PortAWatchStart();
        // Only the first instance is stopped before the input changes, so b receives 0x05 while a
        // stays -1.
        one.PortAWatchStop();
        Iec266.SimSet("PortAIn", 0x05);
        Ui.Pump(3000, () => b >= 0);
        Assert.Equal(0x05, b);
        Assert.Equal(-1, a);

        one.PortAWatchStart();
        Iec266.SimSet("PortAIn", 0x06);
        Ui.Pump(3000, () => a >= 0);
        one.PortAWatchStop();
        two.PortAWatchStop();
        Assert.Equal(0x06, a);
        // Dispose must return within a second once both watches are stopped.
        var dispose = Stopwatch.StartNew();
        one.Dispose();
        Assert.InRange(dispose.ElapsedMilliseconds, 0, 1000);
    }

    // A stop from the thread that owns the watcher's control returns while a change waits for it.
    [Fact]
    public void WatchStopReturnsWhileAChangeWaitsForTheUi()
    {
        // The thread that creates the component owns its control but never pumps messages, so a
        // change posted to it cannot be delivered while PortBWatchStop runs.
        var ui = new Thread(() =>
        {
            var gpio = new SmartGPIO();
            gpio.EvtPortBDatasChange += (s, e) => { };
            gpio.PortBWatchStart();
            Iec266.SimSet("PortBIn", 0x05);
            Thread.Sleep(200);
            gpio.PortBWatchStop();
        });
        // A background thread cannot keep the test process alive if the stop hangs; the 3000 ms
        // Join is what fails in that case.
        ui.IsBackground = true;
        ui.Start();
        Assert.True(ui.Join(3000));
    }
}

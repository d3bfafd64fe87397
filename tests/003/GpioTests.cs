/*
 * Runs the GPIO checks on every port, A to H, of the Iec667 driver. The per-port members are
 * reached by reflection from built names such as PORTCDIR3 or PortCWatchStart. Registers are read
 * as name plus port letter, for example PortDirC. Every test gets a fresh register set and a fresh
 * component from the constructor.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using CalnoRix;
using Xunit;

// SmartGPIO ports A..G have pins 0..7, port H pins 0..3; each job runs on every port.
public class GpioTests
{
    const string Ports = "ABCDEFGH";
    readonly SmartGPIO gpio;

    public GpioTests() { Iec667.SimReset(); gpio = new SmartGPIO(); }

    /// <summary>
    /// Port H has only four pins, so its loops stop at pin 3.
    /// </summary>
    static int Pins(char port) { return port == 'H' ? 4 : 8; }
    /// <summary>
    /// GetProperty returns null for a misspelled name, so Get and Set fail with
    /// NullReferenceException.
    /// </summary>
    object Get(string name) { return typeof(SmartGPIO).GetProperty(name).GetValue(gpio); }
    void Set(string name, object value) { typeof(SmartGPIO).GetProperty(name).SetValue(gpio, value); }
    static int Reg(string name, char port) { return (int)Iec667.SimGet(name + port); }

    [Fact]
    public void DirectionsReachEveryPortAndOnePinKeepsTheOthers()
    {
        foreach (char p in Ports)
        {
            Set("PORT" + p + "DIRS", 0xFF);
            for (int n = 0; n < Pins(p); n++)
            {
                Set("PORT" + p + "DIR" + n, SmartGPIO.PORTDIRS.INPUT);
                // After pins 0 to n become inputs, their bits are cleared. For n = 2, (2 << 2) - 1
                // = 7, so the register holds 0xFF & ~7 = 0xF8.
                Assert.Equal(0xFF & ~((2 << n) - 1), Reg("PortDir", p));
            }
            Set("PORT" + p + "DIRS", 0);
            for (int n = 0; n < Pins(p); n++)
            {
                Set("PORT" + p + "DIR" + n, SmartGPIO.PORTDIRS.OUTPUT);
                // Starting from 0, pins 0 to n become outputs: for n = 2 the register holds 7.
                Assert.Equal((2 << n) - 1, Reg("PortDir", p));
                Assert.Equal(SmartGPIO.PORTDIRS.OUTPUT, Get("PORT" + p + "DIR" + n));
            }
        }
    }

    [Fact]
    public void DataWritesOutputsAndReadsInputsOnEveryPort()
    {
        foreach (char p in Ports)
        {
            // Division binds tighter than the shift, so the lower half of the pins are outputs:
            // 0x0F for eight pins and 0x03 for port H.
            int dirs = (1 << Pins(p) / 2) - 1;
            Set("PORT" + p + "DIRS", dirs);
            Iec667.SimSet("PortIn" + p, 0xAA);
            Set("PORT" + p + "DATAS", 0x5F);
            Assert.Equal(0x5F, Reg("PortOut", p));
            // For port A: (0x5F & 0x0F) | (0xAA & ~0x0F) = 0x0F | 0xA0 = 0xAF.
            Assert.Equal((0x5F & dirs) | (0xAA & ~dirs), Get("PORT" + p + "DATAS"));
            for (int n = 0; n < Pins(p); n++)
            {
                // An input pin keeps its 0xAA bit. An output pin is driven to the parity of its
                // number, so odd pins are high.
                bool level = (0xAA >> n & 1) != 0;
                if ((dirs >> n & 1) != 0)
                {
                    level = n % 2 != 0;
                    Set("PORT" + p + "DATA" + n, level);
                    Assert.Equal(level, (Reg("PortOut", p) >> n & 1) != 0);
                }
                Assert.Equal(level, Get("PORT" + p + "DATA" + n));
            }
        }
    }

    [Fact]
    public void WatchRaisesEveryPortChangeUntilStopped()
    {
        var seen = new Dictionary<char, int>();
        foreach (char p in Ports)
        {
            // Each handler captures its own port letter as the key it writes.
            char port = p;
            typeof(SmartGPIO).GetEvent("EvtPort" + p + "DatasChange").AddEventHandler(gpio,
                new EventHandler((s, e) => seen[port] = ((PORTDataEvtArgs)e).iPortDatas));
            Call("Port" + p + "WatchStart");
        }
        // Each port gets a distinct value, 0x10 to 0x17, so a crossed report would fail the check.
        foreach (char p in Ports) Iec667.SimSet("PortIn" + p, 0x10 + p - 'A');
        Ui.Pump(5000, () => seen.Count == Ports.Length);
        foreach (char p in Ports) Assert.Equal(0x10 + p - 'A', seen[p]);

        foreach (char p in Ports) Call("Port" + p + "WatchStop");
        seen.Clear();
        // Zero differs from the last values, so any watcher still running would report it.
        foreach (char p in Ports) Iec667.SimSet("PortIn" + p, 0);
        Ui.Pump(300);
        Assert.Empty(seen);

        foreach (char p in Ports) Call("Port" + p + "WatchStart");
        // 1 differs from the zeros written while stopped, so every restarted watch has a change to
        // report.
        foreach (char p in Ports) Iec667.SimSet("PortIn" + p, 1);
        Ui.Pump(5000, () => seen.Count == Ports.Length);
        Assert.Equal(Ports.Length, seen.Count);
        foreach (char p in Ports) Call("Port" + p + "WatchStop");
        var dispose = Stopwatch.StartNew();
        // Dispose must return within a second after all eight watches are stopped.
        gpio.Dispose();
        Assert.InRange(dispose.ElapsedMilliseconds, 0, 1000);
    }

    // A stop from the thread that owns the poll thread's control returns while a change waits for it.
    [Fact]
    public void WatchStopReturnsWhileAChangeWaitsForTheUi()
    {
        // The thread owns the component but never pumps messages, so the change it causes cannot
        // be delivered while the stop runs.
        var ui = new Thread(() =>
        {
            var own = new SmartGPIO();
            own.EvtPortADatasChange += (s, e) => { };
            own.PortAWatchStart();
            Iec667.SimSet("PortInA", 5);
            Thread.Sleep(200);
            own.PortAWatchStop();
        });
        ui.IsBackground = true;
        ui.Start();
        Assert.True(ui.Join(3000));
    }

    /// <summary>
    /// Invoke passes no arguments, so only a parameterless method fits.
    /// </summary>
    void Call(string method) { typeof(SmartGPIO).GetMethod(method).Invoke(gpio, null); }
}

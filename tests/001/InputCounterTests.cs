/*
 * Checks SmartInputCounter's per-port counter classes against the Iec266 registers and the
 * SimPulse native entry. The SmartInputCounter constructor's certification fails here and leaves
 * every port property null. The other tests therefore build a port class directly with
 * INSTALLCODE.SUCCESS. The Counter alias shortens the nested type names.
 */
using System.Runtime.InteropServices;
using CalnoRix;
using Xunit;
using Counter = CalnoRix.SmartInputCounter;

public class InputCounterTests
{
    // The stand-in's pulse input: n pulses on a module's pin (stubs/iec266hwcon.c).
    [DllImport("libiec266hwcon.so")] static extern void SimPulse(string module, int pin, double n);

    /// <summary>
    /// Resets both recorders so the DeviceIoControl count covers only this test.
    /// </summary>
    public InputCounterTests() { Iec266.SimReset(); Coredll.SimReset(); }

    [Fact]
    public void CertificationRefusesHere()
    {
        var counter = new SmartInputCounter();
        // One device call is made by the certification attempt, and its failure leaves all four
        // ports unset.
        Assert.Equal(1, Coredll.SimGet("DeviceIoControl"));
        Assert.Null(counter.InputCounterA1);
        Assert.Null(counter.InputCounterA2);
        Assert.Null(counter.InputCounterB1);
        Assert.Null(counter.InputCounterB2);
    }

    [Fact]
    public void CounterPinsCountPulsesInTheChosenWidth()
    {
        var port = new Counter.CInputCounterB1(Counter.INSTALLCODE.SUCCESS);
        port.PortMode = Counter.PORTMODES.Used;
        Assert.Equal(Counter.PORTMODES.Used, port.PortMode);
        // Setting the mode to Used also writes a speed of 10 to the port.
        Assert.Equal(10, Iec266.SimGet("B1Speed"));
        port.CounterDataWidth = Counter.DATAWIDTH.Width32Bit;
        Assert.Equal(1, Iec266.SimGet("B1Width"));
        SimPulse("B1", 1, 3);
        // 4294967301 is 2^32 + 5, so a 32-bit read of pin 2 keeps the low part, 5. After switching
        // to 64-bit width, the full count comes back.
        SimPulse("B1", 2, 4294967301);
        Assert.Equal(3UL, port.CounterPin1);
        Assert.Equal(5UL, port.CounterPin2);
        port.CounterDataWidth = Counter.DATAWIDTH.Width64Bit;
        Assert.Equal(4294967301UL, port.CounterPin2);

        // The counter is reset and then paused, so the two pulses that follow are not counted.
        // Once running again, pin 1 counts from 0 to 2.
        port.ResetCounterPin1();
        port.PauseCounterPin1();
        SimPulse("B1", 1, 2);
        Assert.Equal(0UL, port.CounterPin1);
        port.RunCounterPin1();
        SimPulse("B1", 1, 2);
        Assert.Equal(2UL, port.CounterPin1);

        // Only pin 2's status register is set, so pin 1 reports false.
        Iec266.SimSet("B1Status2", 1);
        Assert.False(port.StatusCounterPin1);
        Assert.True(port.StatusCounterPin2);
        Iec266.SimSet("B1Encoder1", -7);
        Assert.Equal(-7, port.EncoderCounterCh1);
        // A reset of the encoder returns its signed value, here -7, to 0.
        port.ResetEncoderCounterCh1();
        Assert.Equal(0, port.EncoderCounterCh1);
        Iec266.SimSet("B1Firmware", 0x0102);
        Assert.Equal(0x0102, port.GetFirmwareVersion());
    }

    [Fact]
    public void FailedReadThrowsForCountersAndGivesZeroForEncoder()
    {
        var port = new Counter.CInputCounterA2(Counter.INSTALLCODE.SUCCESS);
        port.PortMode = Counter.PORTMODES.Used;
        Iec266.SimSet("A2Encoder1", 9);
        // With ReadFail set, both counter reads throw CheckSumErrorException in either width,
        // while the encoder read gives 0 instead of 9.
        Iec266.SimSet("A2ReadFail", 1);
        Assert.Throws<Counter.CheckSumErrorException>(() => port.CounterPin1);
        port.CounterDataWidth = Counter.DATAWIDTH.Width32Bit;
        Assert.Throws<Counter.CheckSumErrorException>(() => port.CounterPin2);
        Assert.Equal(0, port.EncoderCounterCh1);
    }
}

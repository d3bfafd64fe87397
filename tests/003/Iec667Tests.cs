/*
 * Runs each Iec667-based component through its public members and checks the register values, the
 * IIC log and the Coredll call counts. The battery and input counter are guarded by certification
 * that fails here. Tests either check that reads give 0, or set the private error or install-code
 * field by reflection to reach the driver. Both recorders are reset before each test.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CalnoRix;
using Xunit;

public class Iec667Tests
{
    public Iec667Tests() { Iec667.SimReset(); Coredll.SimReset(); }

    [Fact]
    public void AdcReadsChannelsAndSendsFilterSettings()
    {
        var adc = new SmartADC();
        Iec667.SimSet("ADC2", 512);
        Assert.Equal(512, adc.ReadData(2));
        Iec667.SimSet("ADC3", 100);
        // Asks for 10 raw samples with 6 kept, and both counts are forwarded unchanged.
        Assert.Equal(100, adc.ReadDataDetailFiltering(3, 10, 6));
        Assert.Equal(10, Iec667.SimGet("ADCRawCount"));
        Assert.Equal(6, Iec667.SimGet("ADCAvailableCount"));
        adc.FilteringEnable = true;
        adc.PreScaleVal = 49;
        Assert.Equal(1, Iec667.SimGet("ADCFiltering"));
        Assert.Equal(49, Iec667.SimGet("ADCPrescale"));
    }

    [Fact]
    public void IicTransfersBytesAndReportsTheAck()
    {
        var iic = new SmartIIC();
        iic.ACKWaitInterval = 500;
        iic.Speed = 3;
        Assert.Equal(500, Iec667.SimGet("IICAckWait"));
        Assert.Equal(3, Iec667.SimGet("IICSpeed"));
        // Initial replaces the values set before it: the ACK wait goes back to 0xFFFFFFF in both
        // the property and the register, and the speed goes back to 0.
        iic.Initial();
        Assert.Equal(1, Iec667.SimGet("IICInit"));
        Assert.Equal(0xFFFFFFFUL, iic.ACKWaitInterval);
        Assert.Equal(0xFFFFFFF, Iec667.SimGet("IICAckWait"));
        Assert.Equal(0, Iec667.SimGet("IICSpeed"));

        // IICData is the byte every read returns. In the log, R+ is a read answered with ACK, R- a
        // read answered with NOACK, and ';' ends a transaction.
        Iec667.SimSet("IICData", 0x5A);
        iic.Start_Signal();
        Assert.True(iic.Write_Byte(0xA1));
        Assert.Equal(0x5A, iic.Read_Byte(SmartIIC.ACKSIG.ACK));
        iic.Read_Byte(SmartIIC.ACKSIG.NOACK);
        iic.Stop_Signal();
        Assert.Equal("S A1 R+ R- P;", Iec667.Text("IICLog"));
        // With IICNoAck set, Write_Byte returns false.
        Iec667.SimSet("IICNoAck", 1);
        Assert.False(iic.Write_Byte(0xA1));
    }

    [Fact]
    public void DacSendsChannelHighLowAsOneTransaction()
    {
        var dac = new SmartDAC();
        // Constructing the DAC initialises IIC with an ACK wait of 0xFFFF.
        Assert.Equal(1, Iec667.SimGet("IICInit"));
        Assert.Equal(0xFFFF, Iec667.SimGet("IICAckWait"));
        dac.DAC_OutPut(0x1234);
        // Only 16 bits of 0x12345 are sent, so channel 2 (9A) gets 23 45.
        dac.DAC_OutPut(SmartDAC.DACOUTCHANNEL.DAC_CHANNEL2, 0x12345);
        // The two-value form writes channel 1 (98) and then channel 2 (9A), each as its own
        // transaction.
        dac.DAC_OutPut(0x0102, 0x0304);
        Assert.Equal("S 98 12 34 P;S 9A 23 45 P;S 98 01 02 P;S 9A 03 04 P;", Iec667.Text("IICLog"));
        Assert.Equal(SmartDAC.DACOUTCHANNEL.DAC_CHANNEL2, dac.ChannelSelect);
    }

    [Fact]
    public void SoundPlaysAndStepsVolumeWithinRange()
    {
        var sound = new SmartSound();
        sound.PlayFilePath = @"\Windows\alarm.wav";
        Assert.Equal(@"\Windows\alarm.wav", Iec667.Text("PlayFilePath"));
        sound.Volume = 65000;
        sound.UpDownVolumeStep = 1000;
        sound.UpStepVolume();
        Assert.Equal(65535, Iec667.SimGet("Volume"));
        sound.Volume = 500;
        sound.DownStepVolume();
        Assert.Equal(0, Iec667.SimGet("Volume"));
        sound.Volume = 70000;
        Assert.Equal(0UL, sound.Volume);
        Assert.True(sound.Play());
        Assert.True(sound.IsPlay());
        sound.Pause();
        Assert.False(sound.IsPlay());
        sound.Play();
        Assert.True(sound.Stop());
        Assert.False(sound.IsPlay());
    }

    [Fact]
    public void BatteryRefusesReadingsWithoutCertification()
    {
        var battery = new SmartBattery(new Container());
        Iec667.SimSet("BatteryVoltage", 7.3);
        // Without certification, the battery answers 0 whatever the driver holds.
        Assert.Equal(0.0, battery.GetBatteryVoltage());
        Assert.Equal(0, battery.GetBatteryPercent());
    }

    [Fact]
    public void BatterySendsLimitsAndReadsBehindCertification()
    {
        var battery = new SmartBattery(new Container());
        // Setting m_ErrorCode to NONE by reflection lets the calls below reach the driver.
        typeof(SmartBattery).GetField("m_ErrorCode", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(battery, ERRORCODES.NONE);
        battery.MaxVoltage = 8.0;
        battery.MinVoltage = 6.0;
        battery.OffsetVoltage = 0.5;
        Assert.Equal(8.0, Iec667.SimGet("MaxVoltage"));
        Assert.Equal(6.0, Iec667.SimGet("MinVoltage"));
        Assert.Equal(0.5, Iec667.SimGet("OffsetVoltage"));
        Iec667.SimSet("BatteryVoltage", 7.5);
        Assert.Equal(7.5, battery.GetBatteryVoltage());
        // The percent comes from the limits: (7.5 - 6.0) / (8.0 - 6.0) gives 75.
        Assert.Equal(75, battery.GetBatteryPercent());
        Assert.False(battery.IsExtDCPowerIN());
        Iec667.SimSet("ExtDCPowerIN", 1);
        Assert.True(battery.IsExtDCPowerIN());
        battery.PowerOFF();
        Assert.Equal(1, Iec667.SimGet("PowerOFF"));
    }

    [Fact]
    public void PwmSendsCarrierDutyAndRunState()
    {
        var pwm = new SmartPWM();
        pwm.SetCarryFrequency1(SmartPWM.CLOCKDIVIDER.DIVIDE8, 4, 1000);
        Assert.Equal(4, Iec667.SimGet("PWMPrescaler"));
        // Here DIVIDE8 is recorded as 3, and DIVIDE16 below as 4.
        Assert.Equal(3, Iec667.SimGet("PWMClkDivider1"));
        Assert.Equal(1000, Iec667.SimGet("PWMCounter1"));
        pwm.ClockDivider2 = SmartPWM.CLOCKDIVIDER.DIVIDE16;
        pwm.PWMCounter2 = 500;
        pwm.DeadTime = 7;
        pwm.Polarity1 = SmartPWM.POLARITY.HIGHACTIVE;
        pwm.Polarity2 = SmartPWM.POLARITY.LOWACTIVE;
        pwm.DutyRate2 = 25.5;
        Assert.Equal(4, Iec667.SimGet("PWMClkDivider2"));
        Assert.Equal(500, Iec667.SimGet("PWMCounter2"));
        Assert.Equal(7, Iec667.SimGet("PWMDeadTime"));
        // HIGHACTIVE is recorded as 0 and LOWACTIVE as 1.
        Assert.Equal(0, Iec667.SimGet("PWMPolarity1"));
        Assert.Equal(1, Iec667.SimGet("PWMPolarity2"));
        Assert.Equal(25.5, Iec667.SimGet("PWMDutyRate2"));
        pwm.StartPWM1();
        pwm.StartPWM2();
        pwm.StopPWM2();
        // Stopping channel 2 leaves channel 1 running.
        Assert.Equal(1, Iec667.SimGet("PWMRun1"));
        Assert.Equal(0, Iec667.SimGet("PWMRun2"));
        pwm.ReleasePWM();
        // ReleasePWM counts one restore.
        Assert.Equal(1, Iec667.SimGet("PWMRestore"));

        // A component released by hand restores nothing more when it is collected.
        new Action(() => new SmartPWM().ReleasePWM())();
        GC.Collect();
        GC.WaitForPendingFinalizers();
        // The second ReleasePWM makes 2, and the collection adds no restore from a finalizer.
        Assert.Equal(2, Iec667.SimGet("PWMRestore"));
    }

    [Fact]
    public void WatchDogRequestsRebootOnlyWhenUiStopsPumping()
    {
        var dog = new SmartWatchDog();
        // Stop returns before a Start and after a timeout.
        Assert.True(Task.Run(new Action(dog.Stop)).Wait(2000));
        int timeouts = 0;
        dog.OnTimeOutEvent += (s, e) => timeouts++;
        dog.RebootInterval = 1;
        dog.Start();
        Ui.Pump(3500);
        dog.Stop();
        Assert.Equal(0, timeouts);
        // While the UI is pumped, no power-state request is made.
        Assert.Equal(0, Coredll.SimGet("SetSystemPowerState"));

        dog.Start();
        Thread.Sleep(3500);
        Assert.Equal(1, timeouts);
        // With the UI thread asleep, the timeout fires once and one power-state request follows.
        Assert.Equal(1, Coredll.SimGet("SetSystemPowerState"));
        Assert.True(Task.Run(new Action(dog.Stop)).Wait(2000));
    }

    [Fact]
    public void HardwareWatchEnableRoundTripsThroughRegistry()
    {
        var dog = new SmartWatchDog();
        dog.SetHardwareWatchEnable(true);
        Assert.True(dog.GetHardwareWatchEnable());
        dog.SetHardwareWatchEnable(false);
        Assert.False(dog.GetHardwareWatchEnable());
        // Each set flushes the registry key once, so two sets give 2.
        Assert.Equal(2, Coredll.SimGet("RegFlushKey"));
    }

    // Without certification a counter read answers 0 before the driver: a driver read would
    // throw here, as the checksum error is set.
    [Fact]
    public void InputCounterRefusesReadsWithoutCertification()
    {
        // Here the port property is set even though certification fails, unlike the Iec266
        // counters.
        var port = new SmartInputCounter().InputCounterB1;
        port.PortMode = SmartInputCounter.PORTMODES.Used;
        Iec667.SimSet("B1Counter1", 77);
        Iec667.SimSet("B1ChecksumError", 1);
        Assert.Equal(0UL, port.CounterPin1);
    }

    // The four counter ports are four classes with the same members, reached here by name.
    [Theory]
    [InlineData("B1")]
    [InlineData("B2")]
    [InlineData("A1")]
    [InlineData("A2")]
    public void InputCounterPortCountsAndReportsItsPins(string m)
    {
        object port = typeof(SmartInputCounter).GetProperty("InputCounter" + m).GetValue(new SmartInputCounter());
        // Setting installCode to SUCCESS by reflection lets this port's reads reach the driver.
        port.GetType().GetField("installCode", BindingFlags.NonPublic | BindingFlags.Instance)
            .SetValue(port, SmartInputCounter.INSTALLCODE.SUCCESS);
        Func<string, object> get = name => port.GetType().GetProperty(name).GetValue(port);
        Action<string, object> set = (name, v) => port.GetType().GetProperty(name).SetValue(port, v);
        // Type.EmptyTypes selects the parameterless overload of each method.
        Func<string, object> call = name => port.GetType().GetMethod(name, Type.EmptyTypes).Invoke(port, null);

        Iec667.SimSet(m + "Counter1", 77);
        // Until the port mode is Used, the counter reads 0 even though the driver holds 77.
        Assert.Equal(0UL, get("CounterPin1"));
        set("PortMode", SmartInputCounter.PORTMODES.Used);
        // Used is written to the driver as 1.
        Assert.Equal(1, Iec667.SimGet(m + "Mode"));
        Assert.Equal(SmartInputCounter.PORTMODES.Used, get("PortMode"));
        Assert.Equal(77UL, get("CounterPin1"));
        set("CounterDataWidth", SmartInputCounter.DATAWIDTH._64BIT);
        // _64BIT is written as 2. The 5e9 count that follows is above 2^32 and comes back whole.
        Assert.Equal(2, Iec667.SimGet(m + "Width"));
        Iec667.SimSet(m + "Counter2", 5e9);
        Assert.Equal(5000000000UL, get("CounterPin2"));
        call("ResetCounterPin2");
        Assert.Equal(0UL, get("CounterPin2"));
        call("PauseCounterPin2");
        // Pause writes 1 to the pin's pause register, and Run writes 0.
        Assert.Equal(1, Iec667.SimGet(m + "Pause2"));
        call("RunCounterPin2");
        Assert.Equal(0, Iec667.SimGet(m + "Pause2"));
        Iec667.SimSet(m + "Pin2", 1);
        Assert.False((bool)get("StatusCounterPin1"));
        Assert.True((bool)get("StatusCounterPin2"));
        Iec667.SimSet(m + "Encoder", -42);
        // The encoder count is a signed long, so -42 comes back as it is.
        Assert.Equal(-42L, get("EncoderCounterCh1"));
        call("ResetEncoderCounterCh1");
        Assert.Equal(0L, get("EncoderCounterCh1"));
        Iec667.SimSet(m + "Firmware", 0x103);
        Assert.Equal(0x103, call("GetFirmwareVersion"));

        Iec667.SimSet(m + "ChecksumError", 1);
        // Reflection wraps the exception from the getter in TargetInvocationException, so the
        // inner exception is the one checked.
        var e = Assert.Throws<TargetInvocationException>(() => get("CounterPin1"));
        Assert.IsType<SmartInputCounter.CheckSumErrorException>(e.InnerException);
    }
}

/*
 * Runs each Iec266-based component (ADC, IIC, DAC, sound, battery, PWM, watchdog) through its
 * public members. It checks the register values, the byte logs and the Coredll call counts that
 * the driver records. Guard.Open zeroes each component's private guard by reflection so that calls
 * reach the driver; HardwareCheckRefusesHere shows the behaviour without that step. Both recorders
 * are reset before every test, so call counts cover only the current test.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CalnoRix;
using Xunit;

// The hardware check (DeviceDetector) never finds the module here: tests open the component's
// private guard (_ePE or _hDeviceCALNORIX; 0 is open) by reflection.
static class Guard
{
    /// <summary>
    /// Every guard name present on the type is set, and absent names are skipped. Enum.ToObject
    /// builds the 0 value of the field's type, which therefore must be an enum. The same object is
    /// returned so the call can wrap a constructor.
    /// </summary>
    public static T Open<T>(T component)
    {
        foreach (string name in new[] { "_ePE", "_hDeviceCALNORIX" })
        {
            FieldInfo f = component.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
            if (f != null) f.SetValue(component, Enum.ToObject(f.FieldType, 0));
        }
        return component;
    }

    public static object Field(object o, string name)
    {
        // A missing field name makes GetField return null, so this line throws
        // NullReferenceException rather than returning null.
        return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }
}

public class Iec266Tests
{
    public Iec266Tests() { Iec266.SimReset(); Coredll.SimReset(); }

    [Fact]
    public void HardwareCheckRefusesHere()
    {
        Iec266.SimSet("ADC0", 7);
        Iec266.SimSet("BatteryVoltage", 7);
        var adc = new SmartADC();
        var battery = new SmartBattery();
        // The guards stay closed, so both reads give zero even though the driver holds 7 for each.
        Assert.Equal(0, adc.ReadData(0));
        Assert.Equal(0.0, battery.GetBatteryVoltage());
        // Two components were constructed, and the count shows two device calls and two handle
        // closes in total.
        Assert.Equal(2, Coredll.SimGet("DeviceIoControl"));
        Assert.Equal(2, Coredll.SimGet("CloseHandle"));
        Assert.False(File.Exists("HARDWARE_LIBRARY_PATH"));
    }

    [Fact]
    public void AdcReadsWhatTheDeviceMeasures()
    {
        var adc = Guard.Open(new SmartADC());
        Iec266.SimSet("ADC0", 100);
        Iec266.SimSet("ADC3", 4095);
        Assert.Equal(100, adc.ReadData(0));
        Assert.Equal(4095, adc.ReadData(3));
        // Asks for 10 raw samples with 8 kept, and both counts are forwarded to the driver
        // unchanged.
        Assert.Equal(4095, adc.ReadDataDetailFiltering(3, 10, 8));
        Assert.Equal(10, Iec266.SimGet("RawdataCnt"));
        Assert.Equal(8, Iec266.SimGet("AvailableCnt"));
        adc.FilteringEnable = true;
        adc.PreScaleVal = 20;
        Assert.Equal(1, Iec266.SimGet("Filtering"));
        Assert.Equal(20, Iec266.SimGet("ADCPrescale"));
    }

    [Fact]
    public void IicTransfersBytesAndAcks()
    {
        var iic = Guard.Open(new SmartIIC());
        // Initial writes the ACK wait timeout of 0x0FFFFFFF, and the later property writes replace
        // it.
        iic.Initial();
        Assert.Equal(1, Iec266.SimGet("Init"));
        Assert.Equal(0x0FFFFFFF, Iec266.SimGet("ACKWaitTimeOut"));
        iic.ACKWaitInterval = 500;
        iic.Speed = 2;
        Assert.Equal(500, Iec266.SimGet("ACKWaitTimeOut"));
        Assert.Equal(2, Iec266.SimGet("Speed"));

        // IICQueue holds the bytes the device returns, in order. In the log, S is start, A1 is a
        // written byte, <12A is a read answered with ACK, <34N is a read answered with NOACK, and
        // P is stop.
        Iec266.SimSetText("IICQueue", "12 34");
        iic.Start_Signal();
        Assert.True(iic.Write_Byte(0xA1));
        Assert.Equal(0x12, iic.Read_Byte(SmartIIC.ACKSIG.ACK));
        Assert.Equal(0x34, iic.Read_Byte(SmartIIC.ACKSIG.NOACK));
        iic.Stop_Signal();
        Assert.Equal("S A1 <12A <34N P", Iec266.Text("IIC1"));

        // With IICNack set, the device refuses the address byte and Write_Byte returns false.
        Iec266.SimSet("IICNack", 1);
        iic.Start_Signal();
        Assert.False(iic.Write_Byte(0xA0));
    }

    [Fact]
    public void DacSendsChannelHighAndLowByte()
    {
        var dac = Guard.Open(new SmartDAC());
        // The DAC sends through an inner IIC object held in _objDAC, which has its own guard and
        // must be opened as well.
        Guard.Open(Guard.Field(dac, "_objDAC"));
        // Each output is one logged transaction (IIC1, IIC2, ...) made of the address byte, the
        // high byte and the low byte. Channel 1 is addressed as 98 and channel 2 as 9A.
        dac.DAC_OutPut(0x0ABC);
        dac.DAC_OutPut(SmartDAC.DACOUTCHANNEL.DAC_CHANNEL2, 0x1234);
        // The one-argument form uses the current ChannelSelect, which the previous call left at
        // channel 2, so 0x0001 goes to 9A.
        dac.DAC_OutPut(0x0001);
        // The two-value form writes channel 1 (98 01 00) and then channel 2 (9A 02 00), as two
        // transactions.
        dac.DAC_OutPut(0x100, 0x200);
        Assert.Equal("S 98 0A BC P", Iec266.Text("IIC1"));
        Assert.Equal("S 9A 12 34 P", Iec266.Text("IIC2"));
        Assert.Equal("S 9A 00 01 P", Iec266.Text("IIC3"));
        Assert.Equal("S 98 01 00 P", Iec266.Text("IIC4"));
        Assert.Equal("S 9A 02 00 P", Iec266.Text("IIC5"));
        Assert.Equal(SmartDAC.DACOUTCHANNEL.DAC_CHANNEL2, dac.ChannelSelect);
    }

    [Fact]
    public void SoundPlaysPausesAndClampsVolume()
    {
        var sound = Guard.Open(new SmartSound());
        sound.PlayFilePath = @"\Windows\beep.wav";
        Assert.Equal(@"\Windows\beep.wav", Iec266.Text("PlayFilePath"));
        // Stepping up from 64000 stops at 65535 instead of wrapping.
        sound.Volume = 64000;
        sound.UpStepVolume();
        Assert.Equal(65535, Iec266.SimGet("Volume"));
        // Stepping down from 1000 stops at 0 instead of wrapping below zero.
        sound.Volume = 1000;
        sound.DownStepVolume();
        Assert.Equal(0, Iec266.SimGet("Volume"));
        Assert.True(sound.Play());
        Assert.True(sound.IsPlay());
        sound.Pause();
        Assert.False(sound.IsPlay());
        sound.Play();
        Assert.True(sound.Stop());
        Assert.False(sound.IsPlay());
    }

    [Fact]
    public void BatteryReportsVoltagePercentAndPower()
    {
        var battery = Guard.Open(new SmartBattery());
        // The percent comes from the limits: (7.0 - 6.0) / (8.0 - 6.0) gives 50.
        battery.MinVoltage = 6.0;
        battery.MaxVoltage = 8.0;
        battery.OffsetVoltage = 0.2;
        Assert.Equal(8.0, Iec266.SimGet("MaxVoltage"));
        Assert.Equal(6.0, Iec266.SimGet("MinVoltage"));
        Assert.Equal(0.2, Iec266.SimGet("OffsetVoltage"));
        Iec266.SimSet("BatteryVoltage", 7.0);
        Iec266.SimSet("ExtDCPowerIN", 1);
        Assert.Equal(7.0, battery.GetBatteryVoltage());
        Assert.Equal(50, battery.GetBatteryPercent());
        Assert.True(battery.IsExtDCPowerIN());
        battery.PowerOFF();
        Assert.Equal(1, Iec266.SimGet("PowerOFF"));
    }

    [Fact]
    public void PwmSettingsReachDriverAndChannelsRun()
    {
        var pwm = Guard.Open(new SmartPWM());
        // The divider is recorded as a code: DIVIDE2 as 0, DIVIDE4 as 1, DIVIDE8 as 2 and DIVIDE16
        // as 3. There is one shared prescaler, so the second carrier call overwrites 40 with 41.
        pwm.SetCarryFrequency1(SmartPWM.CLOCKDIVIDER.DIVIDE8, 40, 200);
        Assert.Equal(new double[] { 40, 2, 200 }, new[] { Iec266.SimGet("PWMPrescaler"), Iec266.SimGet("PWMClkDivider1"), Iec266.SimGet("PWMCounter1") });
        pwm.SetCarryFrequency2(SmartPWM.CLOCKDIVIDER.DIVIDE16, 41, 300);
        Assert.Equal(new double[] { 41, 3, 300 }, new[] { Iec266.SimGet("PWMPrescaler"), Iec266.SimGet("PWMClkDivider2"), Iec266.SimGet("PWMCounter2") });
        pwm.PreScaler = 7;
        pwm.ClockDivider1 = SmartPWM.CLOCKDIVIDER.DIVIDE4;
        pwm.ClockDivider2 = SmartPWM.CLOCKDIVIDER.DIVIDE2;
        pwm.PWMCounter1 = 11;
        pwm.PWMCounter2 = 12;
        pwm.DeadTime = 5;
        // LOWACTIVE is recorded as 1 and HIGHACTIVE as 0.
        pwm.Polarity1 = SmartPWM.POLARITY.LOWACTIVE;
        pwm.Polarity2 = SmartPWM.POLARITY.HIGHACTIVE;
        pwm.DutyRate1 = 25.5;
        pwm.DutyRate2 = 75;
        foreach (var r in new[] { Tuple.Create("PWMPrescaler", 7.0), Tuple.Create("PWMClkDivider1", 1.0),
            Tuple.Create("PWMClkDivider2", 0.0), Tuple.Create("PWMCounter1", 11.0), Tuple.Create("PWMCounter2", 12.0),
            Tuple.Create("PWMDeadTime", 5.0), Tuple.Create("PWMPolarity1", 1.0), Tuple.Create("PWMPolarity2", 0.0),
            Tuple.Create("PWMDutyRate1", 25.5), Tuple.Create("PWMDutyRate2", 75.0) })
            Assert.True(r.Item2 == Iec266.SimGet(r.Item1), r.Item1);
        pwm.StartPWM1();
        pwm.StartPWM2();
        Assert.Equal(1, Iec266.SimGet("PWM1Running"));
        pwm.StopPWM1();
        Assert.Equal(0, Iec266.SimGet("PWM1Running"));
        Assert.Equal(1, Iec266.SimGet("PWM2Running"));
        // ReleasePWM also stops channel 2, which is still running, and counts one PWMRestore.
        pwm.ReleasePWM();
        Assert.Equal(0, Iec266.SimGet("PWM2Running"));

        // A component released by hand restores nothing more when it is collected.
        new Action(() => Guard.Open(new SmartPWM()).ReleasePWM())();
        // The lambda keeps the second component out of this method's frame, so the collection can
        // finalize it.
        GC.Collect();
        GC.WaitForPendingFinalizers();
        // The 2 comes from the two ReleasePWM calls; the finalizers added no restore.
        Assert.Equal(2, Iec266.SimGet("PWMRestore"));
    }

    [Fact]
    public void WatchDogRebootsOnlyWhenUiStopsPumping()
    {
        var dog = Guard.Open(new SmartWatchDog());
        // Stop returns before a Start and after a timeout.
        Assert.True(Task.Run(new Action(dog.Stop)).Wait(2000));
        int timeouts = 0;
        dog.OnTimeOutEvent += (s, e) => timeouts++;
        dog.RebootInterval = 1;
        dog.Start();
        // Pumping the UI keeps the watchdog fed for 3.5 s against a 1 s interval, so no timeout
        // and no kernel call happen.
        Ui.Pump(3500);
        dog.Stop();
        Assert.Equal(0, timeouts);
        Assert.Equal(0, Coredll.SimGet("KernelIoControl"));

        dog.Start();
        // Sleeping blocks the UI thread, so the timeout fires once and the clean reboot flag and
        // kernel control call follow.
        Thread.Sleep(3500);
        Assert.Equal(1, timeouts);
        Assert.Equal(1, Coredll.SimGet("SetCleanRebootFlag"));
        Assert.Equal(1, Coredll.SimGet("KernelIoControl"));
        Assert.Equal(0x0101003C, Coredll.SimGet("KernelIoControlCode"));
        Assert.True(Task.Run(new Action(dog.Stop)).Wait(2000));
    }
}

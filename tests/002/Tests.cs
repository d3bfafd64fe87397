/*
 * Runs the battery, sound and watchdog components against the Iec1000 driver, using them as
 * constructed with no guard opened. Values written through properties are read back from the
 * driver, driver values set with SimSet come back through the component, and Coredll counts calls
 * such as RegFlushKey. Both recorders are reset before each test.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CalnoRix;
using Xunit;

public class Tests002
{
    public Tests002() { Iec1000.SimReset(); Coredll.SimReset(); }

    [Fact]
    public void BatteryLimitsReachDriverAndPercentComesBack()
    {
        var battery = new SmartBattery();
        battery.MaxVoltage = 12.0;
        battery.MinVoltage = 10.0;
        battery.OffsetVoltage = 0.5;
        Assert.Equal(12.0, Iec1000.SimGet("MaxVoltage"));
        Assert.Equal(10.0, Iec1000.SimGet("MinVoltage"));
        Assert.Equal(0.5, Iec1000.SimGet("OffsetVoltage"));
        Iec1000.SimSet("BatteryVoltage", 11.5);
        Assert.Equal(11.5, battery.GetBatteryVoltage());
        // The percent comes from the limits: (11.5 - 10.0) / (12.0 - 10.0) gives 75.
        Assert.Equal(75, battery.GetBatteryPercent());
        Assert.False(battery.IsExtDCPowerIN());
        Iec1000.SimSet("ExtDCPowerIN", 1);
        Assert.True(battery.IsExtDCPowerIN());
        battery.PowerOFF();
        Assert.Equal(1, Iec1000.SimGet("PowerOFF"));
    }

    [Fact]
    public void SoundPlaysAndStepsVolumeWithinRange()
    {
        var sound = new SmartSound();
        sound.PlayFilePath = @"\Windows\alarm.wav";
        Assert.Equal(@"\Windows\alarm.wav", Iec1000.Text("PlayFilePath"));
        sound.Volume = 65000;
        sound.UpDownVolumeStep = 1000;
        // 65000 + 1000 stops at 65535, and both the property and the driver show it.
        sound.UpStepVolume();
        Assert.Equal(65535UL, sound.Volume);
        Assert.Equal(65535, Iec1000.SimGet("Volume"));
        sound.Volume = 500;
        // 500 - 1000 stops at 0 instead of wrapping.
        sound.DownStepVolume();
        Assert.Equal(0, Iec1000.SimGet("Volume"));
        // A value above 65535 is not kept, and the volume reads back as 0.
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
    public void WatchDogRebootsOnlyWhenUiStopsPumping()
    {
        var dog = new SmartWatchDog();
        // Stop returns before a Start and after a timeout.
        Assert.True(Task.Run(new Action(dog.Stop)).Wait(2000));
        int timeouts = 0;
        dog.OnTimeOutEvent += (s, e) => timeouts++;
        dog.RebootInterval = 1;
        dog.Start();
        // Pumping the UI keeps the watchdog fed, so no timeout occurs.
        Ui.Pump(3500);
        Assert.Equal(0, timeouts);
        dog.Stop();

        dog.Start();
        // Sleeping blocks the UI thread past the 1 s interval, so the timeout fires once and one
        // reboot is recorded.
        Thread.Sleep(3500);
        Assert.Equal(1, timeouts);
        Assert.Equal(1, Iec1000.SimGet("Reboot"));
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
}

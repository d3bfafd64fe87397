using System;
using System.Runtime.InteropServices;
using CalnoRix;

// IEC-1000 example: sets battery limits, a sound file and volume, reads back what the device answers.
static class Program
{
    // The stand-in device's input: the battery voltage it measures (stubs/sim.h).
    [DllImport("libiec1000hwcon.so")] static extern void SimSet(string name, double value);

    static void Main()
    {
        SimSet("BatteryVoltage", 12.0);
        var battery = new SmartBattery();
        battery.MaxVoltage = 12.6;
        battery.MinVoltage = 10.8;
        battery.OffsetVoltage = 0.3;
        Console.WriteLine("Battery: {0} V, {1} %, external power: {2}",
            battery.GetBatteryVoltage(), battery.GetBatteryPercent(), battery.IsExtDCPowerIN());

        var sound = new SmartSound();
        sound.PlayFilePath = @"\Windows\startup.wav";
        sound.Volume = 30000;
        sound.UpDownVolumeStep = 5000;
        sound.UpStepVolume();
        Console.WriteLine("Sound: volume {0}, play {1}, playing {2}", sound.Volume, sound.Play(), sound.IsPlay());
        sound.Stop();

        var watchDog = new SmartWatchDog();
        watchDog.SetHardwareWatchEnable(true);
        Console.WriteLine("Hardware watchdog enabled: {0}", watchDog.GetHardwareWatchEnable());
    }
}

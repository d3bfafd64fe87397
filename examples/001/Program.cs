using System;
using System.Runtime.InteropServices;
using CalnoRix;

// IEC-266 example: each component but GPIO first meets the hardware check (DeviceDetector), which
// finds no IEC-266 module on this machine, so each answers as on a machine without it.
static class Program
{
    // The stand-in device's inputs: ADC channel 0, the battery, port A's pins (stubs/sim.h).
    [DllImport("libiec266hwcon.so")] static extern void SimSet(string name, double value);

    static void Main()
    {
        SimSet("ADC0", 512);
        SimSet("BatteryVoltage", 7.5);

        var adc = new SmartADC();
        adc.FilteringEnable = true;
        Console.WriteLine("ADC: channel 0 reads {0}, filtering {1}", adc.ReadData(0), adc.FilteringEnable);

        var dac = new SmartDAC();
        dac.DAC_OutPut(SmartDAC.DACOUTCHANNEL.DAC_CHANNEL2, 0x0800);
        Console.WriteLine("DAC: channel {0}", dac.ChannelSelect);

        var battery = new SmartBattery();
        battery.MaxVoltage = 8.3;
        battery.MinVoltage = 6.3;
        Console.WriteLine("Battery: {0} V, {1} %", battery.GetBatteryVoltage(), battery.GetBatteryPercent());

        var sound = new SmartSound();
        sound.PlayFilePath = @"\Windows\startup.wav";
        Console.WriteLine("Sound: play {0}", sound.Play());

        var pwm = new SmartPWM();
        pwm.SetCarryFrequency1(SmartPWM.CLOCKDIVIDER.DIVIDE4, 33, 100);
        pwm.DutyRate1 = 50;
        pwm.StartPWM1();
        Console.WriteLine("PWM: channel 1 duty {0} %", pwm.DutyRate1);
        pwm.ReleasePWM();

        var watchDog = new SmartWatchDog();
        watchDog.RebootInterval = 10;
        watchDog.Start();
        watchDog.Stop();
        Console.WriteLine("WatchDog: reboot interval {0}", watchDog.RebootInterval);

        // GPIO has no hardware check: port A's low nibble drives outputs, the high nibble reads inputs.
        SimSet("PortAIn", 0x30);
        var gpio = new SmartGPIO();
        gpio.PORTADIRS = 0x0F;
        gpio.PORTADATAS = 0x05;
        Console.WriteLine("GPIO: port A reads 0x{0:X2}, pin 4 {1}", gpio.PORTADATAS, gpio.PORTADATA4);
    }
}

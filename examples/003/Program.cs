using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using CalnoRix;

// IEC-667 example: reads an ADC channel, drives the DAC and a PWM output; the input counter reads,
// the battery readings and the camera wait for the module's certification, which refuses here, so
// they print 0 and False.
static class Program
{
    // The stand-in device's inputs: an ADC sample and counted pulses (stubs/sim.h).
    [DllImport("libiec667hwcon.so")] static extern void SimSet(string name, double value);

    static void Main()
    {
        SimSet("ADC0", 812);
        var adc = new SmartADC();
        adc.FilteringEnable = true;
        Console.WriteLine("ADC channel 0: {0}", adc.ReadData(0));

        var dac = new SmartDAC();
        dac.DAC_OutPut(0x0800, 0x0FFF);
        var pwm = new SmartPWM();
        pwm.SetCarryFrequency1(SmartPWM.CLOCKDIVIDER.DIVIDE4, 10, 1000);
        pwm.DutyRate1 = 50;
        pwm.StartPWM1();
        Console.WriteLine("DAC set, PWM1 started at duty {0} %", pwm.DutyRate1);

        SimSet("B1Counter1", 42);
        var counter = new SmartInputCounter();
        counter.InputCounterB1.PortMode = SmartInputCounter.PORTMODES.Used;
        Console.WriteLine("Input counter B1 pin 1: {0}", counter.InputCounterB1.CounterPin1);

        SimSet("BatteryVoltage", 7.9);
        var battery = new SmartBattery(new Container());
        battery.MaxVoltage = 8.3;
        battery.MinVoltage = 6.3;
        Console.WriteLine("Battery: {0} V, external power: {1}", battery.GetBatteryVoltage(), battery.IsExtDCPowerIN());
        var video = new SmartVideo();
        Console.WriteLine("Camera started: {0}", video.Initialization(SmartVideo.PREVIEWRESOLUTIONS.PREVIEW640X480));
    }
}

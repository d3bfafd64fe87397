/*
 * Declares P/Invoke bindings to each native library's test exports, so tests can read and set
 * named numeric and text values and reset them between tests. Each class binds one shared library
 * by file name. Ui gives event-driven tests a bounded way to let WinForms messages run.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

// The stand-in device's test exports (stubs/sim.h), one class per stand-in library.
static class Iec266
{
    /// <summary>
    /// Names are passed as ANSI strings, DllImport's default char set.
    /// </summary>
    [DllImport("libiec266hwcon.so")] public static extern double SimGet(string name);
    [DllImport("libiec266hwcon.so")] public static extern void SimSet(string name, double value);
    [DllImport("libiec266hwcon.so")] public static extern System.IntPtr SimGetText(string name);
    [DllImport("libiec266hwcon.so")] public static extern void SimSetText(string name, string value);
    [DllImport("libiec266hwcon.so")] public static extern void SimReset();
    /// <summary>
    /// PtrToStringAnsi copies the native text into a managed string and returns null for a null
    /// pointer; the native memory is not freed here.
    /// </summary>
    public static string Text(string name) { return Marshal.PtrToStringAnsi(SimGetText(name)); }
}

static class Coredll
{
    /// <summary>
    /// Offers only reading and reset, with no setters.
    /// </summary>
    [DllImport("libcoredll.so")] public static extern double SimGet(string name);
    [DllImport("libcoredll.so")] public static extern void SimReset();
}

static class Iec1000
{
    [DllImport("libiec1000hwcon.so")] public static extern double SimGet(string name);
    [DllImport("libiec1000hwcon.so")] public static extern void SimSet(string name, double value);
    [DllImport("libiec1000hwcon.so")] public static extern System.IntPtr SimGetText(string name);
    [DllImport("libiec1000hwcon.so")] public static extern void SimReset();
    public static string Text(string name) { return Marshal.PtrToStringAnsi(SimGetText(name)); }
}

static class Iec667
{
    [DllImport("libiec667hwcon.so")] public static extern double SimGet(string name);
    [DllImport("libiec667hwcon.so")] public static extern void SimSet(string name, double value);
    [DllImport("libiec667hwcon.so")] public static extern System.IntPtr SimGetText(string name);
    [DllImport("libiec667hwcon.so")] public static extern void SimReset();
    public static string Text(string name) { return Marshal.PtrToStringAnsi(SimGetText(name)); }
}

static class Video
{
    [DllImport("libsmartvideocore.so")] public static extern double SimGet(string name);
    [DllImport("libsmartvideocore.so")] public static extern void SimSet(string name, double value);
    [DllImport("libsmartvideocore.so")] public static extern void SimReset();
}

// Pumps the test thread's messages (WinForms timers, Control.Invoke onto controls it made) for
// ms milliseconds, or until done.
static class Ui
{
    public static void Pump(int ms, Func<bool> done = null)
    {
        // The condition is checked before each pass, so one that is already true returns at once.
        // Otherwise DoEvents runs every 10 ms until done or time runs out, about ms plus one sleep
        // at most; with done null it always waits the full time.
        for (DateTime end = DateTime.Now.AddMilliseconds(ms); (done == null || !done()) && DateTime.Now < end; Thread.Sleep(10))
            Application.DoEvents();
    }
}

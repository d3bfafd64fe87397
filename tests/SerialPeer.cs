using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;

// The serial-port stand-in: socat makes the pty COM1 in the working directory, where the
// components open it, and its peer COM1.peer, which the test talks through.
sealed class SerialPeer : IDisposable
{
    readonly Process socat;
    public readonly SerialPort Port;

    public SerialPeer(string name = "COM1")
    {
        File.Delete(name);
        File.Delete(name + ".peer");
        socat = Process.Start(new ProcessStartInfo("socat", "pty,link=" + name + ",raw,echo=0 pty,link=" + name + ".peer,raw,echo=0") { UseShellExecute = false });
        for (int i = 0; i < 250 && !(File.Exists(name) && File.Exists(name + ".peer")); i++) Thread.Sleep(20);
        Port = new SerialPort(name + ".peer", 9600) { ReadTimeout = 3000 };
        Port.Open();
    }

    public void Send(params byte[] data) { Port.Write(data, 0, data.Length); }

    // Reads exactly count bytes, or throws TimeoutException.
    public byte[] Receive(int count)
    {
        byte[] data = new byte[count];
        for (int n = 0; n < count; ) n += Port.Read(data, n, count - n);
        return data;
    }

    public void Dispose()
    {
        Port.Close();
        if (!socat.HasExited) socat.Kill();
        socat.WaitForExit();
    }
}

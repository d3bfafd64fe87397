/*
 * Tests SmartUART over COM1 against a SerialPeer that sends and receives raw bytes. It covers
 * framed writes with check codes and markers, framed reads through the background reader, raw
 * reads and writes, starting and stopping the reader, and the check-code and text helpers. A
 * framed read raises EvtReceiveFrameCompletion per frame, and the tests pump the UI until the
 * expected count has arrived before calling FrameReadBytes.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CalnoRix;
using Xunit;
using static CalnoRix.SmartUART;

public class UartTests
{
    // The check codes of "123456789" under NONE, CHECKSUM8, CHECKSUM16, CRC16, CRC32.
    static readonly string[] Codes = { "", "DD", "01DD", "374B", "CBF43926" };
    static readonly ERRORCODELOCATION[] Locations = { ERRORCODELOCATION.HEADER, ERRORCODELOCATION.TAIL };

    // As a form's designer makes it: with a container, port, markers and buffer size set.
    static SmartUART NewUart()
    {
        var uart = new SmartUART(new Container());
        uart.PortNo = COMPORTNO.COM1;
        uart.STXCode = 0x02;
        uart.ETXCode = 0x03;
        // The buffer size of 200 holds the longest frame used here: markers, ten data characters
        // and an 8-character CRC32 code.
        uart.FrameBufferSize = 200;
        return uart;
    }

    static string Text(byte[] data) { return Encoding.ASCII.GetString(data); }

    [Fact]
    public void FramedSendPutsCheckCodeAndMarkersOnTheWire()
    {
        using (var peer = new SerialPeer())
        {
            var uart = NewUart();
            uart.RawSerialPort.Open();
            // A head offset of 1 leaves '#' out of the code's range.
            foreach (FRAMESEPARATIONTYPES sep in new[] { FRAMESEPARATIONTYPES.STXANDETX, FRAMESEPARATIONTYPES.ETXONLY })
                for (int check = 0; check < Codes.Length; check++)
                    foreach (ERRORCODELOCATION at in Locations)
                        for (int head = 0; head <= 1; head++)
                        {
                            // head 0 gives "123456789" and head 1 gives "#123456789", so the code
                            // always covers the nine digits and the same Codes apply.
                            string data = "#123456789".Substring(1 - head);
                            uart.FrameSeparationType = sep;
                            uart.ErrorCheckMode = (ERRORCHECK)check;
                            uart.ErrorCode_Location = at;
                            uart.HeadErrorCodeOffset = head;
                            uart.FrameWriteBytes(Encoding.ASCII.GetBytes(data));
                            // With HEADER, the code goes before the whole data, '#' included.
                            // Example for STXANDETX, CRC16, TAIL, head 0: "\x02123456789374B\x03".
                            string body = at == ERRORCODELOCATION.HEADER ? Codes[check] + data : data + Codes[check];
                            string expected = (sep == FRAMESEPARATIONTYPES.STXANDETX ? "\x02" : "") + body + "\x03";
                            string label = sep + " " + (ERRORCHECK)check + " " + at + " " + head + ": ";
                            // The combination label is put on both sides, so a failure names the
                            // case that broke.
                            Assert.Equal(label + expected, label + Text(peer.Receive(expected.Length)));
                        }
            uart.RawSerialPort.Close();
        }
    }

    [Fact]
    public void FramedReceiveChecksEachFrameAndStopsTheReader()
    {
        using (var peer = new SerialPeer())
        {
            var uart = NewUart();
            int frames = 0;
            uart.EvtReceiveFrameCompletion += (s, e) => frames++;
            uart.StartRead();
            for (int check = 0; check < Codes.Length; check++)
            {
                // Each check code is sent twice, once at the head and once at the tail. The reader
                // counts every frame whatever its code says.
                peer.Send(Encoding.ASCII.GetBytes("\x02" + Codes[check] + "123456789\x03"));
                peer.Send(Encoding.ASCII.GetBytes("\x02" + "123456789" + Codes[check] + "\x03"));
            }
            // 374C is one off from the true CRC16 code, so this frame must fail the check.
            peer.Send(Encoding.ASCII.GetBytes("\x02" + "123456789374C\x03"));
            // A frame shorter than its check code.
            peer.Send(Encoding.ASCII.GetBytes("\x02" + "A\x03"));
            // 2 * 5 + 2 = 12 frames: ten with valid codes, then two that fail.
            Ui.Pump(3000, () => frames == 2 * Codes.Length + 2);
            byte[] data = null;
            // Frames come out in arrival order, so the mode and location are set to match each
            // frame just before it is read. The data returned keeps its check code.
            for (int check = 0; check < Codes.Length; check++)
                foreach (ERRORCODELOCATION at in Locations)
                {
                    uart.ErrorCheckMode = (ERRORCHECK)check;
                    uart.ErrorCode_Location = at;
                    Assert.Equal(FRAMEDATAREADSTATUS.VALIDDATA, uart.FrameReadBytes(ref data));
                    Assert.Equal(at == ERRORCODELOCATION.HEADER ? Codes[check] + "123456789" : "123456789" + Codes[check], Text(data));
                }
            // Under CRC16, the 374C frame and then the one-character frame both read as FAILDATA,
            // and the queue is then EMPTY.
            uart.ErrorCheckMode = ERRORCHECK.CRC16;
            Assert.Equal(FRAMEDATAREADSTATUS.FAILDATA, uart.FrameReadBytes(ref data));
            Assert.Equal(FRAMEDATAREADSTATUS.FAILDATA, uart.FrameReadBytes(ref data));
            Assert.Equal(FRAMEDATAREADSTATUS.EMPTY, uart.FrameReadBytes(ref data));
            Assert.Equal(2 * Codes.Length + 2, frames);
            Assert.True(uart.StopRead());

            // The reader has let go of the port: reading starts again.
            uart.StartRead();
            peer.Send(Encoding.ASCII.GetBytes("\x02" + "123456789374B\x03"));
            Ui.Pump(3000, () => frames == 2 * Codes.Length + 3);
            // Mode and location stay at CRC16 and TAIL from the earlier reads, and the frame text
            // comes back with its code.
            Assert.Equal("123456789374B", uart.ASCIIByteToStringReadFrame());
            Assert.True(uart.StopRead());
        }
    }

    [Fact]
    public void ReaderStartsAfterAFailedOpenStopsUnderTrafficAndEndsOnDispose()
    {
        var uart = NewUart();
        // With no COM1 file present, opening fails and StartRead throws IOException. The later
        // starts show that the failure leaves nothing blocking a new start.
        File.Delete("COM1");
        Assert.ThrowsAny<IOException>(() => uart.StartRead());
        // A buffer of one million bytes lets the long run of 'A' sit inside one frame when it
        // starts with STX.
        uart.FrameBufferSize = 1000000;
        // Bytes keep arriving while StopRead runs: while the reader looks for STX, inside a
        // frame, and (null) in the raw reader.
        foreach (string lead in new[] { "", "\x02", null })
            using (var peer = new SerialPeer())
            {
                if (lead == null) uart.StartReadNoneFrame(); else uart.StartRead();
                Assert.True(uart.IsOpen);
                // The send runs on another task, so bytes are still arriving when StopRead runs
                // 100 ms later.
                Task.Run(() => peer.Send(Encoding.ASCII.GetBytes(lead + new string('A', 1000000))));
                Thread.Sleep(100);
                Assert.True(uart.StopRead());
                Assert.False(uart.IsOpen);
            }
        using (var peer = new SerialPeer())
        {
            uart.StartRead();
            // Dispose alone must end the reader and close the port.
            uart.Dispose();
            Assert.False(uart.IsOpen);
            Assert.False(uart.IsReadStart);
        }
    }

    [Fact]
    public void RawWritesReachPeerAndRawReadsGetWhatItSent()
    {
        using (var peer = new SerialPeer())
        {
            var uart = NewUart();
            // A 100 ms ReadTimeout bounds the raw read below.
            uart.RawSerialPort.ReadTimeout = 100;
            uart.RawSerialPort.Open();
            // "49,50 51" is read as decimal codes split by comma or space and sends "123".
            // CharToChar sends "AB", and CharToASC sends the decimal codes "6566", for 9 bytes in
            // all.
            uart.RAWWriteStrASCToChar("49,50 51");
            uart.RAWWriteStrCharToChar("AB");
            uart.RAWWriteStrCharToASC("AB");
            Assert.Equal("123AB6566", Text(peer.Receive(9)));

            bool available = false;
            peer.Send(1, 2, 3);
            // The bytes waiting on the port come back together, and available is set true.
            Assert.Equal(new byte[] { 1, 2, 3 }, uart.RAWReadBytes(ref available));
            Assert.True(available);
            uart.RawSerialPort.Close();

            int chunks = 0;
            uart.EvtReceiveFrameCompletion += (s, e) => chunks++;
            // Without framing, each arriving chunk becomes one frame; here the four bytes arrive
            // as one chunk.
            uart.StartReadNoneFrame();
            peer.Send(4, 5, 6, 7);
            Ui.Pump(3000, () => chunks == 1);
            byte[] data = null;
            Assert.Equal(FRAMEDATAREADSTATUS.VALIDDATA, uart.FrameReadBytes(ref data));
            Assert.Equal(new byte[] { 4, 5, 6, 7 }, data);
            Assert.True(uart.StopRead());
        }
    }

    [Fact]
    public void CheckCodesAndTextConversion()
    {
        var uart = NewUart();
        byte[] data = Encoding.ASCII.GetBytes("123456789");
        // The ASCII digits 49 to 57 sum to 477, or 0x1DD. CheckSum8 keeps the low byte, 0xDD, and
        // CheckSum16 keeps 0x01DD.
        Assert.Equal(0xDD, uart.GetCheckSum8Gen(data));
        Assert.Equal(0x01DD, uart.GetCheckSum16Gen(data));
        Assert.Equal(0x374B, uart.GetCRC16Gen(data));
        Assert.Equal(0xCBF43926u, uart.GetCRC32Gen(data));
        // The ASC forms give uppercase hex text 2, 4, 4 and 8 characters wide.
        Assert.Equal(Codes, new[] { "", Text(uart.GetASCCheckSum8Gen(data)), Text(uart.GetASCCheckSum16Gen(data)),
            Text(uart.GetASCCRC16Gen(data)), Text(uart.GetASCCRC32Gen(data)) });

        // CP949 bytes with the trailing zero UnicodeToAscii keeps.
        foreach (var text in new[] { Tuple.Create("한글 ABC", new byte[] { 0xC7, 0xD1, 0xB1, 0xDB, 0x20, 0x41, 0x42, 0x43, 0 }),
                                     Tuple.Create("Hello", new byte[] { 0x48, 0x65, 0x6C, 0x6C, 0x6F, 0 }) })
        {
            Assert.Equal(text.Item2, SmartUART.UnicodeToAscii(text.Item1));
            // The conversion back reads the bytes up to the trailing zero and returns the original
            // text.
            Assert.Equal(text.Item1, SmartUART.AsciiToUnicode(text.Item2));
        }
    }

    [Fact]
    public void UnlicensedUartSendsNothing()
    {
        // This class has no constructor reset, so the count is cleared here before the component
        // is built.
        Coredll.SimReset();
        using (var peer = new SerialPeer())
        {
            var uart = new SmartUART();
            // The parameterless constructor's certification fails, and afterwards StartRead leaves
            // the port closed.
            Assert.Equal(1, Coredll.SimGet("DeviceIoControl"));
            uart.PortNo = COMPORTNO.COM1;
            uart.StartRead();
            Assert.False(uart.IsOpen);
            uart.RawSerialPort.Open();
            uart.FrameWriteBytes(new byte[] { 0x41 });
            uart.RAWWriteStrCharToChar("A");
            // Even with the raw port opened by hand, neither write reaches the peer, so its
            // receive times out.
            Assert.Throws<TimeoutException>(() => peer.Receive(1));
            uart.RawSerialPort.Close();
        }
    }
}

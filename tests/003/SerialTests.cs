/*
 * Drives SmartUART and SmartSerialPort against a SerialPeer holding the other end of COM1, and
 * checks both the bytes they put on the line and the frames and statuses they return. Frames are
 * built as text, and B turns them into byte arrays. Each test either reads back what the peer
 * received or has the peer send bytes and then reads them. Readers that report through events are
 * waited on with PumpUntil, which runs the test thread's messages so their handlers can fire;
 * polling readers are called directly. Every check code comes from the nine bytes 123456789, so
 * one set of codes serves all tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CalnoRix;
using Xunit;
using U = CalnoRix.SmartUART;
using S = CalnoRix.SmartSerialPort;

public class SerialTests
{
    // Frames are written as text; each char is one byte ("\u00CB" is 0xCB).
    // A CRC16 frame with its code as ASCII text at the tail, and the same with a wrong code.
    const string Good = "\u0002123456789374B\u0003", Bad = "\u0002123456789374C\u0003";

    static byte[] B(string s) { return s.Select(c => (byte)c).ToArray(); }

    /// <summary>
    /// Gives handlers up to 3 seconds to run through the message loop, then asserts the condition,
    /// so a timeout fails the test instead of passing silently.
    /// </summary>
    static void PumpUntil(Func<bool> done)
    {
        Ui.Pump(3000, done);
        Assert.True(done());
    }

    /// <summary>
    /// Checksum8 of 123456789 is 49+50+...+57 = 477 = 0x1DD, sent as the hex chars DD; Checksum16
    /// keeps sixteen bits, 01DD. HEADER puts the code right after STX and TAIL right before ETX,
    /// while NONE sends only the framed data.
    /// </summary>
    [Theory]
    [InlineData(U.ERRORCHECK.NONE, U.ERRORCODELOCATION.HEADER, 0, "\u0002123456789\u0003")]
    [InlineData(U.ERRORCHECK.CHECKSUM8, U.ERRORCODELOCATION.HEADER, 0, "\u0002DD123456789\u0003")]
    [InlineData(U.ERRORCHECK.CHECKSUM8, U.ERRORCODELOCATION.TAIL, 0, "\u0002123456789DD\u0003")]
    [InlineData(U.ERRORCHECK.CHECKSUM16, U.ERRORCODELOCATION.HEADER, 0, "\u000201DD123456789\u0003")]
    [InlineData(U.ERRORCHECK.CHECKSUM16, U.ERRORCODELOCATION.TAIL, 0, "\u000212345678901DD\u0003")]
    [InlineData(U.ERRORCHECK.CRC16, U.ERRORCODELOCATION.HEADER, 0, "\u0002374B123456789\u0003")]
    [InlineData(U.ERRORCHECK.CRC16, U.ERRORCODELOCATION.TAIL, 0, "\u0002123456789374B\u0003")]
    [InlineData(U.ERRORCHECK.CRC32, U.ERRORCODELOCATION.HEADER, 0, "\u0002CBF43926123456789\u0003")]
    [InlineData(U.ERRORCHECK.CRC32, U.ERRORCODELOCATION.TAIL, 0, "\u0002123456789CBF43926\u0003")]
    // With offsets the code covers the same bytes in every mode (head 1 to Length - tail).
    [InlineData(U.ERRORCHECK.CRC16, U.ERRORCODELOCATION.TAIL, 1, "\u0002x123456789y374B\u0003")]
    [InlineData(U.ERRORCHECK.CRC32, U.ERRORCODELOCATION.TAIL, 1, "\u0002x123456789yCBF43926\u0003")]
    public void UartFrameWriteSendsFramedCheckCode(U.ERRORCHECK mode, U.ERRORCODELOCATION location, int offset, string frame)
    {
        using (var peer = new SerialPeer())
        {
            // Both offsets get the same value. With 1, data x123456789y of length 11 is checked
            // from byte 1 to 11 - 1 = 10, which is 123456789, so the codes match the unpadded
            // rows.
            var uart = new SmartUART { ErrorCheckMode = mode, ErrorCode_Location = location, HeadErrorCodeOffset = offset, TailErrorCodeOffset = offset };
            uart.RawSerialPort.Open();
            uart.FrameWriteBytes(B(offset == 0 ? "123456789" : "x123456789y"));
            // Asks the peer for exactly the expected frame's length and compares the bytes as
            // text.
            Assert.Equal(frame, Encoding.ASCII.GetString(peer.Receive(frame.Length)));
            uart.RawSerialPort.Close();
        }
    }

    [Fact]
    public void UartReadsFramesAndStopsAndStartsAgain()
    {
        using (var peer = new SerialPeer())
        {
            var uart = new SmartUART { ErrorCheckMode = U.ERRORCHECK.CRC16, ErrorCode_Location = U.ERRORCODELOCATION.TAIL };
            int frames = 0;
            // Counts every completed frame, failed ones included, so the three frames sent reach
            // three although only one is valid.
            uart.EvtReceiveFrameCompletion += (s, e) => frames++;
            byte[] read = null;
            uart.StartRead();
            // The last frame is shorter than its check code.
            peer.Send(B(Good + Bad + "\u0002A\u0003"));
            PumpUntil(() => frames == 3);
            // Frames come out in arrival order, and the UART returns the data with its four ASCII
            // code chars still attached; SmartSerialPort's reads further down return 123456789
            // alone.
            Assert.Equal(U.FRAMEDATAREADSTATUS.VALIDDATA, uart.FrameReadBytes(ref read));
            Assert.Equal("123456789374B", Encoding.ASCII.GetString(read));
            // Bad ends in 374C, one off the code computed over 123456789, and the A frame has one
            // byte where four code chars are needed; both are queued as FAILDATA rather than
            // dropped.
            Assert.Equal(U.FRAMEDATAREADSTATUS.FAILDATA, uart.FrameReadBytes(ref read));
            Assert.Equal(U.FRAMEDATAREADSTATUS.FAILDATA, uart.FrameReadBytes(ref read));
            Assert.Equal(U.FRAMEDATAREADSTATUS.EMPTY, uart.FrameReadBytes(ref read));
            // StopRead returns true and closes the port, so the StartRead below has to open it
            // again.
            Assert.True(uart.StopRead());
            Assert.False(uart.IsOpen);

            // Restarting the same object checks that reading resumes, with the frame count
            // carrying on from 3 to 4.
            uart.StartRead();
            peer.Send(B(Good));
            PumpUntil(() => frames == 4);
            // Returns the next queued frame as text, check code included, just as FrameReadBytes
            // gives it.
            Assert.Equal("123456789374B", uart.ASCIIByteToStringReadFrame());
            Assert.True(uart.StopRead());
        }
    }

    [Fact]
    public void UartFrameWriteSendsTheWholeFrame()
    {
        using (var peer = new SerialPeer())
        {
            // A default SmartUART frames with STX and ETX and adds no check code, as the expected
            // bytes show.
            var uart = new SmartUART();
            uart.RawSerialPort.Open();
            // A data byte equal to ETX, then an ETX string that STX/ETX framing does not use.
            uart.FrameWriteBytes(B("1\u00032"));
            // The ETX data byte passes through unchanged, so the frame is five bytes: STX, 1, ETX,
            // 2, ETX.
            Assert.Equal(B("\u00021\u00032\u0003"), peer.Receive(5));
            // After ETXCodes is changed, the written frame still ends with the single ETX byte.
            uart.ETXCodes = B("\r\n");
            uart.FrameWriteBytes(B("12"));
            Assert.Equal(B("\u000212\u0003"), peer.Receive(4));
            uart.RawSerialPort.Close();
        }
    }

    [Fact]
    public void UartStopsWhileBytesKeepArriving()
    {
        // The UART reader looking for STX, inside a frame, and (null) the unframed reader.
        foreach (string lead in new[] { "", "\u0002", null })
            using (var peer = new SerialPeer())
            {
                // The buffer is as large as the burst, so the reader keeps taking bytes while
                // StopRead is called.
                var uart = new SmartUART { FrameBufferSize = 1000000 };
                uart.RawSerialPort.ReadTimeout = 200;
                if (lead == null) uart.StartReadNoneFrame(); else uart.StartRead();
                // The send runs on another task, so a million bytes are still arriving when
                // StopRead runs 100 ms later; the pass needs StopRead to return true and the port
                // to close anyway.
                Task.Run(() => peer.Send(B(lead + new string('A', 1000000))));
                Thread.Sleep(100);
                Assert.True(uart.StopRead());
                Assert.False(uart.IsOpen);
            }
    }

    [Fact]
    public void UartAndSerialPortStartAfterAFailedOpenAndStopOnDispose()
    {
        var uart = new SmartUART();
        var port = new SmartSerialPort();
        // With no COM1 entry in the working directory, the first open of each object throws an
        // IOException; the same instances must then open once the peer exists.
        File.Delete("COM1");
        Assert.ThrowsAny<IOException>(() => uart.StartRead());
        Assert.ThrowsAny<IOException>(() => port.Open());
        using (var peer = new SerialPeer())
        {
            // The earlier failure must not block this start.
            uart.StartRead();
            Assert.True(uart.IsOpen);
            // Dispose both closes the port and ends reading, so IsOpen and IsReadStart are false
            // afterwards; SmartSerialPort is checked the same way below.
            uart.Dispose();
            Assert.False(uart.IsOpen);
            Assert.False(uart.IsReadStart);
            port.Open();
            Assert.True(port.IsOpen);
            port.Dispose();
            Assert.False(port.IsOpen);
            Assert.False(port.IsReadStart);
        }
    }

    [Fact]
    public void UartRawWriteAndRead()
    {
        using (var peer = new SerialPeer())
        {
            var uart = new SmartUART();
            uart.RawSerialPort.ReadTimeout = 200;
            uart.RawSerialPort.Open();
            // The ASC form takes decimal codes split by comma or space, so "2,48 3" sends 0x02,
            // 0x30 and 0x03; the Char form sends each char as one byte.
            uart.RAWWriteStrASCToChar("2,48 3");
            uart.RAWWriteStrCharToChar("AB");
            Assert.Equal(B("\u00020\u0003AB"), peer.Receive(5));
            peer.Send(1, 2, 3);
            bool available = false;
            // Returns what is buffered and sets the flag; once nothing is left it returns null and
            // clears the flag.
            Assert.Equal(new byte[] { 1, 2, 3 }, uart.RAWReadBytes(ref available));
            Assert.True(available);
            Assert.Null(uart.RAWReadBytes(ref available));
            Assert.False(available);
            uart.RawSerialPort.Close();
        }
    }

    [Fact]
    public void UartCheckCodesAndCodePageText()
    {
        var uart = new SmartUART();
        byte[] data = B("123456789");
        Assert.Equal(0xDD, uart.GetCheckSum8Gen(data));
        Assert.Equal(0x01DD, uart.GetCheckSum16Gen(data));
        Assert.Equal(0x374B, uart.GetCRC16Gen(data));
        Assert.Equal(0xCBF43926u, uart.GetCRC32Gen(data));
        // The range 1 to 10 over x123456789y leaves out x and y, and the CRC32 comes back as eight
        // ASCII hex chars.
        Assert.Equal("CBF43926", Encoding.ASCII.GetString(uart.GetASCCRC32Gen(B("x123456789y"), 1, 10)));

        byte[] cp949 = { 0xC7, 0xD1, 0xB1, 0xDB, 0x20, 0x41, 0x42 };
        // UnicodeToAscii appends a zero byte after the code-page bytes, and AsciiToUnicode reads
        // the text back without it.
        Assert.Equal(cp949.Concat(new byte[] { 0 }), SmartUART.UnicodeToAscii("한글 AB"));
        Assert.Equal("한글 AB", SmartUART.AsciiToUnicode(cp949));
    }

    /// <summary>
    /// Each row changes framing, check mode, code form and placement together. Binary codes go low
    /// byte first, so CRC32 CBF43926 is sent as 26 39 F4 CB and Checksum16 01DD as DD 01. UNICODE
    /// code form sends DD as D,0,D,0. ETXONLY and STXONLY drop the marker they don't name, and
    /// NONEFRAME_READTIMEOUT sends no markers.
    /// </summary>
    [Theory]
    [InlineData(S.FRAMESEPARATIONTYPES.STXANDETX, S.ERRORCHECK.CRC16, S.ERRORCHECKCODETYPES.ASCIICODE, S.ERRORCODELOCATION.TAIL, S.CODETYPES.ASCIICODE, "\u0002123456789374B\u0003")]
    [InlineData(S.FRAMESEPARATIONTYPES.ETXONLY, S.ERRORCHECK.CRC32, S.ERRORCHECKCODETYPES.BINARY, S.ERRORCODELOCATION.HEADER, null, "\u0026\u0039\u00F4\u00CB123456789\u0003")]
    [InlineData(S.FRAMESEPARATIONTYPES.STXONLY, S.ERRORCHECK.CHECKSUM8, S.ERRORCHECKCODETYPES.UNICODE, S.ERRORCODELOCATION.TAIL, S.CODETYPES.ASCIICODE, "\u0002123456789D\0D\0")]
    [InlineData(S.FRAMESEPARATIONTYPES.NONEFRAME_READTIMEOUT, S.ERRORCHECK.CHECKSUM16, S.ERRORCHECKCODETYPES.BINARY, S.ERRORCODELOCATION.TAIL, null, "123456789\u00DD\u0001")]
    [InlineData(S.FRAMESEPARATIONTYPES.STXANDETX, S.ERRORCHECK.NONE, S.ERRORCHECKCODETYPES.BINARY, S.ERRORCODELOCATION.TAIL, S.CODETYPES.UNICODE, "\u00021\u00002\u0000\u0003")]
    public void SerialPortWriteFrameBuildsEachForm(S.FRAMESEPARATIONTYPES separation, S.ERRORCHECK mode, S.ERRORCHECKCODETYPES codeType, S.ERRORCODELOCATION location, S.CODETYPES? text, string frame)
    {
        using (var peer = new SerialPeer())
        {
            var port = new SmartSerialPort { FrameSeparationType = separation, ErrorCheckMode = mode, ErrorCheckCodeType = codeType, ErrorCode_Location = location, ReceiveDetect = S.RECEIVEDETECTTYPE.POLLING_NONEQUEUE };
            port.Open(S.BAUDRATE._9600bps, S.COMPORTNO.COM1, 200);
            // A null text type sends the bytes as given; otherwise the string is encoded first,
            // and UNICODE gives each char two bytes, so "12" becomes 1,0,2,0.
            if (text == null) port.WriteFrame(B("123456789"));
            else port.WriteFrame(text == S.CODETYPES.UNICODE ? "12" : "123456789", text.Value);
            Assert.Equal(B(frame), peer.Receive(frame.Length));
            port.Close();
            Assert.False(port.IsOpen);
        }
    }

    [Fact]
    public void SerialPortQueuesFramesWithEventsAndReopens()
    {
        using (var peer = new SerialPeer())
        {
            var port = new SmartSerialPort { ErrorCheckMode = S.ERRORCHECK.CRC16, ErrorCheckCodeType = S.ERRORCHECKCODETYPES.ASCIICODE, ErrorCode_Location = S.ERRORCODELOCATION.TAIL };
            int frames = 0;
            // Fires once per queued frame, failed frames included, so Good plus Bad brings the
            // count to 2.
            port.OnReadQueueEvent += () => frames++;
            byte[] read;
            port.Open(S.BAUDRATE._9600bps, S.COMPORTNO.COM1, 200);
            peer.Send(B(Good + Bad));
            PumpUntil(() => frames == 2);
            Assert.Equal(S.FRAMEDATAREADSTATUS.VALIDDATA, port.ReadQueue(out read));
            // ReadQueue strips the check code, so 374B is not in the result.
            Assert.Equal("123456789", Encoding.ASCII.GetString(read));
            Assert.Equal(S.FRAMEDATAREADSTATUS.FAILDATA, port.ReadQueue(out read));
            Assert.Equal(S.FRAMEDATAREADSTATUS.EMPTY, port.ReadQueue(out read));
            // Closing and opening again with the same arguments must restart the queued reader, so
            // the count goes on to 3.
            port.Close();
            Assert.False(port.IsOpen);

            port.Open(S.BAUDRATE._9600bps, S.COMPORTNO.COM1, 200);
            peer.Send(B(Good));
            PumpUntil(() => frames == 3);
            Assert.Equal(S.FRAMEDATAREADSTATUS.VALIDDATA, port.ReadQueue(out read));
            port.Close();
        }
    }

    [Fact]
    public void SerialPortReopenedWithoutArgumentsKeepsItsReadTimeout()
    {
        using (var peer = new SerialPeer())
        {
            var port = new SmartSerialPort { FrameSeparationType = S.FRAMESEPARATIONTYPES.STXONLY, ErrorCheckMode = S.ERRORCHECK.CRC16, ErrorCheckCodeType = S.ERRORCHECKCODETYPES.ASCIICODE, ErrorCode_Location = S.ERRORCODELOCATION.TAIL };
            int frames = 0;
            port.OnReadQueueEvent += () => frames++;
            byte[] read;
            port.Open(S.BAUDRATE._9600bps, S.COMPORTNO.COM1, 200);
            port.Close();
            // Open with no arguments must reuse the earlier 200 ms timeout; a shorter one would
            // let the 50 ms gap split the frame and fail its CRC.
            port.Open();
            // A gap shorter than the 200 ms timeout inside a frame that only silence ends.
            peer.Send(B("\u00021234"));
            Thread.Sleep(50);
            peer.Send(B("56789374B"));
            // The two pieces make one frame, 123456789 with code 374B, giving a single VALIDDATA.
            PumpUntil(() => frames == 1);
            Assert.Equal(S.FRAMEDATAREADSTATUS.VALIDDATA, port.ReadQueue(out read));
            Assert.Equal("123456789", Encoding.ASCII.GetString(read));
            port.Close();
        }
    }

    [Fact]
    public void SerialPortPollsFramesAndUnframedData()
    {
        using (var peer = new SerialPeer())
        {
            var port = new SmartSerialPort { ErrorCheckMode = S.ERRORCHECK.CRC16, ErrorCheckCodeType = S.ERRORCHECKCODETYPES.ASCIICODE, ErrorCode_Location = S.ERRORCODELOCATION.TAIL, ReceiveDetect = S.RECEIVEDETECTTYPE.POLLING_NONEQUEUE };
            byte[] read;
            port.Open(S.BAUDRATE._9600bps, S.COMPORTNO.COM1, 200);
            peer.Send(B(Good + Bad));
            // ReadFrame is called directly and takes the next frame from the bytes already sent.
            Assert.Equal(S.FRAMEDATAREADSTATUS.VALIDDATA, port.ReadFrame(out read));
            Assert.Equal("123456789", Encoding.ASCII.GetString(read));
            Assert.Equal(S.FRAMEDATAREADSTATUS.FAILDATA, port.ReadFrame(out read));
            Assert.Equal(S.FRAMEDATAREADSTATUS.EMPTY, port.ReadFrame(out read));
            // On EMPTY the out array is null.
            Assert.Null(read);
            peer.Send(B("123456789374B"));
            // The unframed read still checks and strips the tail code, so 123456789374B comes back
            // as 123456789.
            Assert.Equal(S.FRAMEDATAREADSTATUS.VALIDDATA, port.ReadNoneFrame(out read));
            Assert.Equal("123456789", Encoding.ASCII.GetString(read));

            // In debug mode the frame codes count: STX, ETX and three bytes cannot hold a
            // four-byte code.
            port.ReceiveFrameDebugMode = true;
            peer.Send(B("\u0002ABC\u0003"));
            Assert.Equal(S.FRAMEDATAREADSTATUS.FAILDATA, port.ReadFrame(out read));
            port.ReceiveFrameDebugMode = false;

            // RS485 detection skips zeros ahead of a frame, not a zero data byte after STX.
            port.ErrorCheckMode = S.ERRORCHECK.NONE;
            port.RS485SoftwareDetection = true;
            foreach (var framing in new[] { S.FRAMESEPARATIONTYPES.STXANDETX, S.FRAMESEPARATIONTYPES.STXONLY })
            {
                port.FrameSeparationType = framing;
                // Both framings get a leading zero, STX, a zero data byte, A, B and ETX. STXONLY
                // has no end marker, so the ETX stays in its data.
                peer.Send(B("\u0000\u0002\u0000AB\u0003"));
                Assert.Equal(S.FRAMEDATAREADSTATUS.VALIDDATA, port.ReadFrame(out read));
                Assert.Equal(B(framing == S.FRAMESEPARATIONTYPES.STXONLY ? "\u0000AB\u0003" : "\u0000AB"), read);
            }
            port.Close();
        }
    }

    [Fact]
    public void SerialPortTextHelpers()
    {
        Assert.Equal("0A-FF", SmartSerialPort.ConvertBytesToHexDecString(new byte[] { 0x0A, 0xFF }, "-"));
        Assert.Equal(new byte[] { 0x0A, 0x1B }, SmartSerialPort.ConvertHexDecStringToBytes("0A, 1B", ", "));
        Assert.Null(SmartSerialPort.ConvertHexDecStringToBytes("0A 1G", " "));
        Assert.Equal("AB", SmartSerialPort.ConvertAsciiByteToString(B("AB")));
        Assert.Equal("한", SmartSerialPort.ConvertUnicodeByteToString(new byte[] { 0x5C, 0xD5 }));
        byte[] ksc = { 0xC7, 0xD1, 0xB1, 0xDB };
        Assert.Equal(ksc, SmartSerialPort.ConvertUnicodeStringToKSC5601Byte("한글"));
        Assert.Equal("한글", SmartSerialPort.ConvertKSC5601ByteToUnicodeString(ksc));
    }

    [Theory]
    [InlineData(U.ERRORCHECK.CRC32, S.ERRORCHECK.CRC32)]
    public void UartFrameReadsValidOnSerialPort(U.ERRORCHECK uartMode, S.ERRORCHECK portMode)
    {
        using (var peer = new SerialPeer())
        {
            var port = new SmartSerialPort { ErrorCheckMode = portMode, ErrorCheckCodeType = S.ERRORCHECKCODETYPES.ASCIICODE, ErrorCode_Location = S.ERRORCODELOCATION.TAIL, ReceiveDetect = S.RECEIVEDETECTTYPE.POLLING_NONEQUEUE };
            port.Open(S.BAUDRATE._9600bps, S.COMPORTNO.COM1, 1000);
            // The UART is given the other end of the line.
            var uart = new SmartUART { RawSerialPort = peer.Port, ErrorCheckMode = uartMode, ErrorCode_Location = U.ERRORCODELOCATION.TAIL };
            uart.FrameWriteBytes(B("Hello 667"));
            byte[] read;
            Assert.Equal(S.FRAMEDATAREADSTATUS.VALIDDATA, port.ReadFrame(out read));
            // SmartSerialPort removes the tail code, leaving only the text.
            Assert.Equal("Hello 667", Encoding.ASCII.GetString(read));
            port.Close();
        }
    }
}

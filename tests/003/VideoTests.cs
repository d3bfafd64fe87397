/*
 * Checks SmartVideo against libsmartvideocore's test exports: each test calls SmartVideo, then
 * reads through Video.SimGet the values the library recorded. The constructor resets that state,
 * and xUnit builds a new instance for every test, so each test starts clean. A new SmartVideo
 * refuses to work until its m_ErrorCode is NONE, so Certified sets that field by reflection for
 * tests that need a working object.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using CalnoRix;
using Xunit;

public class VideoTests
{
    public VideoTests() { Video.SimReset(); }

    static SmartVideo Certified()
    {
        var video = new SmartVideo();
        // GetField returns null if no such private instance field exists, and SetValue then throws
        // NullReferenceException, so renaming the field fails these tests.
        typeof(SmartVideo).GetField("m_ErrorCode", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(video, ERRORCODES.NONE);
        return video;
    }

    [Fact]
    public void VideoRefusesWithoutCertification()
    {
        var video = new SmartVideo();
        Assert.False(video.Initialization(SmartVideo.PREVIEWRESOLUTIONS.PREVIEW640X480));
        Assert.False(video.Play());
        Assert.False(video.SetCaptureResolution(SmartVideo.CAPTURERESOLUTIONS.CAPTURE640X480));
        Assert.False(video.RunEncoding());
        // Initialized staying 0 shows that none of the refused calls reached the library.
        Assert.Equal(0, Video.SimGet("Initialized"));
    }

    [Fact]
    public void VideoPreviewsAndCapturesAtTheChosenResolution()
    {
        var video = Certified();
        // The handle reaches the library at once, before Initialization.
        video.PreviewWindowHandle = (IntPtr)0x1234;
        Assert.Equal(0x1234, Video.SimGet("PreviewWindow"));
        Assert.True(video.Initialization(SmartVideo.PREVIEWRESOLUTIONS.PREVIEW640X480));
        int w = 0, h = 0;
        video.GetPreviewResolution(ref w, ref h);
        Assert.Equal(new[] { 640, 480 }, new[] { w, h });
        Assert.True(video.Play());
        Assert.Equal(1, Video.SimGet("Playing"));
        Assert.True(video.Stop());
        Assert.Equal(0, Video.SimGet("Playing"));
        Assert.True(video.SetPreviewResolution(SmartVideo.PREVIEWRESOLUTIONS.PREVIEW800X600));
        video.GetPreviewResolution(ref w, ref h);
        Assert.Equal(new[] { 800, 600 }, new[] { w, h });

        Assert.True(video.SetCaptureResolution(SmartVideo.CAPTURERESOLUTIONS.CAPTURE320X240));
        video.GetCaptureResolution(ref w, ref h);
        Assert.Equal(new[] { 320, 240 }, new[] { w, h });
        Video.SimSet("Scene", 0x80);
        // 320 x 240 pixels at two bytes each is 153600 bytes, all expected to equal the Scene
        // value.
        var frame = new byte[320 * 240 * 2];
        Assert.True(video.ImageMemoryCapture(frame));
        Assert.True(frame.All(b => b == 0x80));
        string path = Path.GetTempFileName();
        Assert.True(video.CaptureStillImage(path));
        // The still image file must hold the same bytes as the memory capture.
        Assert.Equal(frame, File.ReadAllBytes(path));
        File.Delete(path);
    }

    [Fact]
    public void VideoEncodesThroughInitRunStopEnd()
    {
        var video = Certified();
        video.SetEncodingParameter1("/tmp/clip.264", 30, 2000000);
        video.SetEncodingParameter2(15, 20, 30, 1f);
        // Both parameter calls pass their values on immediately, before InitEncoding.
        Assert.Equal(30, Video.SimGet("FrameRate"));
        Assert.Equal(2000000, Video.SimGet("Bitrate"));
        Assert.Equal(new double[] { 15, 20, 30, 1 }, new[] { "Gop", "IntraQp", "QpMax", "Gamma" }.Select(Video.SimGet));
        Assert.True(video.InitEncoding());
        Assert.True(video.RunEncoding());
        // Encoding reads 2 while running and 0 after EndEncoding.
        Assert.Equal(2, Video.SimGet("Encoding"));
        Assert.True(video.StopEncoding());
        Assert.True(video.EndEncoding());
        Assert.Equal(0, Video.SimGet("Encoding"));
    }

    [Fact]
    public void VideoSendsPictureControlsOnlyAfterInitialization()
    {
        var video = Certified();
        video.SourceChannel = SmartVideo.INPUTCHANNEL.CHANNEL3;
        video.BrightnessControl = 200;
        // Controls set before Initialization change the properties but are not sent, so the
        // library still shows 0.
        Assert.Equal(0, Video.SimGet("SourceChannel"));
        Assert.Equal(0, Video.SimGet("Brightness"));
        video.Initialization(SmartVideo.PREVIEWRESOLUTIONS.PREVIEW320X240);
        video.SourceChannel = SmartVideo.INPUTCHANNEL.CHANNEL2;
        video.BrightnessControl = 200;
        video.HueControl = -50;
        video.ContrastControl = 90;
        video.ColorSaturationControl = 60;
        Assert.Equal(new double[] { 2, 200, -50, 90, 60 },
            new[] { "SourceChannel", "Brightness", "Hue", "Contrast", "Saturation" }.Select(Video.SimGet));
        // Resets the properties and the library together: 128 for brightness, contrast and
        // saturation, and 0 for hue.
        video.SetDefaultControl();
        Assert.Equal(new[] { 128, 0, 128, 128 },
            new[] { video.BrightnessControl, video.HueControl, video.ContrastControl, video.ColorSaturationControl });
        Assert.Equal(new double[] { 128, 0, 128, 128 },
            new[] { "Brightness", "Hue", "Contrast", "Saturation" }.Select(Video.SimGet));
    }
}

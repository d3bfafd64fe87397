/* Stand-in for the IEC-667 camera core \Windows\SmartVideoCoreDll.dll (a device, not rebuilt):
 * a plain camera with no real video. Settings are stored and read back; a captured frame is
 * capture width x height x 2 bytes (YUV 4:2:2), every byte the input "Scene" a test sets; a
 * still image is that frame written to the given file. Encoding runs Init, Run, Stop/End in
 * register "Encoding" (0 idle, 1 initialised, 2 running). */
#include <stdio.h>
#include <stdint.h>
#include <string.h>
#include "sim.h"

static const int preview[][2] = { {160,96}, {192,144}, {240,144}, {256,192}, {320,192}, {320,240},
    {380,228}, {448,336}, {480,288}, {512,384}, {560,336}, {576,432}, {640,384}, {640,480},
    {720,480}, {800,480}, {800,600} };
static const int capture[][2] = { {160,96}, {192,144}, {240,144}, {256,192}, {320,192}, {320,240},
    {448,336}, {480,288}, {560,336}, {576,432}, {640,384}, {640,480}, {720,480} };
#define COUNT(t) ((int)(sizeof t / sizeof t[0]))

int SetPreviewResolution(int sel)
{
    if (sel < 0 || sel >= COUNT(preview)) return 0;
    set("PreviewResolution", sel);
    return 1;
}
void GetPreviewResolution(int *w, int *h) { int i = (int)get("PreviewResolution"); *w = preview[i][0]; *h = preview[i][1]; }
int SetCaptureResolution(int sel)
{
    if (sel < 0 || sel >= COUNT(capture)) return 0;
    set("CaptureResolution", sel);
    return 1;
}
void GetCaptureResolution(int *w, int *h) { int i = (int)get("CaptureResolution"); *w = capture[i][0]; *h = capture[i][1]; }

int Initialization(int sel) { if (!SetPreviewResolution(sel)) return 0; set("Initialized", 1); return 1; }
void SetPreviewWindowHandle(intptr_t hWnd) { set("PreviewWindow", (double)hWnd); }
int Play(void) { if (!get("Initialized")) return 0; set("Playing", 1); return 1; }
int Stop(void) { set("Playing", 0); return 1; }

static size_t frame_size(void) { int w, h; GetCaptureResolution(&w, &h); return (size_t)w * h * 2; }
int ImageMemoryCapture1(unsigned char *buf)
{
    if (!get("Initialized")) return 0;
    memset(buf, (int)get("Scene"), frame_size());
    return 1;
}
int CaptureStillImage(const char *path)
{
    size_t i, n = frame_size();
    FILE *f;
    if (!get("Initialized") || !(f = fopen(path, "wb"))) return 0;
    for (i = 0; i < n; i++) fputc((int)get("Scene"), f);
    fclose(f);
    return 1;
}

void SetEncodingParameter1(const char *path, unsigned frameRate, unsigned bitrate)
{
    settext("EncodingFile", path);
    set("FrameRate", frameRate);
    set("Bitrate", bitrate);
}
void SetEncodingParameter2(unsigned gop, unsigned intraQp, unsigned qpMax, float gamma)
{
    set("Gop", gop);
    set("IntraQp", intraQp);
    set("QpMax", qpMax);
    set("Gamma", gamma);
}
static int encoding(double from, double to) { if (get("Encoding") != from) return 0; set("Encoding", to); return 1; }
int InitEncoding(void) { return *gettext_("EncodingFile") && encoding(0, 1); }
int RunEncoding(void) { return encoding(1, 2); }
int StopEncoding(void) { return encoding(2, 1); }
int EndEncoding(void) { if (!get("Encoding")) return 0; set("Encoding", 0); return 1; }

void SetSourceChannel(int ch) { set("SourceChannel", ch); }
void SetBrightnessControl(int v) { set("Brightness", v); }
void SetHueControl(int v) { set("Hue", v); }
void SetContrastControl(int v) { set("Contrast", v); }
void SetColorSaturationControl(int v) { set("Saturation", v); }
void SetDefaultControl(void) { set("Brightness", 128); set("Hue", 0); set("Contrast", 128); set("Saturation", 128); }

/* Stand-in for Windows CE's coredll (not the OS): reboot and power requests are only counted,
 * device files open to a handle that gives no device identity, and text converts through
 * iconv with the system code page (CP_ACP, 0) taken as CP949. */
#include <errno.h>
#include <iconv.h>
#include <stdio.h>
#include <stdint.h>
#include "sim.h"

int RegFlushKey(unsigned int key) { count("RegFlushKey"); return 0; }
int SetCleanRebootFlag(void) { count("SetCleanRebootFlag"); return 0; }
int KernelIoControl(int code, void *in, int inSize, void *out, int outSize, int *returned)
{
    count("KernelIoControl");
    set("KernelIoControlCode", code);
    return 1;
}
int SetSystemPowerState(const char *state, int flags, int options)
{
    count("SetSystemPowerState");
    set("SetSystemPowerStateFlags", flags);
    return 0;
}

intptr_t CreateFile(const char *name, unsigned a, unsigned b, void *c, unsigned d, unsigned e, void *f)
{
    count("CreateFile");
    return 1;
}
int DeviceIoControl(intptr_t h, unsigned code, void *in, unsigned inSize, void *out, unsigned outSize, void *returned, void *ov)
{
    count("DeviceIoControl");
    return 0;
}
int CloseHandle(intptr_t h) { count("CloseHandle"); return 1; }

static const char *codepage(unsigned cp) { static char n[16]; if (!cp) return "CP949"; snprintf(n, sizeof n, "CP%u", cp); return n; }

/* As on the device, a character the target code page lacks, or a byte the source code page
 * lacks, becomes the default character '?' and the conversion goes on; unit is the size of one
 * source character unit. With no output buffer (outLen 0) the bytes are only counted. */
static size_t convert(const char *to, const char *from, size_t unit, char *in, size_t inLen, char *out, size_t outLen)
{
    char probe[4096];
    size_t total = 0, skip;
    iconv_t cd = iconv_open(to, from);
    if (cd == (iconv_t)-1) return 0;
    while (inLen > 0)
    {
        char *o = outLen ? out + total : probe;
        size_t room = outLen ? outLen - total : sizeof probe, left = room;
        size_t r = iconv(cd, &in, &inLen, &o, &left);
        total += room - left;
        if (r != (size_t)-1 || (errno == E2BIG && !outLen)) continue;
        if (errno == E2BIG || (outLen && total == outLen)) break;
        if (outLen) out[total] = '?';
        total++;
        skip = inLen < unit ? inLen : unit;
        in += skip;
        inLen -= skip;
    }
    iconv_close(cd);
    return total;
}

/* The wide string arrives as UTF-16 (LPWStr); the bytes go to the caller's array, or only
 * their count when the array size is 0. */
int WideCharToMultiByte(unsigned cp, unsigned flags, char *wide, int chars, char *bytes, int size, void *def, int *usedDef)
{
    if (usedDef) *usedDef = 0;
    return (int)convert(codepage(cp), "UTF-16LE", 2, wide, (size_t)chars * 2, bytes, size > 0 ? (size_t)size : 0);
}

/* Mono hands a StringBuilder over as a UTF-8 buffer of its capacity (chars) in bytes and
 * converts it back; the count returned is of characters. */
int MultiByteToWideChar(unsigned cp, int flags, char *bytes, int len, char *wide, int chars)
{
    size_t n = chars > 0 ? convert("UTF-8", codepage(cp), 1, bytes, (size_t)len, wide, (size_t)chars) : 0;
    int i, c = 0;
    if ((int)n < chars) wide[n] = 0;
    for (i = 0; i < (int)n; i++) if ((wide[i] & 0xC0) != 0x80) c++;
    return c;
}

/* Stand-in for the IEC-667 driver: GPIO entries of \Windows\IEC667HWCON.dll (a device, not rebuilt).
 * Per port X = A..H: "PortDirX" (direction byte, bit 1 = output), "PortOutX" (output latch) and
 * "PortInX" (input pins, set by a test). A read gives the latch on output pins, the inputs on the rest. */
#include "sim.h"

static int dir(int p) { return (int)geti("PortDir%c", p); }
static int out(int p) { return (int)geti("PortOut%c", p); }
static int bit(int v, int n, int on) { return on ? v | 1 << n : v & ~(1 << n); }
static int data(int p) { return (out(p) & dir(p)) | ((int)geti("PortIn%c", p) & ~dir(p) & 0xFF); }

#define PORT(X) \
void SetPort##X##BitCfg(int port, int bitdir) { seti("PortDir%c", #X[0], bit(dir(#X[0]), port, bitdir)); } \
int SetPort##X##Cfg(int portcfg) { seti("PortDir%c", #X[0], portcfg & 0xFF); return 1; } \
int SetPort##X##Bit(int port, int bitValue) { seti("PortOut%c", #X[0], bit(out(#X[0]), port, bitValue)); return 1; } \
int SetPort##X##Data(int datas) { seti("PortOut%c", #X[0], datas & 0xFF); return 1; } \
unsigned char GetPort##X##Bit(int port) { return data(#X[0]) >> port & 1; } \
unsigned char GetPort##X##Data(void) { return data(#X[0]); }

PORT(A) PORT(B) PORT(C) PORT(D) PORT(E) PORT(F) PORT(G) PORT(H)

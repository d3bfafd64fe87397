/* Stand-in for the IEC-266 driver \Windows\IEC266HWCON.dll (a device, not rebuilt).
 * Tests set inputs (ADC0.., the ACK the I2C device gives, the bytes it serves) and read what
 * was sent through the Sim* exports of sim.h. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include "sim.h"
/* The battery and sound calls are the IEC-1000 driver's (same exports, same registers). */
#include "iec1000hwcon.c"

/* ADC: "ADCn" is what channel n measures. */
int GetADCData(int ch) { return (int)geti("ADC%d", ch); }
void SetADCPrescale(uint64_t val) { set("ADCPrescale", (double)val); }
void SetFiltering(int enable) { set("Filtering", enable); }
int GetDetailFilteringADCData(int ch, int rawCnt, int availableCnt)
{
    set("RawdataCnt", rawCnt);
    set("AvailableCnt", availableCnt);
    return (int)geti("ADC%d", ch);
}

/* I2C: transaction n (from 1) is logged as text "IICn", e.g. "S 98 0A BC P" (start, bytes
 * written, stop); a read logs "<12A" (byte 0x12, ACK sent) or "<12N". Reads take bytes
 * from text "IICQueue" (hex, space separated); "IICNack" set makes writes unacknowledged. */
static void iic_log(const char *fmt, int v)
{
    char k[16], s[260], add[16];
    snprintf(k, sizeof k, "IIC%d", (int)get("IICTransactions"));
    snprintf(add, sizeof add, fmt, v);
    snprintf(s, sizeof s, "%s%s", gettext_(k), add);
    settext(k, s);
}
void Init(void) { count("Init"); }
void SetACKWaitTimeOut(uint64_t timeout) { set("ACKWaitTimeOut", (double)timeout); }
void SetSpeed(int64_t speed) { set("Speed", (double)speed); }
void StartSignal(void) { count("IICTransactions"); iic_log("S", 0); }
void StopSignal(void) { iic_log(" P", 0); }
int WriteByte(unsigned char b) { iic_log(" %02X", b); return get("IICNack") == 0; }
unsigned char ReadByte(int ack)
{
    char *rest, q[260];
    int b;
    snprintf(q, sizeof q, "%s", gettext_("IICQueue"));
    b = (int)strtol(q, &rest, 16);
    settext("IICQueue", rest);
    iic_log(ack ? " <%02XA" : " <%02XN", b);
    return (unsigned char)b;
}

/* PWM: channel n's settings and "PWMnRunning"; PWMRestore stops both. */
void SetPWMPrescaler(unsigned char v) { set("PWMPrescaler", v); }
void SetPWMClkDivider1(unsigned char v) { set("PWMClkDivider1", v); }
void SetPWMClkDivider2(unsigned char v) { set("PWMClkDivider2", v); }
void SetPWMCounter1(uint32_t v) { set("PWMCounter1", v); }
void SetPWMCounter2(uint32_t v) { set("PWMCounter2", v); }
void SetPWMDeadTime(unsigned char v) { set("PWMDeadTime", v); }
void SetPWMPolarity1(int lowActive) { set("PWMPolarity1", lowActive); }
void SetPWMPolarity2(int lowActive) { set("PWMPolarity2", lowActive); }
void SetPWMCarryFreq1(unsigned char pre, unsigned char div, uint32_t cnt) { SetPWMPrescaler(pre); SetPWMClkDivider1(div); SetPWMCounter1(cnt); }
void SetPWMCarryFreq2(unsigned char pre, unsigned char div, uint32_t cnt) { SetPWMPrescaler(pre); SetPWMClkDivider2(div); SetPWMCounter2(cnt); }
void SetPWMDutyRate1(double v) { set("PWMDutyRate1", v); }
void SetPWMDutyRate2(double v) { set("PWMDutyRate2", v); }
void Start_PWM1(void) { set("PWM1Running", 1); }
void Start_PWM2(void) { set("PWM2Running", 1); }
void Stop_PWM1(void) { set("PWM1Running", 0); }
void Stop_PWM2(void) { set("PWM2Running", 0); }
void PWMRestore(void) { count("PWMRestore"); Stop_PWM1(); Stop_PWM2(); }

/* GPIO ports A and B: "PortXDir" (bit set: output), "PortXOut" (output latch), "PortXIn"
 * (input pins, set by a test). A read gives the latch on output pins, the inputs elsewhere.
 * "DISWMode" is the digital-input switch mode (0: OFF). */
int GetDISWMode(void) { return (int)get("DISWMode"); }
static double port_get(char p, const char *r) { char k[16]; snprintf(k, sizeof k, "Port%c%s", p, r); return get(k); }
static void port_set(char p, const char *r, int v) { char k[16]; snprintf(k, sizeof k, "Port%c%s", p, r); set(k, v & 0xFF); }
static void port_bit(char p, const char *r, int bit, int v)
{
    int x = (int)port_get(p, r);
    port_set(p, r, v ? x | 1 << bit : x & ~(1 << bit));
}
static int port_read(char p)
{
    int dir = (int)port_get(p, "Dir");
    return ((int)port_get(p, "Out") & dir) | ((int)port_get(p, "In") & ~dir & 0xFF);
}
#define PORT(X) \
void SetPort##X##BitCfg(int bit, int v) { port_bit(#X[0], "Dir", bit, v); } \
int SetPort##X##Cfg(int v) { port_set(#X[0], "Dir", v); return 1; } \
int SetPort##X##Bit(int bit, int v) { port_bit(#X[0], "Out", bit, v); return 1; } \
int SetPort##X##Data(int v) { port_set(#X[0], "Out", v); return 1; } \
unsigned char GetPort##X##Bit(int bit) { return (port_read(#X[0]) >> bit) & 1; } \
unsigned char GetPort##X##Data(void) { return (unsigned char)port_read(#X[0]); }
PORT(A)
PORT(B)

/* Input counter modules A1, A2, B1, B2, registers named after the module, e.g. "B1Count2" (pin
 * 2's count, advanced by SimPulse unless "B1Paused2"), "B1Status1" (pin status), "B1Encoder1",
 * "B1Mode", "B1Width", "B1Speed", "B1Firmware". "B1ReadFail" set makes reads fail. */
static double cnt_get(const char *m, const char *r, int i) { char k[48]; snprintf(k, sizeof k, i ? "%s%s%d" : "%s%s", m, r, i); return get(k); }
static void cnt_set(const char *m, const char *r, int i, double v) { char k[48]; snprintf(k, sizeof k, i ? "%s%s%d" : "%s%s", m, r, i); set(k, v); }
void SimPulse(const char *m, int pin, double n)
{
    if (!cnt_get(m, "Paused", pin)) cnt_set(m, "Count", pin, cnt_get(m, "Count", pin) + n);
}
#define COUNTER(M) \
int InputCounter##M##_Initial(int speed) { cnt_set(#M, "Speed", 0, speed); return 1; } \
int InputCounter##M##_Firmware(void) { return (int)cnt_get(#M, "Firmware", 0); } \
int InputCounter##M##_SetMode(int mode) { cnt_set(#M, "Mode", 0, mode); return 1; } \
int InputCounter##M##_GetMode(void) { return (int)cnt_get(#M, "Mode", 0); } \
int InputCounter##M##_SetCounterDataWidth(int w) { cnt_set(#M, "Width", 0, w); return 1; } \
int InputCounter##M##_ReadCounter32(int pin, uint32_t *v) { *v = (uint32_t)(uint64_t)cnt_get(#M, "Count", pin); return !cnt_get(#M, "ReadFail", 0); } \
int InputCounter##M##_ReadCounter64(int pin, uint64_t *v) { *v = (uint64_t)cnt_get(#M, "Count", pin); return !cnt_get(#M, "ReadFail", 0); } \
void InputCounter##M##_ResetCounter(int pin) { cnt_set(#M, "Count", pin, 0); } \
void InputCounter##M##_PauseCounter(int pin, int pause) { cnt_set(#M, "Paused", pin, pause); } \
int InputCounter##M##_ReadPinStatus(int pin) { return (int)cnt_get(#M, "Status", pin); } \
int InputCounter##M##_ReadEncoderCounter(int ch, int32_t *v) { *v = (int32_t)cnt_get(#M, "Encoder", ch); return !cnt_get(#M, "ReadFail", 0); } \
void InputCounter##M##_ResetEncoderCounter(int ch) { cnt_set(#M, "Encoder", ch, 0); }
COUNTER(A1)
COUNTER(A2)
COUNTER(B1)
COUNTER(B2)

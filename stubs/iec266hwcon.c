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

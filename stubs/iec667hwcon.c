/* Stand-in for the IEC-667 driver \Windows\IEC667HWCON.dll (a device, not rebuilt): ADC, I2C,
 * PWM, the four input counter modules, and the battery and sound entries, which are those of
 * the IEC-1000 driver (iec1000hwcon.c). Inputs a test sets: "ADC<ch>"; "IICData" (the byte a
 * slave answers) and "IICNoAck" (no slave acknowledges); per counter module M (B1, B2, A1,
 * A2) "<M>Counter1/2", "<M>Pin1/2", "<M>Encoder", "<M>Firmware" and "<M>ChecksumError"
 * (reads fail). The I2C bus is logged in text "IICLog" as "S 98 12 34 P;" (start, bytes
 * written, "R+"/"R-" for a read with/without ACK, stop). */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include "sim.h"
#include "iec1000hwcon.c"

int GetADCData(int ch) { return (int)geti("ADC%d", ch); }
void SetADCPrescale(uint64_t prescaler) { set("ADCPrescale", (double)prescaler); }
void SetFiltering(int filtering) { set("ADCFiltering", filtering); }
int GetDetailFilteringADCData(int ch, int rawCount, int availableCount)
{
    set("ADCRawCount", rawCount);
    set("ADCAvailableCount", availableCount);
    return (int)geti("ADC%d", ch);
}

static void iic_log(const char *s)
{
    char log[260];
    snprintf(log, sizeof log, "%s%s", gettext_("IICLog"), s);
    settext("IICLog", log);
}
void Init(void) { count("IICInit"); }
void SetACKWaitTimeOut(uint64_t wait) { set("IICAckWait", (double)wait); }
void SetSpeed(int64_t speed) { set("IICSpeed", (double)speed); }
void StartSignal(void) { iic_log("S"); }
void StopSignal(void) { iic_log(" P;"); }
int WriteByte(unsigned char data)
{
    char s[8];
    snprintf(s, sizeof s, " %02X", data);
    iic_log(s);
    return get("IICNoAck") == 0;
}
unsigned char ReadByte(int ack) { iic_log(ack ? " R+" : " R-"); return (unsigned char)get("IICData"); }

void SetPWMPrescaler(unsigned char prescaler) { set("PWMPrescaler", prescaler); }
void SetPWMDeadTime(unsigned char offset) { set("PWMDeadTime", offset); }
void PWMRestore(void) { count("PWMRestore"); set("PWMRun1", 0); set("PWMRun2", 0); }
#define PWM(n) \
void SetPWMClkDivider##n(unsigned char div) { set("PWMClkDivider" #n, div); } \
void SetPWMCounter##n(uint32_t counter) { set("PWMCounter" #n, counter); } \
void SetPWMPolarity##n(int polarity) { set("PWMPolarity" #n, polarity); } \
void SetPWMCarryFreq##n(unsigned char prescaler, unsigned char div, uint32_t counter) \
{ SetPWMPrescaler(prescaler); SetPWMClkDivider##n(div); SetPWMCounter##n(counter); } \
void SetPWMDutyRate##n(double duty) { set("PWMDutyRate" #n, duty); } \
void Start_PWM##n(void) { set("PWMRun" #n, 1); } \
void Stop_PWM##n(void) { set("PWMRun" #n, 0); }
PWM(1)
PWM(2)

/* Counter module M: pin registers "<M>Counter<pin>", "<M>Pause<pin>", "<M>Pin<pin>". */
static const char *reg(const char *m, const char *name, int pin)
{
    static __thread char k[48];
    snprintf(k, sizeof k, "%s%s%d", m, name, pin);
    return k;
}
#define COUNTER(M) \
int InputCounter##M##_Initial(int speed) { set(#M "Speed", speed); return 1; } \
int InputCounter##M##_Firmware(void) { return (int)get(#M "Firmware"); } \
int InputCounter##M##_SetMode(int mode) { set(#M "Mode", mode); return 1; } \
int InputCounter##M##_GetMode(void) { return (int)get(#M "Mode"); } \
int InputCounter##M##_SetCounterDataWidth(int width) \
{ if (width != 1 && width != 2) return 0; set(#M "Width", width); return 1; } \
int InputCounter##M##_ReadCounter32(int pin, uint32_t *value) \
{ *value = (uint32_t)(uint64_t)get(reg(#M, "Counter", pin)); return get(#M "ChecksumError") == 0; } \
int InputCounter##M##_ReadCounter64(int pin, uint64_t *value) \
{ *value = (uint64_t)get(reg(#M, "Counter", pin)); return get(#M "ChecksumError") == 0; } \
void InputCounter##M##_ResetCounter(int pin) { set(reg(#M, "Counter", pin), 0); } \
void InputCounter##M##_PauseCounter(int pin, int pause) { set(reg(#M, "Pause", pin), pause); } \
int InputCounter##M##_ReadPinStatus(int pin) { return (int)get(reg(#M, "Pin", pin)); } \
int InputCounter##M##_ReadEncoderCounter(int ch, int *value) \
{ *value = (int)get(#M "Encoder"); return get(#M "ChecksumError") == 0; } \
void InputCounter##M##_ResetEncoderCounter(int ch) { set(#M "Encoder", 0); }
COUNTER(B1)
COUNTER(B2)
COUNTER(A1)
COUNTER(A2)

/* Stand-in for the IEC-1000 driver IEC1000HWCON.DLL (a device, not rebuilt): battery,
 * sound and reboot registers. Tests set the measured voltage ("BatteryVoltage") and external
 * power ("ExtDCPowerIN") and read what was sent through the Sim* exports of sim.h. */
#include <stdint.h>
#include "sim.h"

void SetBatteryVoltageLimit(double max, double min) { set("MaxVoltage", max); set("MinVoltage", min); }
void SetExtDCPowerInOffsetVoltage(double offset) { set("OffsetVoltage", offset); }
int IsExtDCPowerIN(void) { return get("ExtDCPowerIN") != 0; }
void GetBatteryVoltage1(double *voltage) { *voltage = get("BatteryVoltage"); }
int GetBatteryPercent(void)
{
    double max = get("MaxVoltage"), min = get("MinVoltage"), p;
    if (max <= min) return 0;
    p = (get("BatteryVoltage") - min) * 100 / (max - min);
    return p < 0 ? 0 : p > 100 ? 100 : (int)p;
}
void PowerOFF(void) { count("PowerOFF"); }

void SetPlayFilePath(const char *path) { settext("PlayFilePath", path); }
uint64_t GetVolume(void) { return (uint64_t)get("Volume"); }
void SetVolume(uint64_t volume) { set("Volume", (double)volume); }
int Play_Sound(void) { if (!*gettext_("PlayFilePath")) return 0; set("Playing", 1); return 1; }
int Stop_Sound(void) { set("Playing", 0); return 1; }
void Pause_Sound(void) { set("Playing", 0); count("Pause"); }
int Is_Play(void) { return get("Playing") != 0; }

void Reboot(void) { count("Reboot"); }

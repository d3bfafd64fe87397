/* Stand-in for the IEC-667 camera core \Windows\SmartVideoCoreDll.dll (a device, not rebuilt). */
#include "sim.h"

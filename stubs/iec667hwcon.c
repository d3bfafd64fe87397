/* Stand-in for the IEC-667 driver \Windows\IEC667HWCON.dll (a device, not rebuilt). */
#include "sim.h"

/* Stand-in for the IEC-266 driver \Windows\IEC266HWCON.dll (a device, not rebuilt). */
#include "sim.h"

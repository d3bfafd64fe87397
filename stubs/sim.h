/* Stand-in device (not the maker's driver): a register file of named values shared by the
 * exports of one stand-in library. What the library writes is stored and reads back; a test
 * sets inputs and reads outputs through the Sim* exports (SimGet, SimSet, SimGetText,
 * SimSetText, SimReset). */
double get(const char *name);
void set(const char *name, double v);
void count(const char *name);
/* Registers of numbered units: geti("ADC%d", 2) is register "ADC2". */
double geti(const char *fmt, int i);
void seti(const char *fmt, int i, double v);
const char *gettext_(const char *name);
void settext(const char *name, const char *s);

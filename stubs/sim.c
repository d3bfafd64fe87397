/* Stand-in device (not the maker's driver): a register file of named values shared by the
 * exports of one stand-in library. What the library writes is stored and reads back; a test
 * sets inputs and reads outputs through the Sim* exports (SimGet, SimSet, SimGetText,
 * SimSetText, SimReset). */
#include "sim.h"
#include <pthread.h>
#include <stdio.h>
#include <string.h>

#define SIM_MAX 1024
static struct { char name[48]; double v; char s[260]; } sim_reg[SIM_MAX];
static int sim_n;
static pthread_mutex_t sim_lock = PTHREAD_MUTEX_INITIALIZER;

static int sim_find(const char *name)
{
    int i;
    for (i = 0; i < sim_n; i++)
        if (!strcmp(sim_reg[i].name, name)) return i;
    if (sim_n == SIM_MAX) return SIM_MAX - 1;
    snprintf(sim_reg[sim_n].name, sizeof sim_reg[0].name, "%s", name);
    sim_reg[sim_n].v = 0;
    sim_reg[sim_n].s[0] = 0;
    return sim_n++;
}

double get(const char *name)
{
    double v;
    pthread_mutex_lock(&sim_lock);
    v = sim_reg[sim_find(name)].v;
    pthread_mutex_unlock(&sim_lock);
    return v;
}

void set(const char *name, double v)
{
    pthread_mutex_lock(&sim_lock);
    sim_reg[sim_find(name)].v = v;
    pthread_mutex_unlock(&sim_lock);
}

void count(const char *name) { pthread_mutex_lock(&sim_lock); sim_reg[sim_find(name)].v++; pthread_mutex_unlock(&sim_lock); }


double geti(const char *fmt, int i) { char k[48]; snprintf(k, sizeof k, fmt, i); return get(k); }
void seti(const char *fmt, int i, double v) { char k[48]; snprintf(k, sizeof k, fmt, i); set(k, v); }

const char *gettext_(const char *name)
{
    const char *s;
    pthread_mutex_lock(&sim_lock);
    s = sim_reg[sim_find(name)].s;
    pthread_mutex_unlock(&sim_lock);
    return s;
}

void settext(const char *name, const char *s)
{
    pthread_mutex_lock(&sim_lock);
    snprintf(sim_reg[sim_find(name)].s, sizeof sim_reg[0].s, "%s", s ? s : "");
    pthread_mutex_unlock(&sim_lock);
}

double SimGet(const char *name) { return get(name); }
void SimSet(const char *name, double v) { set(name, v); }
const char *SimGetText(const char *name) { return gettext_(name); }
void SimSetText(const char *name, const char *s) { settext(name, s); }
void SimReset(void) { pthread_mutex_lock(&sim_lock); sim_n = 0; pthread_mutex_unlock(&sim_lock); }

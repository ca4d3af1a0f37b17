/* Stand-in for GetCPUUsageLib.dll, whose GetCPUUsage GlobalEventIndicatorCtrl samples for the CPU
 * load it shows: the share of time all processors were busy, in percent, since the previous call
 * (since boot on the first), from the first line of /proc/stat. Built by stubs/Stubs.csproj with
 * gcc; mapped by Client.dll.config. */
#include <stdint.h>
#include <stdio.h>

static unsigned long long last_busy, last_total;

int32_t GetCPUUsage(void)
{
    unsigned long long user = 0, nice = 0, system = 0, idle = 0, iowait = 0, irq = 0, softirq = 0, steal = 0;
    unsigned long long busy, total, delta_busy, delta_total;
    FILE *f = fopen("/proc/stat", "r");
    if (f == NULL)
        return 0;
    if (fscanf(f, "cpu %llu %llu %llu %llu %llu %llu %llu %llu", &user, &nice, &system, &idle, &iowait, &irq, &softirq, &steal) < 4) {
        fclose(f);
        return 0;
    }
    fclose(f);
    busy = user + nice + system + irq + softirq + steal;
    total = busy + idle + iowait;
    delta_busy = busy - last_busy;
    delta_total = total - last_total;
    last_busy = busy;
    last_total = total;
    return delta_total == 0 ? 0 : (int32_t)(delta_busy * 100 / delta_total);
}

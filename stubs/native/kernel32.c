/* Stand-in for the kernel32.dll memory functions that RemoteController.Win32 calls, for Mono on
 * Linux: LocalAlloc and LocalFree on the C heap. Built by stubs/Stubs.csproj with gcc; mapped by
 * Client.dll.config. */
#include <stdint.h>
#include <stdlib.h>

#define LMEM_ZEROINIT 0x40

void *LocalAlloc(int32_t flags, int32_t size)
{
    return (flags & LMEM_ZEROINIT) ? calloc(1, (size_t)size) : malloc((size_t)size);
}

void *LocalFree(void *memory)
{
    free(memory);
    return NULL;
}

/* GlobalMemoryStatus, which GlobalEventIndicatorCtrl samples for the memory it shows: read from
 * /proc/meminfo and /proc/self/status. SIZE_T counts, as on Windows, so one layout fits the caller's
 * bitness. The swap stands for the page file. */
#include <stdio.h>
#include <string.h>

typedef struct {
    uint32_t dwLength;
    uint32_t dwMemoryLoad;
    size_t dwTotalPhys;
    size_t dwAvailPhys;
    size_t dwTotalPageFile;
    size_t dwAvailPageFile;
    size_t dwTotalVirtual;
    size_t dwAvailVirtual;
} MEMORYSTATUS;

static size_t read_kb(const char *path, const char *key)
{
    char line[256];
    unsigned long long kb = 0;
    size_t len = strlen(key);
    FILE *f = fopen(path, "r");
    if (f == NULL)
        return 0;
    while (fgets(line, sizeof line, f) != NULL) {
        if (strncmp(line, key, len) == 0 && line[len] == ':') {
            sscanf(line + len + 1, "%llu", &kb);
            break;
        }
    }
    fclose(f);
    return (size_t)(kb * 1024);
}

int32_t GlobalMemoryStatus(MEMORYSTATUS *status)
{
    size_t used_virtual = read_kb("/proc/self/status", "VmSize");
    status->dwLength = sizeof *status;
    status->dwTotalPhys = read_kb("/proc/meminfo", "MemTotal");
    status->dwAvailPhys = read_kb("/proc/meminfo", "MemAvailable");
    status->dwMemoryLoad = status->dwTotalPhys == 0 ? 0
        : (uint32_t)(100 - (unsigned long long)status->dwAvailPhys * 100 / status->dwTotalPhys);
    status->dwTotalPageFile = read_kb("/proc/meminfo", "SwapTotal");
    status->dwAvailPageFile = read_kb("/proc/meminfo", "SwapFree");
    /* the user address space: 2 GB for a 32-bit process, 128 TB for a 64-bit one */
    status->dwTotalVirtual = (size_t)(sizeof(size_t) == 8 ? 0x800000000000ULL : 0x80000000ULL);
    status->dwAvailVirtual = status->dwTotalVirtual - used_virtual;
    return 1;
}

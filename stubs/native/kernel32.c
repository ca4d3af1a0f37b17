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

/* The INI file calls of IniFileNameSpace.IniFile, done for real on the file: "[section]" lines
 * and "key=value" lines, section and key names compared without regard to case. */
#include <stdio.h>
#include <string.h>
#include <strings.h>

static char *read_all(const char *path, long *length)
{
    FILE *file = fopen(path, "rb");
    char *text;
    *length = 0;
    if (file == NULL) {
        return calloc(1, 1);
    }
    fseek(file, 0, SEEK_END);
    *length = ftell(file);
    fseek(file, 0, SEEK_SET);
    text = calloc(1, (size_t)*length + 1);
    *length = (long)fread(text, 1, (size_t)*length, file);
    fclose(file);
    return text;
}

/* The line of text at or after *pos: its start and the length without the line break. */
static int next_line(const char *text, long length, long *pos, const char **line)
{
    long start = *pos, end = start;
    if (start >= length) {
        return -1;
    }
    while (end < length && text[end] != '\n') {
        end++;
    }
    *pos = end + 1;
    *line = text + start;
    return (int)(end > start && text[end - 1] == '\r' ? end - start - 1 : end - start);
}

static int is_section(const char *line, int n, const char *section)
{
    size_t s = strlen(section);
    return n >= 2 && line[0] == '[' && (size_t)n >= s + 2 && line[s + 1] == ']' && strncasecmp(line + 1, section, s) == 0;
}

/* The offset of the value on a "key=value" line, or -1. */
static int key_value(const char *line, int n, const char *key)
{
    size_t k = strlen(key);
    return ((size_t)n > k && strncasecmp(line, key, k) == 0 && line[k] == '=') ? (int)k + 1 : -1;
}

int32_t GetPrivateProfileString(const char *section, const char *key, const char *def, char *result, int32_t size, const char *path)
{
    long length, pos = 0;
    char *text = read_all(path, &length);
    const char *line, *value = def;
    int n, in_section = 0, value_length = (int)strlen(def), offset;
    while ((n = next_line(text, length, &pos, &line)) >= 0) {
        if (n > 0 && line[0] == '[') {
            in_section = is_section(line, n, section);
        } else if (in_section && (offset = key_value(line, n, key)) >= 0) {
            value = line + offset;
            value_length = n - offset;
            break;
        }
    }
    if (value_length > size - 1) {
        value_length = size - 1;
    }
    memcpy(result, value, (size_t)value_length);
    result[value_length] = 0;
    free(text);
    return value_length;
}

int64_t WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    long length, pos = 0, insert = -1, replace_end = -1;
    char *text = read_all(path, &length);
    const char *line;
    int n, in_section = 0, found_section = 0;
    FILE *file;
    while ((n = next_line(text, length, &pos, &line)) >= 0) {
        if (n > 0 && line[0] == '[') {
            if (in_section) {
                break;
            }
            in_section = is_section(line, n, section);
            found_section |= in_section;
            if (in_section) {
                insert = pos;
            }
        } else if (in_section && key_value(line, n, key) >= 0) {
            insert = line - text;
            replace_end = pos < length ? pos : length;
            break;
        } else if (in_section && n > 0) {
            insert = pos;
        }
    }
    file = fopen(path, "wb");
    if (file == NULL) {
        free(text);
        return 0;
    }
    if (!found_section) {
        fwrite(text, 1, (size_t)length, file);
        if (length > 0 && text[length - 1] != '\n') {
            fputs("\r\n", file);
        }
        fprintf(file, "[%s]\r\n%s=%s\r\n", section, key, value);
    } else {
        if (insert > length) {
            insert = length;
        }
        fwrite(text, 1, (size_t)insert, file);
        if (insert > 0 && text[insert - 1] != '\n') {
            fputs("\r\n", file);
        }
        fprintf(file, "%s=%s\r\n", key, value);
        if (replace_end < 0) {
            replace_end = insert;
        }
        fwrite(text + replace_end, 1, (size_t)(length - replace_end), file);
    }
    fclose(file);
    free(text);
    return 1;
}

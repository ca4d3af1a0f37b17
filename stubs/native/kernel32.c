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

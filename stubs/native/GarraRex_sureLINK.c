/* Stand-in for the recorder maker's GarraRex_sureLINK.dll (resolves a site's IP, DDNS or sureLINK
 * address through the maker's servers), for Mono on Linux: only the calls VV's start makes through
 * CommonClass.GarraRexSureLink, each SlinkManager engine's instance and its cache flags. Built by
 * stubs/Stubs.csproj with gcc; mapped by Client.dll.config. */
#include <stdint.h>
#include <stdlib.h>

typedef struct {
    int32_t use_cache;
    int32_t use_cache_instance;
} instance_t;

int64_t newInstance(void)
{
    return (int64_t)(intptr_t)calloc(1, sizeof(instance_t));
}

void delInstance(int64_t handle)
{
    free((void *)(intptr_t)handle);
}

void setIsUseCache(int64_t handle, int32_t is_use_cache)
{
    ((instance_t *)(intptr_t)handle)->use_cache = is_use_cache;
}

void setIsUseCacheInstance(int64_t handle, int32_t is_use_cache)
{
    ((instance_t *)(intptr_t)handle)->use_cache_instance = is_use_cache;
}

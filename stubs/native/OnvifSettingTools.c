/* Stand-in for the ONVIF device library \ONVIFDll\OnvifSettingTools.dll (talks ONVIF to the cameras
 * of the network), for Mono on Linux: only the calls the site search makes through
 * CommonClass.ONVIF.OnvifInterface. It hands out device slots and runs a search that no camera
 * answers, as no device is contacted here. Built by stubs/Stubs.csproj with gcc; mapped by
 * Client.dll.config. */
#include <stdint.h>

static int32_t opened_slots;
static int32_t searching;

int32_t ONVIF_openDevice(void)
{
    return ++opened_slots;
}

int32_t ONVIF_closeDevice(int32_t idx)
{
    return idx > 0 && idx <= opened_slots ? 0 : -1;
}

void ONVIF_searchCamera(void)
{
    searching = 1;
}

void ONVIF_stopSearchCamera(void)
{
    searching = 0;
}

/* The cameras that answered the search: none. */
void ONVIF_getNumOfSearchedDevices(int32_t *outNumOfDevices)
{
    *outNumOfDevices = 0;
}

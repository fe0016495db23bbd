/* Stand-in for the system information library of the device, VADOne_API.dll: USI_GetSysInfo fills
 * SYSINFO from the `device` file (device.h), each field from the line that bears its name. */
#include "device.h"

static const struct { const char *name; int offset, size; } fields[] = {
    {"ucDeviceName", 0, 16},       {"ucManufactureID", 16, 16},   {"ucPartNumber", 32, 16},
    {"ucConfigNumber", 48, 16},    {"ucSerialNumberMB", 64, 24},  {"ucSerialNumberRO", 88, 20},
    {"ucSerialNumberRW", 108, 24}, {"ucManufactureDate", 132, 16}, {"ucMicroPVer", 148, 32},
    {"ucBootloaderVer", 180, 32},  {"ucOSVer", 212, 32},          {"ucIPLVer", 244, 32},
    {"ucBTMACAddress", 276, 16},   {"ucWiFiMACAddresss", 292, 16}};

int USI_GetSysInfo(uint8_t *sysinfo)
{
    char value[64];
    size_t i;
    for (i = 0; i < sizeof fields / sizeof fields[0]; i++) {
        int n = device_value(fields[i].name, value, sizeof value);
        memset(sysinfo + fields[i].offset, 0, fields[i].size);
        memcpy(sysinfo + fields[i].offset, value, n < fields[i].size ? n : fields[i].size);
    }
    return 0;
}

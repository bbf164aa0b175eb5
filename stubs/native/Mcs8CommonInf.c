/*
 * Stand-in for the USB docking-station library "Mcs8CommonInf.dll" (body-camera connect,
 * switch to USB-disk mode), as declared in Client.TaltaNia dsSdk/CommSdk/CommInfo.cs.
 * Plain: no camera is ever attached, so the list is empty and every device call fails with CONNECT_FAILED.
 */
#include <stdint.h>

#define API __attribute__((visibility("default")))
enum { CONNECT_FAILED = 2 };

static int none(int *iRet) { if (iRet) *iRet = CONNECT_FAILED; return 0; }

API void *Get_Devices(int *count) { if (count) *count = 0; return 0; }
API int ZFY_Connect(int index, const char *name) { (void)index; (void)name; return 0; }
API int Init_Device(const char *IDCode, int *iRet) { (void)IDCode; return none(iRet); }
API int SetMSDC(const char *pwd, int *iRet) { (void)pwd; return none(iRet); }
API int Release_Device(void) { return 1; }

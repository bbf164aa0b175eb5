/*
 * Stand-in for the USB docking-station library "Mcs8CommonInf.dll" (body-camera connect, TF-card info,
 * switch to USB-disk mode), as declared in 006 dsSdk/CommSdk/CommInfo.cs.
 * Plain: no camera is ever attached, so the list is empty and every device call fails with CONNECT_FAILED.
 */
#include <stdint.h>

#define API __attribute__((visibility("default")))
enum { CONNECT_FAILED = 2 };

typedef struct { char cSerial[18], userNo[7], userName[33], unitNo[13], unitName[33]; } ZFY_INFO;

static int none(int *iRet) { if (iRet) *iRet = CONNECT_FAILED; return 0; }

API void *Get_Devices(int *count) { if (count) *count = 0; return 0; }
API int ZFY_Devices(int *count, void **list) { if (count) *count = 0; if (list) *list = 0; return 1; }
API int ZFY_Connect(int index, const char *name) { (void)index; (void)name; return 0; }
API int Init_Device(const char *IDCode, int *iRet) { (void)IDCode; return none(iRet); }
API int GetIDCode(const char *IDCode, int *iRet) { (void)IDCode; return none(iRet); }
API int GetZFYInfo(ZFY_INFO *info, const char *pwd, int *iRet) { (void)info; (void)pwd; return none(iRet); }
API int WriteZFYInfo(ZFY_INFO *info, const char *pwd, int *iRet) { (void)info; (void)pwd; return none(iRet); }
API int SyncDevTime(const char *pwd, int *iRet) { (void)pwd; return none(iRet); }
API int SetMSDC(const char *pwd, int *iRet) { (void)pwd; return none(iRet); }
API int ReadDeviceResolution(int w, int h, const char *pwd, int *iRet) { (void)w; (void)h; (void)pwd; return none(iRet); }
API int ReadDeviceBatteryDumpEnergy(int *battery, const char *pwd, int *iRet) { (void)battery; (void)pwd; return none(iRet); }
API int Release_Device(void) { return 1; }
/* > 0 is success; with no device nothing is sent or received */
API int MCS8_COMMON_INF_API_SendMsg(const char *msg, int len) { (void)msg; (void)len; return 0; }
API int MCS8_COMMON_INF_API_RecvMsg(char *outmsg) { (void)outmsg; return 0; }
API int MCS8_COMMON_INF_API_CMD(const char *cmd) { (void)cmd; return 0; }

/*
 * Stand-in for the LAN device search and configuration library "Streamplay\serialstreamsdk.dll"
 * (SERIALSTREAMSDK_*), as declared in 011 DevConfigApi.cs.
 * Plain: a search finds no devices (the broadcast callback is never called), config instances and stream
 * handles are handed out, and nothing is sent or received.
 */
#include <stdint.h>

#define API __attribute__((visibility("default")))

typedef void (*broadcast_data_cb)(int info, int lparam);
typedef void (*dev_config_recv_cb)(int buf, int len, int lparam);
typedef void (*dev_message_cb)(int cmdType, int message, int lparam);
typedef void (*decoded_data_cb)(void *pData, int eType, int w, int h, int u1, int u2);

static int g_next = 0;

API int SERIALSTREAMSDK_Init(void) { return 0; }
API void SERIALSTREAMSDK_Uninit(void) {}
API void SERIALSTREAMSDK_SearchDevices(broadcast_data_cb fun, int lparam) { (void)fun; (void)lparam; }
API int SERIALSTREAMSDK_CreateConfigInstance(void) { return __sync_add_and_fetch(&g_next, 1); }
API int SERIALSTREAMSDK_InitConfigInstance(int instance, const char *usr, const char *pwd, const char *devIP, int devPort,
                                           dev_config_recv_cb fun, dev_message_cb msg_fun, int lparam)
{ (void)instance; (void)usr; (void)pwd; (void)devIP; (void)devPort; (void)fun; (void)msg_fun; (void)lparam; return 0; }
API int SERIALSTREAMSDK_SetConfig(int instance, const unsigned char *pbuf, int len) { (void)instance; (void)pbuf; (void)len; return 0; }
API void SERIALSTREAMSDK_ReleaseConfigInstance(int instance) { (void)instance; }
API int SERIALSTREAMSDK_OpenRealStream(const char *url, const char *usr, const char *pwd)
{ (void)url; (void)usr; (void)pwd; return __sync_add_and_fetch(&g_next, 1); }
API void SERIALSTREAMSDK_CloseRealStream(int handle) { (void)handle; }
API void SERIALSTREAMSDK_ReleaseRealStreamHandle(int handle) { (void)handle; }
API void SERIALSTREAMSDK_SetConverDataCallback(int handle, decoded_data_cb fun, int l1, int l2) { (void)handle; (void)fun; (void)l1; (void)l2; }
API void SERIALSTREAMSDK_SetEnableRGB(int handle, int eType) { (void)handle; (void)eType; }
API void SERIALSTREAMSDK_SetSrcData(int handle, int bSrc) { (void)handle; (void)bSrc; }

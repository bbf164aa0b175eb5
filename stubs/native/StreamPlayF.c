/*
 * Stand-in for the vendor's decoder/renderer "Streamplay\StreamPlayF.dll" (StreamPlayF_API_*), as declared in
 * Client.Devices.MCS8 StreamPalyer/StreamPlayAPI.cs.  Plain: it hands out player handles and accepts frames, but decodes and
 * renders nothing (width/height stay 0, no decoded-data callback, no snapshot).
 */
#include <stdint.h>
#include <pthread.h>

#define API __attribute__((visibility("default")))
#define MAXP 1024
enum { OK = 0, UNINIT = 0x6001, INVALID = 0x6002, UNSUPPORT = 0x6FFE };

typedef void (*decoded_cb)(void *pData, int eType, int lWidth, int lHeight, intptr_t u1, intptr_t u2);
typedef struct { int ulFrameType, ulFrameLenth; int64_t llFrameStamp; } __attribute__((packed)) FrameHeader;

typedef struct { int used, playing, sound, decoder, buffer; intptr_t wnd; long long frames, bytes;
                 decoded_cb cb; intptr_t u1, u2; } Player;
static Player g_p[MAXP];
static pthread_mutex_t g_lk = PTHREAD_MUTEX_INITIALIZER;

static Player *get(intptr_t h) { return (h > 0 && h < MAXP && g_p[h].used) ? &g_p[h] : 0; }

API int StreamPlayF_API_Initialize(intptr_t *pReserved) { (void)pReserved; return OK; }

API intptr_t StreamPlayF_API_CreateInterfaceEx(void)
{
    pthread_mutex_lock(&g_lk);
    for (int i = 1; i < MAXP; i++)
        if (!g_p[i].used) { g_p[i] = (Player){ .used = 1 }; pthread_mutex_unlock(&g_lk); return i; }
    pthread_mutex_unlock(&g_lk);
    return 0;
}
API void StreamPlayF_API_Release(intptr_t h) { pthread_mutex_lock(&g_lk); if (get(h)) g_p[h].used = 0; pthread_mutex_unlock(&g_lk); }

API void StreamPlayF_API_SetDisplayWnd(intptr_t h, intptr_t wnd) { Player *p = get(h); if (p) p->wnd = wnd; }
API void StreamPlayF_API_SetMediaBuffer(intptr_t h, int len) { Player *p = get(h); if (p) p->buffer = len; }
API void StreamPlayF_API_SetDecoderID(intptr_t h, int id) { Player *p = get(h); if (p) p->decoder = id; }
API int StreamPlayF_API_Play(intptr_t h) { Player *p = get(h); if (!p) return INVALID; p->playing = 1; return OK; }
API void StreamPlayF_API_Stop(intptr_t h) { Player *p = get(h); if (p) p->playing = 0; }

/* nothing is decoded, so there is no picture to save */
API int StreamPlayF_API_Capture(intptr_t h, const uint16_t *fileName) { (void)fileName; return get(h) ? UNSUPPORT : INVALID; }

API int StreamPlayF_API_PushOneFrame2(intptr_t h, const FrameHeader *hdr, const unsigned char *buf, int len)
{ (void)hdr; (void)buf; Player *p = get(h); if (!p) return 0; p->frames++; p->bytes += len; return 1; }

API int StreamPlayF_API_OpenSound(int h) { Player *p = get(h); if (!p) return INVALID; p->sound = 1; return OK; }
API int StreamPlayF_API_CloseSound(int h) { Player *p = get(h); if (!p) return INVALID; p->sound = 0; return OK; }

API int StreamPlayF_API_GetWidth(intptr_t h) { (void)h; return 0; }
API int StreamPlayF_API_GetHeight(intptr_t h) { (void)h; return 0; }

API void StreamPlayF_API_SetControlProject(intptr_t h, const void *ctl) { (void)h; (void)ctl; }
API int StreamPlayF_API_SetDecodedDataCallback(intptr_t h, decoded_cb f, intptr_t u1, intptr_t u2)
{ Player *p = get(h); if (!p) return INVALID; p->cb = f; p->u1 = u1; p->u2 = u2; return OK; }

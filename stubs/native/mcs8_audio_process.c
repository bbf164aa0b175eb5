/*
 * Stand-in for the vendor's audio processing library "Streamplay\mcs8_audio_process.dll"
 * (MCS8_AUDIO_PROCESS_API_*: AGC/NS/AEC/VAD), as declared in Client.Devices.MCS8 SDK/mcs8_audio_process.cs.
 * Plain: instances are handed out and audio passes through unchanged.
 */
#include <stdint.h>
#include <string.h>
#include <pthread.h>

#define API __attribute__((visibility("default")))
#define MAXA 256
static int g_used[MAXA];
static pthread_mutex_t g_lk = PTHREAD_MUTEX_INITIALIZER;

static intptr_t alloc_h(void)
{
    pthread_mutex_lock(&g_lk);
    for (int i = 1; i < MAXA; i++) if (!g_used[i]) { g_used[i] = 1; pthread_mutex_unlock(&g_lk); return i; }
    pthread_mutex_unlock(&g_lk);
    return 0;
}
static int valid(intptr_t h) { return h > 0 && h < MAXA && g_used[h]; }

static void pass(const unsigned char *in, int len, unsigned char *out, int cap, int *outLen)
{
    int n = len < cap ? len : cap;
    if (n < 0) n = 0;
    if (in && out && n) memmove(out, in, (size_t)n);
    if (outLen) *outLen = n;
}

API intptr_t MCS8_AUDIO_PROCESS_API_CreateInstance(int type, int sample, int channel, int deepBit, int mode)
{ (void)type; (void)sample; (void)channel; (void)deepBit; (void)mode; return alloc_h(); }
API intptr_t MCS8_AUDIO_PROCESS_API_CreateInstanceAec(int type, int sample, int refSample, int channel, int deepBit, int mode)
{ (void)type; (void)sample; (void)refSample; (void)channel; (void)deepBit; (void)mode; return alloc_h(); }
API void MCS8_AUDIO_PROCESS_API_Destroy(intptr_t h) { pthread_mutex_lock(&g_lk); if (valid(h)) g_used[h] = 0; pthread_mutex_unlock(&g_lk); }
API void MCS8_AUDIO_PROCESS_API_InputData(intptr_t h, const unsigned char *in, int len, unsigned char *out, int cap, int *outLen)
{ if (valid(h)) pass(in, len, out, cap, outLen); else if (outLen) *outLen = 0; }
API void MCS8_AUDIO_PROCESS_API_InputDataAec(intptr_t h, const unsigned char *in, int len, const unsigned char *ref, int refLen,
                                             unsigned char *out, int cap, int *outLen)
{ (void)ref; (void)refLen; if (valid(h)) pass(in, len, out, cap, outLen); else if (outLen) *outLen = 0; }

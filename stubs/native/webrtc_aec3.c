/*
 * Stand-in for the echo canceller "Streamplay\webrtc_aec3.dll" (webrtc_aec3_*), as declared in 002 noise/AEC3.cs.
 * Plain: instances are handed out and the captured frame is left unchanged (no echo is removed).
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define API __attribute__((visibility("default")))

typedef struct { int clock_rate, channel_count, samples_per_frame, tail_ms, options; } Aec;

API void *webrtc_aec3_create_ex(int clock_rate, int channel_count, int samples_per_frame, int tail_ms, int options)
{
    Aec *a = malloc(sizeof *a);
    if (a) *a = (Aec){ clock_rate, channel_count, samples_per_frame, tail_ms, options };
    return a;
}
API int webrtc_aec3_destroy(void *p) { free(p); return 0; }
API int webrtc_aec3_cancel_echo(void *p, unsigned char *recv_frame, const unsigned char *play_frame)
{ (void)recv_frame; (void)play_frame; return p ? 0 : -1; }
/* the marshaller frees the returned string, so it is a fresh copy each time */
API char *webrtc_get_version(void) { return strdup("webrtc_aec3 stand-in 1.0"); }

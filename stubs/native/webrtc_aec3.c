/*
 * Stand-in for the echo canceller "Streamplay\webrtc_aec3.dll" (webrtc_aec3_*), as declared in Client.Comm noise/AEC3.cs.
 * Plain: instances are handed out; no echo is removed.
 */
#include <stdint.h>
#include <stdlib.h>

#define API __attribute__((visibility("default")))

typedef struct { int clock_rate, channel_count, samples_per_frame, tail_ms, options; } Aec;

API void *webrtc_aec3_create_ex(int clock_rate, int channel_count, int samples_per_frame, int tail_ms, int options)
{
    Aec *a = malloc(sizeof *a);
    if (a) *a = (Aec){ clock_rate, channel_count, samples_per_frame, tail_ms, options };
    return a;
}

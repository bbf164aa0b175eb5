/*
 * Stand-in for Windows' sound device library "winmm.dll", as NAudio (WaveOut, WaveIn) calls it.
 * Plain: this machine has no sound device to Windows' API, so no sound is played or recorded. Its members:
 * waveOutGetNumDevs and waveInGetNumDevs (both counts are 0), waveOutOpen (no device: MMSYSERR_BADDEVICEID, no handle)
 * and waveOutClose (no handle was ever opened: MMSYSERR_INVALHANDLE).
 */
#include <stddef.h>

#define API __attribute__((visibility("default")))
#define MMSYSERR_BADDEVICEID 2
#define MMSYSERR_INVALHANDLE 5

API int waveOutGetNumDevs(void) { return 0; }

API int waveInGetNumDevs(void) { return 0; }

API int waveOutOpen(void **phwo, void *uDeviceID, void *pwfx, void *dwCallback, void *dwInstance, int fdwOpen)
{
    if (phwo != NULL)
        *phwo = NULL;
    return MMSYSERR_BADDEVICEID;
}

API int waveOutClose(void *hwo) { return MMSYSERR_INVALHANDLE; }

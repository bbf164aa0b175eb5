/*
 * Stand-in for Windows' sound device library "winmm.dll", as NAudio (WaveOut, WaveIn) calls it before a device is opened.
 * Plain: this machine has no sound device to Windows' API, so both counts are 0 and no sound is played or recorded.
 */
#define API __attribute__((visibility("default")))

API int waveOutGetNumDevs(void) { return 0; }

API int waveInGetNumDevs(void) { return 0; }

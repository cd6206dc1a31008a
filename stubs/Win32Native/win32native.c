/*
 * Stand-in for the Windows system libraries user32.dll and Kernel32.dll, for the few functions
 * that GalvaNix calls through P/Invoke (DebugLogger, HiPerfTimer, the main form, Focus).
 * GalvaNix.exe.config maps those DLL names to this library under Mono.
 * The performance counter does the real work with a monotonic clock; the system-menu calls
 * and the speaker beep are plain stand-ins, since there is no Windows window menu or PC speaker.
 */
#include <stdint.h>
#include <time.h>

/* user32: GetSystemMenu(hWnd, bRevert). There is no window menu: a non-zero token stands for it. */
void *GetSystemMenu(void *hWnd, int bRevert)
{
    (void)bRevert;
    return hWnd;
}

/* user32: EnableMenuItem(hMenu, id, flags). Returns the previous state (enabled, 0). */
int EnableMenuItem(void *hMenu, int wIDEnableItem, int wEnable)
{
    (void)hMenu; (void)wIDEnableItem; (void)wEnable;
    return 0;
}

/* Kernel32: QueryPerformanceFrequency, counts per second of QueryPerformanceCounter. */
int QueryPerformanceFrequency(int64_t *lpFrequency)
{
    *lpFrequency = 1000000000LL;
    return 1;
}

/* Kernel32: QueryPerformanceCounter, nanoseconds of the monotonic clock. */
int QueryPerformanceCounter(int64_t *lpPerformanceCount)
{
    struct timespec ts;
    if (clock_gettime(CLOCK_MONOTONIC, &ts) != 0)
        return 0;
    *lpPerformanceCount = (int64_t)ts.tv_sec * 1000000000LL + ts.tv_nsec;
    return 1;
}

/* Kernel32: Beep(frequency, duration). No speaker: returns success. */
int Beep(uint32_t dwFreq, uint32_t dwDuration)
{
    (void)dwFreq; (void)dwDuration;
    return 1;
}

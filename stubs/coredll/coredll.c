/* Stands in for coredll.dll, the Windows CE system library of the handheld.
 * Built as libcoredll.so beside TimeManager.exe; Mono loads it for [DllImport("coredll.dll")].
 * Each function prints one line to stderr and reports success; nothing on this machine is changed.
 * gcc -shared -fPIC -o libcoredll.so coredll.c
 */
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>

typedef struct
{
    int16_t wYear;
    int16_t wMonth;
    int16_t wDayOfWeek;
    int16_t wDay;
    int16_t wHour;
    int16_t wMinute;
    int16_t wSecond;
    int16_t wMilliseconds;
} SYSTEMTIME;

/* DWORD, C# uint */
static uint32_t volume = 0;
static int event_handle;

static void say(const char *fmt, ...)
{
    va_list args;
    va_start(args, fmt);
    fputs("coredll: ", stderr);
    vfprintf(stderr, fmt, args);
    fputc('\n', stderr);
    fflush(stderr);
    va_end(args);
}

/* bool SetLocalTime(ref SYSTEMTIME) - the clock of this machine stays as it is */
int SetLocalTime(const SYSTEMTIME *t)
{
    say("SetLocalTime %04d-%02d-%02d %02d:%02d:%02d",
        t->wYear, t->wMonth, t->wDay, t->wHour, t->wMinute, t->wSecond);
    return 1;
}

/* int waveOutGetVolume(int hwo, ref uint theVolume) */
int waveOutGetVolume(int hwo, uint32_t *theVolume)
{
    *theVolume = volume;
    say("waveOutGetVolume %u", volume);
    return 0; /* MMSYSERR_NOERROR */
}

/* int waveOutSetVolume(int hwo, uint theVolume) */
int waveOutSetVolume(int hwo, uint32_t theVolume)
{
    volume = theVolume;
    say("waveOutSetVolume %u", theVolume);
    return 0;
}

/* IntPtr CreateEvent(IntPtr, bool, bool, string) */
void *CreateEvent(void *attributes, int manualReset, int initialState, const char *name)
{
    say("CreateEvent %d %d %s", manualReset, initialState, name ? name : "(null)");
    return &event_handle;
}

/* bool EventModify(IntPtr hEvent, int ef) */
int EventModify(void *hEvent, int ef)
{
    say("EventModify %p %d", hEvent, ef);
    return 1;
}

/* int CloseHandle(IntPtr hObject) */
int CloseHandle(void *hObject)
{
    say("CloseHandle %p", hObject);
    return 1;
}

/* MessageBeep(uint type) */
int MessageBeep(uint32_t type)
{
    say("MessageBeep 0x%x", type);
    return 1;
}

/* bool MoveWindow(IntPtr hWnd, int x, int y, int w, int h, int repaint) - the window stays where it is */
int MoveWindow(void *hWnd, int x, int y, int w, int h, int repaint)
{
    say("MoveWindow %p %d %d %d %d %d", hWnd, x, y, w, h, repaint);
    return 1;
}

/* uint KernelIoControl(uint code, IntPtr inBuf, int inSize, IntPtr outBuf, int outSize, ref uint bytesReturned) */
uint32_t KernelIoControl(uint32_t code, void *inBuf, int inSize, void *outBuf, int outSize, uint32_t *bytesReturned)
{
    say("KernelIoControl 0x%08x %d %d", code, inSize, outSize);
    if (bytesReturned)
        *bytesReturned = 0;
    return 1;
}

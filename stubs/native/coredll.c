/* Stand-in for the Windows CE system library of the device, coredll.dll: a table of windows (with
 * their class, text and window procedure), hot keys that the keyboard sends to the window that
 * registered them, the platform type from the device file, and the LEDs, the speaker and the
 * kernel's reset and power calls, which are told to the device's log (device.h). Only the entry points that the project calls are here. */
#include "device.h"

#define MAX_WINDOWS 256
#define MAX_HOTKEYS 64
#define WM_HOTKEY 0x0312
#define GW_HWNDNEXT 2
#define GW_CHILD 5
#define GWL_WNDPROC (-4)
#define MOD_KEYUP 0x1000
#define KEYEVENTF_KEYUP 2
#define SND_MEMORY 0x0004
#define SPI_GETPLATFORMTYPE 0x0101

typedef intptr_t (*WNDPROC)(intptr_t hwnd, int msg, intptr_t wparam, intptr_t lparam);

/* A window's handle is its place in the table; 0 is the desktop, whose children are the top-level
 * windows. Siblings follow each other in the order they were created. */
static struct window { int used; intptr_t parent; WCHAR cls[64], text[128]; WNDPROC proc; } windows[MAX_WINDOWS + 1];
static struct hotkey { intptr_t hwnd; int id, modifiers, vk; } hotkeys[MAX_HOTKEYS];
static intptr_t foreground;

static struct window *window(intptr_t hwnd)
{
    return hwnd > 0 && hwnd <= MAX_WINDOWS && windows[hwnd].used ? &windows[hwnd] : NULL;
}

static int wequal(const WCHAR *a, const WCHAR *b)
{
    while (*a && *a == *b)
        a++, b++;
    return *a == *b;
}

intptr_t CreateWindowExW(int exStyle, const WCHAR *cls, const WCHAR *text, int style, int x, int y, int width,
                         int height, intptr_t parent, intptr_t menu, intptr_t instance, intptr_t param)
{
    intptr_t hwnd = 1;
    while (hwnd <= MAX_WINDOWS && windows[hwnd].used)
        hwnd++;
    if (hwnd > MAX_WINDOWS)
        return 0;
    memset(&windows[hwnd], 0, sizeof windows[hwnd]);
    windows[hwnd].used = 1;
    windows[hwnd].parent = parent;
    wcopy(windows[hwnd].cls, cls, 64);
    wcopy(windows[hwnd].text, text, 128);
    return hwnd;
}

intptr_t SetWindowLongW(intptr_t hwnd, int index, intptr_t value)
{
    struct window *w = window(hwnd);
    intptr_t old;
    if (!w || index != GWL_WNDPROC)
        return 0;
    old = (intptr_t)w->proc;
    w->proc = (WNDPROC)value;
    return old;
}

int DestroyWindow(intptr_t hwnd)
{
    struct window *w = window(hwnd);
    int i;
    if (!w)
        return 0;
    w->used = 0;
    for (i = 0; i < MAX_HOTKEYS; i++)
        if (hotkeys[i].hwnd == hwnd)
            hotkeys[i].hwnd = 0;
    return 1;
}

intptr_t FindWindowW(const WCHAR *cls, const WCHAR *text)
{
    intptr_t hwnd;
    for (hwnd = 1; hwnd <= MAX_WINDOWS; hwnd++)
        if (windows[hwnd].used && !windows[hwnd].parent && (!cls || wequal(cls, windows[hwnd].cls)) &&
            (!text || wequal(text, windows[hwnd].text)))
            return hwnd;
    return 0;
}

intptr_t GetWindow(intptr_t hwnd, int cmd)
{
    intptr_t parent, next;
    if (cmd == GW_CHILD)
        parent = hwnd, next = 1;
    else if (cmd == GW_HWNDNEXT && window(hwnd))
        parent = windows[hwnd].parent, next = hwnd + 1;
    else
        return 0;
    for (; next <= MAX_WINDOWS; next++)
        if (windows[next].used && windows[next].parent == parent)
            return next;
    return 0;
}

int GetWindowTextW(intptr_t hwnd, WCHAR *text, int size)
{
    return window(hwnd) ? wcopy(text, windows[hwnd].text, size) : 0;
}

int GetClassNameW(intptr_t hwnd, WCHAR *cls, int size)
{
    return window(hwnd) ? wcopy(cls, windows[hwnd].cls, size) : 0;
}

int SetForegroundWindow(intptr_t hwnd)
{
    if (!window(hwnd))
        return 0;
    foreground = hwnd;
    return 1;
}

intptr_t GetForegroundWindow(void)
{
    return window(foreground) ? foreground : 0;
}

int RegisterHotKey(intptr_t hwnd, int id, int modifiers, int vk)
{
    int i;
    if (!window(hwnd))
        return 0;
    for (i = 0; i < MAX_HOTKEYS; i++)
        if (!hotkeys[i].hwnd || (hotkeys[i].hwnd == hwnd && hotkeys[i].id == id)) {
            hotkeys[i].hwnd = hwnd, hotkeys[i].id = id, hotkeys[i].modifiers = modifiers, hotkeys[i].vk = vk;
            return 1;
        }
    return 0;
}

int UnregisterHotKey(intptr_t hwnd, int id)
{
    int i;
    for (i = 0; i < MAX_HOTKEYS; i++)
        if (hotkeys[i].hwnd == hwnd && hotkeys[i].id == id) {
            hotkeys[i].hwnd = 0;
            return 1;
        }
    return 0;
}

/* A key going down sends WM_HOTKEY to each window that registered it; a key coming up does so only
 * where it was registered with MOD_KEYUP, and says so in the modifiers (low word of lParam). */
void keybd_event(uint8_t vk, uint8_t scan, uint32_t flags, int extra)
{
    int up = (flags & KEYEVENTF_KEYUP) != 0, i;
    for (i = 0; i < MAX_HOTKEYS; i++) {
        struct hotkey key = hotkeys[i];
        struct window *w = window(key.hwnd);
        if (!w || !w->proc || key.vk != vk || (up && !(key.modifiers & MOD_KEYUP)))
            continue;
        w->proc(key.hwnd, WM_HOTKEY, key.id, (intptr_t)vk << 16 | ((key.modifiers & ~MOD_KEYUP) | (up ? MOD_KEYUP : 0)));
    }
}

typedef struct { uint32_t LedNum; int32_t OffOnBlink, TotalCycleTime, OnTime, OffTime, MetaCycleOn, MetaCycleOff; } NLED_SETTINGS_INFO;

int NLedSetDevice(uint32_t device, const NLED_SETTINGS_INFO *settings)
{
    device_log("led %u %s", settings->LedNum, settings->OffOnBlink == 0 ? "off" : settings->OffOnBlink == 1 ? "on" : "blink");
    return 1;
}

/* The speaker: the sound played, from memory or from a file, is written to sound.wav. */
int PlaySoundW(const void *sound, intptr_t module, int flags)
{
    char path[4096], file[4096], buffer[8192];
    size_t n;
    FILE *in, *out;
    device_path("sound.wav", path, sizeof path);
    if (flags & SND_MEMORY) {
        const uint8_t *wav = sound;
        uint32_t size = 8 + (wav[4] | wav[5] << 8 | wav[6] << 16 | (uint32_t)wav[7] << 24);
        if (!(out = fopen(path, "wb")))
            return 0;
        fwrite(wav, 1, size, out);
        fclose(out);
        device_log("sound %u bytes", size);
        return 1;
    }
    narrow(sound, file, sizeof file);
    if (!(in = fopen(file, "rb")))
        return 0;
    if (!(out = fopen(path, "wb"))) {
        fclose(in);
        return 0;
    }
    while ((n = fread(buffer, 1, sizeof buffer, in)) > 0)
        fwrite(buffer, 1, n, out);
    fclose(in);
    fclose(out);
    device_log("sound %s", file);
    return 1;
}

int KernelIoControl(int code, void *in, int inSize, void *out, int outSize, int *returned)
{
    device_log("KernelIoControl 0x%08X", (unsigned)code);
    return 1;
}

/* The platform type is the PlatformType line of the device file; no other action is answered. */
int SystemParametersInfo(int action, int param, WCHAR *value, int winIni)
{
    char platform[1024];
    if (action != SPI_GETPLATFORMTYPE)
        return 0;
    device_value("PlatformType", platform, sizeof platform);
    widen(platform, value, param);
    return 1;
}

void SetCleanRebootFlag(void)
{
    device_log("SetCleanRebootFlag");
}

void GwesPowerOffSystem(void)
{
    device_log("GwesPowerOffSystem");
}

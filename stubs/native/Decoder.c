/* Stand-in for the decoder library of the scan engine, Decoder.dll. The device is the folder of
 * device.h: the engine's facts and revisions come from its `device` file, the barcodes held before
 * the scanner from its `barcodes` file (one "<symbology> <message>" a line, taken in order, one line
 * a decode attempt), and the aimer and lights go to its `log`. Settings, symbology configurations,
 * OCR and centering window stay with the device until another folder is named; a new one starts
 * from the defaults. Results are DecodeAssembly.ResultCodes. */
#include "device.h"
#include <time.h>
#include <unistd.h>

enum { Success, NoDecode, Cancelled, UnSupported, InvalidParameter, NotConnected };
enum { FLAGS = 1, MIN_LENGTH = 2, MAX_LENGTH = 4 }; /* SymbologyConfigurator.BitMasks */
enum { SCAN_TIMEOUT = 4, LAST_DECODE_TIME = 9, MAX_MESSAGE_CHARS = 10, SETTINGS }; /* DecodeAssembly's settings */
#define ENABLE 1 /* SymbologyConfigurator.SymbologyFlags.Enable */
#define SYMBOLOGIES 50
#define ALL 100
#define MAX_MESSAGE 4096

/* By SymbologyConfigurator.Symbologies: the name, the CodeID and AimID characters, and the longest
 * message the symbology carries, 0 where it has no length settings. */
static const struct { const char *name; char code, aim; int limit; } symbologies[SYMBOLOGIES] = {
    {"Aztec", 'z', 'z', 3832},    {"CodaBar", 'a', 'F', 80},    {"Code11", 'h', 'H', 80},     {"Code128", 'j', 'C', 80},
    {"Code39", 'b', 'A', 80},     {"Code49", 'l', 'T', 81},     {"Code93", 'i', 'G', 80},     {"Composite", 'y', 'e', 2435},
    {"DataMatrix", 'u', 'd', 3116}, {"EAN8", 'd', 'E', 0},      {"EAN13", 'd', 'E', 0},       {"Int25", 'e', 'I', 80},
    {"MaxiCode", 'x', 'U', 150},  {"MicroPDF", 'R', 'L', 366},  {"OCR", 'o', 'Z', 0},         {"PDF417", 'r', 'L', 2750},
    {"PostNet", 'P', 'X', 0},     {"QR", 's', 'Q', 7089},       {"RSS", 'y', 'e', 74},        {"UPCA", 'c', 'E', 0},
    {"UPCE0", 'c', 'E', 0},       {"UPCE1", 'c', 'E', 0},       {"ISBT", 'j', 'C', 0},        {"BPO", 'B', 'X', 0},
    {"CanPost", 'C', 'X', 0},     {"AusPost", 'A', 'X', 0},     {"IATA25", 'f', 'R', 80},     {"CodaBlock", 'q', 'O', 2048},
    {"JaPost", 'J', 'X', 0},      {"Planet", 'L', 'X', 0},      {"DutchPost", 'K', 'X', 0},   {"MSI", 'g', 'M', 80},
    {"TLC39", 'T', 'L', 0},       {"Trioptic", '=', 'X', 0},    {"Code32", '<', 'X', 0},      {"Strt25", 'f', 'S', 80},
    {"Matrix25", 'm', 'X', 80},   {"Plessey", 'n', 'P', 80},    {"ChinaPost", 'Q', 'X', 80},  {"KoreaPost", '?', 'X', 80},
    {"TelePen", 't', 'B', 80},    {"Code16K", 'o', 'K', 154},   {"PosiCode", 'W', 'p', 80},   {"CouponCode", 'c', 'E', 0},
    {"Usps4Cb", 0, 'X', 0},       {"IDTag", 0, 'X', 0},         {"LabelCode", '>', 'X', 0},   {"GS1_128", 'I', 'C', 80},
    {"HanXin", 'H', 'X', 7827},   {"GridMatrix", 'x', 'g', 2751}};

static const int default_settings[SETTINGS] = {0, 3, 4, 3, 5000, 0, 0, 0, 0, 0, MAX_MESSAGE};

struct config { int flags, min, max; };
typedef struct { int32_t size, mask, flags, min, max; } FLAGS_RANGE;

static char folder[4096]; /* the device the state below belongs to */
static int connections, settings[SETTINGS], ocr_mode, next_barcode;
static struct config configs[SYMBOLOGIES];
static WCHAR ocr[4][256];
static struct { int permanent, left, top, right, bottom; } centering[2];
static volatile int cancelled;

static struct config default_config(int sym)
{
    struct config c = {ENABLE, symbologies[sym].limit ? 1 : 0, symbologies[sym].limit};
    return c;
}

static void attach(void)
{
    char path[4096];
    int i;
    device_path("", path, sizeof path);
    if (strcmp(path, folder) == 0)
        return;
    strcpy(folder, path);
    connections = ocr_mode = next_barcode = 0;
    memcpy(settings, default_settings, sizeof settings);
    for (i = 0; i < SYMBOLOGIES; i++)
        configs[i] = default_config(i);
    memset(ocr, 0, sizeof ocr);
    memset(centering, 0, sizeof centering);
}

/* Every call but decConnect needs the decoder connected. */
#define CONNECTED() do { attach(); if (!connections) return NotConnected; } while (0)

int decConnect(void)
{
    attach();
    connections++;
    return Success;
}

int decDisconnect(void)
{
    CONNECTED();
    connections--;
    cancelled = 1;
    return Success;
}

int decGetRevisionInfo(WCHAR *decoder, WCHAR *driver, int size)
{
    char value[256];
    CONNECTED();
    device_value("DecoderRevision", value, sizeof value);
    widen(value, decoder, size);
    device_value("ScanDriverRevision", value, sizeof value);
    widen(value, driver, size);
    return Success;
}

int decGetEngineInfo(int *type, int *id, int *rows, int *columns, int *bits, int *rotation)
{
    CONNECTED();
    *type = device_int("EngineType");
    *id = device_int("EngineId");
    *rows = device_int("Rows");
    *columns = device_int("Columns");
    *bits = device_int("BitsPerPixel");
    *rotation = device_int("Rotation");
    return Success;
}

int decSetDecodeSetting(int setting, int value)
{
    CONNECTED();
    if (setting < 0 || setting >= LAST_DECODE_TIME)
        return UnSupported;
    settings[setting] = value;
    return Success;
}

int decGetDecodeSetting(int setting, int *value)
{
    CONNECTED();
    if (setting < 0 || setting >= SETTINGS)
        return UnSupported;
    *value = settings[setting];
    return Success;
}

/* Reads what the mask asks of the default or current setup, the lengths only where Size holds them.
 * All reads the flags that every symbology has. */
int decReadSymbologyConfig(int setup, int sym, FLAGS_RANGE *config)
{
    struct config c;
    int i;
    CONNECTED();
    if (sym == ALL)
        for (c.flags = ~0, i = 0; i < SYMBOLOGIES; i++)
            c.flags &= (setup & 1) ? configs[i].flags : default_config(i).flags;
    else if (sym >= 0 && sym < SYMBOLOGIES)
        c = (setup & 1) ? configs[sym] : default_config(sym);
    else
        return InvalidParameter;
    if (config->mask & FLAGS)
        config->flags = c.flags;
    if (sym != ALL && symbologies[sym].limit && config->size >= (int)sizeof *config) {
        if (config->mask & MIN_LENGTH)
            config->min = c.min;
        if (config->mask & MAX_LENGTH)
            config->max = c.max;
    }
    return Success;
}

static int write_config(int sym, const FLAGS_RANGE *config)
{
    struct config c = configs[sym];
    if (config->mask & FLAGS)
        c.flags = config->flags;
    if (symbologies[sym].limit && config->size >= (int)sizeof *config) {
        if (config->mask & MIN_LENGTH)
            c.min = config->min;
        if (config->mask & MAX_LENGTH)
            c.max = config->max;
        if (c.min < 1 || c.min > c.max || c.max > symbologies[sym].limit)
            return InvalidParameter;
    }
    configs[sym] = c;
    return Success;
}

int decWriteSymbologyConfig(int sym, const FLAGS_RANGE *config)
{
    int i;
    CONNECTED();
    if (sym == ALL) {
        for (i = 0; i < SYMBOLOGIES; i++)
            write_config(i, config);
        return Success;
    }
    return sym >= 0 && sym < SYMBOLOGIES ? write_config(sym, config) : InvalidParameter;
}

int decReadSymbologyMinMaxRange(int sym, int *min, int *max)
{
    CONNECTED();
    if (sym < 0 || sym >= SYMBOLOGIES || !symbologies[sym].limit)
        return UnSupported;
    *min = 1;
    *max = symbologies[sym].limit;
    return Success;
}

int decSetSymbologyDefaults(int sym)
{
    int i;
    CONNECTED();
    for (i = 0; i < SYMBOLOGIES; i++)
        if (sym == ALL || sym == i)
            configs[i] = default_config(i);
    return sym == ALL || (sym >= 0 && sym < SYMBOLOGIES) ? Success : InvalidParameter;
}

int decEnableSymbology(int sym, int enable)
{
    int i;
    CONNECTED();
    for (i = 0; i < SYMBOLOGIES; i++)
        if (sym == ALL || sym == i)
            configs[i].flags = enable ? configs[i].flags | ENABLE : configs[i].flags & ~ENABLE;
    return sym == ALL || (sym >= 0 && sym < SYMBOLOGIES) ? Success : InvalidParameter;
}

int decStartDecode(void)
{
    CONNECTED();
    cancelled = 0;
    return Success;
}

int decCancelDecode(void)
{
    CONNECTED();
    cancelled = 1;
    return Success;
}

static int elapsed(const struct timespec *start)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    return (int)((now.tv_sec - start->tv_sec) * 1000 + (now.tv_nsec - start->tv_nsec) / 1000000);
}

/* Takes the next barcode line: -1 when none is left, 0 when this attempt does not read it (its
 * symbology is unknown or disabled, or its length is outside min and max), else its length. */
static int next(int *sym, char *message, int size)
{
    char path[4096], line[MAX_MESSAGE + 64], *text;
    int i = 0, found = 0, n, s;
    FILE *f;
    device_path("barcodes", path, sizeof path);
    if ((f = fopen(path, "r"))) {
        while (!found && fgets(line, sizeof line, f))
            found = i++ == next_barcode;
        fclose(f);
    }
    if (!found)
        return -1;
    next_barcode++;
    line[strcspn(line, "\r\n")] = 0;
    if (!(text = strchr(line, ' ')))
        return 0;
    *text++ = 0;
    for (s = 0; s < SYMBOLOGIES && strcmp(symbologies[s].name, line); s++)
        ;
    n = (int)strlen(text);
    if (s == SYMBOLOGIES || !(configs[s].flags & ENABLE) || n > size ||
        (symbologies[s].limit && (n < configs[s].min || n > configs[s].max)))
        return 0;
    memcpy(message, text, n);
    *sym = s;
    return n;
}

/* One decode attempt: a barcode read ends it at once; otherwise it ends at the scan timeout, or
 * when cancelled. */
int decWaitForDecode(uint8_t *data, int size, int *length, uint8_t *code, uint8_t *aim, uint8_t *modifier)
{
    struct timespec start;
    int sym = 0, n;
    CONNECTED();
    if (cancelled)
        return Cancelled;
    clock_gettime(CLOCK_MONOTONIC, &start);
    if ((n = next(&sym, (char *)data, size)) > 0) {
        *length = n;
        *code = (uint8_t)symbologies[sym].code;
        *aim = (uint8_t)symbologies[sym].aim;
        *modifier = '0';
        settings[LAST_DECODE_TIME] = elapsed(&start);
        return Success;
    }
    while (!cancelled && elapsed(&start) < settings[SCAN_TIMEOUT])
        usleep(10000);
    return cancelled ? Cancelled : NoDecode;
}

int decSetOcr(int mode, const WCHAR *a, const WCHAR *b, const WCHAR *c, const WCHAR *d)
{
    const WCHAR *patterns[4] = {a, b, c, d};
    int i;
    CONNECTED();
    ocr_mode = mode;
    for (i = 0; i < 4; i++)
        wcopy(ocr[i], patterns[i], 256);
    return Success;
}

int decGetOcr(int *mode, WCHAR *a, WCHAR *b, WCHAR *c, WCHAR *d, int size)
{
    WCHAR *patterns[4] = {a, b, c, d};
    int i;
    CONNECTED();
    *mode = ocr_mode;
    for (i = 0; i < 4; i++)
        wcopy(patterns[i], ocr[i], size);
    return Success;
}

int decSetCenteringWindow(int setup, int permanent, int left, int top, int right, int bottom)
{
    CONNECTED();
    centering[setup & 1].permanent = permanent;
    centering[setup & 1].left = left, centering[setup & 1].top = top;
    centering[setup & 1].right = right, centering[setup & 1].bottom = bottom;
    return Success;
}

int decGetCenteringWindow(int setup, int *permanent, int *left, int *top, int *right, int *bottom)
{
    CONNECTED();
    *permanent = centering[setup & 1].permanent;
    *left = centering[setup & 1].left, *top = centering[setup & 1].top;
    *right = centering[setup & 1].right, *bottom = centering[setup & 1].bottom;
    return Success;
}

int decSetExposureSettings(int mode, int time)
{
    CONNECTED();
    device_log("exposure mode %d time %d", mode, time);
    return Success;
}

/* One frame of the engine: a plain grey image of the rows and columns asked for. */
int decCaptureImage(int rows, int columns, int rowsPerTransfer, int rowOffset, int columnOffset, int downsample,
                    int bits, uint8_t *image, int size)
{
    int bytes = rows * ((columns * bits + 7) / 8);
    CONNECTED();
    if (rows <= 0 || columns <= 0 || (bits != 1 && bits != 8) || bytes > size)
        return InvalidParameter;
    usleep(33000);
    memset(image, bits == 8 ? 0x80 : 0x55, bytes);
    return Success;
}

int decAimerOn(int on)
{
    CONNECTED();
    device_log("aimer %s", on ? "on" : "off");
    return Success;
}

int decLightsOn(int on)
{
    CONNECTED();
    device_log("lights %s", on ? "on" : "off");
    return Success;
}

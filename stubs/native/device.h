/* Shared by the native stand-ins of the device: the device is the folder that MIVERIX_DEVICE names
 * (the current folder when it is unset), with its `device` file of Name=value lines, read as what
 * the device reports, and its `log`, one line for each thing the device was told. */
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef uint16_t WCHAR;

static inline void device_path(const char *name, char *path, size_t size)
{
    const char *folder = getenv("MIVERIX_DEVICE");
    snprintf(path, size, "%s/%s", folder && *folder ? folder : ".", name);
}

/* The value of `key` in the device file, empty when it has no such line; returns its length. */
static inline int device_value(const char *key, char *value, size_t size)
{
    char path[4096], line[1024];
    size_t n = strlen(key);
    FILE *f;
    value[0] = 0;
    device_path("device", path, sizeof path);
    if (!(f = fopen(path, "r")))
        return 0;
    while (fgets(line, sizeof line, f))
        if (strncmp(line, key, n) == 0 && line[n] == '=') {
            line[strcspn(line, "\r\n")] = 0;
            snprintf(value, size, "%s", line + n + 1);
            break;
        }
    fclose(f);
    return (int)strlen(value);
}

static inline int device_int(const char *key)
{
    char value[64];
    device_value(key, value, sizeof value);
    return atoi(value);
}

static inline void device_log(const char *format, ...)
{
    char path[4096];
    va_list args;
    FILE *f;
    device_path("log", path, sizeof path);
    if (!(f = fopen(path, "a")))
        return;
    va_start(args, format);
    vfprintf(f, format, args);
    va_end(args);
    fputc('\n', f);
    fclose(f);
}

/* Copies a wide string (NULL reads as empty) into size characters at most; returns its length. */
static inline int wcopy(WCHAR *to, const WCHAR *from, int size)
{
    int i = 0;
    if (size <= 0)
        return 0;
    for (; from && from[i] && i < size - 1; i++)
        to[i] = from[i];
    to[i] = 0;
    return i;
}

/* UTF-8 to the device's UTF-16 strings, and back. */
static inline void widen(const char *from, WCHAR *to, int size)
{
    const unsigned char *s = (const unsigned char *)from;
    int i = 0;
    for (; *s && i < size - 1; i++)
        if (*s < 0x80)
            to[i] = *s++;
        else if (*s < 0xE0 && s[1])
            to[i] = (WCHAR)((*s & 0x1F) << 6 | (s[1] & 0x3F)), s += 2;
        else if (s[1] && s[2])
            to[i] = (WCHAR)((*s & 0x0F) << 12 | (s[1] & 0x3F) << 6 | (s[2] & 0x3F)), s += 3;
        else
            break;
    to[i] = 0;
}

static inline void narrow(const WCHAR *from, char *to, size_t size)
{
    size_t n = 0;
    for (; *from && n + 4 < size; from++)
        if (*from < 0x80)
            to[n++] = (char)*from;
        else if (*from < 0x800)
            to[n++] = (char)(0xC0 | *from >> 6), to[n++] = (char)(0x80 | (*from & 0x3F));
        else
            to[n++] = (char)(0xE0 | *from >> 12), to[n++] = (char)(0x80 | (*from >> 6 & 0x3F)), to[n++] = (char)(0x80 | (*from & 0x3F));
    to[n] = 0;
}

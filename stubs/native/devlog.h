/* Shared by the device stand-ins (stand-ins for the vendors' device DLLs): the call log and the caller-ID file. */
#ifndef DEVLOG_H
#define DEVLOG_H
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

#define EXPORT __attribute__((visibility("default")))

/* Appends one line to $EPOS_DEVICE_LOG/<lib>.log (folder /tmp when unset). */
static inline void dev_log(const char *lib, const char *fmt, ...)
{
    const char *dir = getenv("EPOS_DEVICE_LOG");
    char path[4096], stamp[32];
    time_t now = time(NULL);
    va_list ap;
    FILE *f;

    snprintf(path, sizeof path, "%s/%s.log", dir && *dir ? dir : "/tmp", lib);
    if (!(f = fopen(path, "a")))
        return;
    strftime(stamp, sizeof stamp, "%Y-%m-%d %H:%M:%S", localtime(&now));
    fprintf(f, "%s ", stamp);
    va_start(ap, fmt);
    vfprintf(f, fmt, ap);
    va_end(ap);
    fputc('\n', f);
    fclose(f);
}

/* A call rings when a number is written to $EPOS_CALLER_FILE (/tmp/epos_callerid when unset).
   The box reports each call once: the number is taken and the file emptied. Returns its length, 0 when no call. */
static inline int cid_take(char *buf, size_t size)
{
    const char *path = getenv("EPOS_CALLER_FILE");
    FILE *f = fopen(path && *path ? path : "/tmp/epos_callerid", "r+");
    size_t n = 0;
    int c;

    buf[0] = 0;
    if (!f)
        return 0;
    while ((c = fgetc(f)) != EOF && n + 1 < size)
        if (c > ' ')
            buf[n++] = (char)c;
    buf[n] = 0;
    if (n)
    {
        fflush(f);
        if (ftruncate(fileno(f), 0) != 0)
            n = 0;
    }
    fclose(f);
    return (int)n;
}
#endif

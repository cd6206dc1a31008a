/*
 * Stands in front of libgdiplus, Mono's GDI+ (the Windows gdiplus.dll), and lets one thread at a
 * time draw or measure text. GDI+ on Windows takes text from several threads at once, as GalvaNix
 * does (the live view thread writes object names and focus values into its frames while the
 * window paints its labels); libgdiplus 6.1 with Pango corrupts its heap then and the program
 * dies ("double free or corruption"). The three text functions below take a lock and call
 * libgdiplus; every other Gdip function resolves to libgdiplus, which this library links.
 * bin/mono.config, made at build from Mono's /etc/mono/config, maps "gdiplus" to this library:
 * the README's commands name it in MONO_CONFIG.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <pthread.h>

static pthread_mutex_t text_lock = PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP;

#define LOCKED(name, params, args) \
    int name params \
    { \
        static int (*real) params; \
        int status; \
        if (!real) \
            real = dlsym(RTLD_NEXT, #name); \
        pthread_mutex_lock(&text_lock); \
        status = real args; \
        pthread_mutex_unlock(&text_lock); \
        return status; \
    }

LOCKED(GdipDrawString,
    (void *graphics, const void *text, int length, const void *font, const void *layout, const void *format, const void *brush),
    (graphics, text, length, font, layout, format, brush))

LOCKED(GdipMeasureString,
    (void *graphics, const void *text, int length, const void *font, const void *layout, const void *format, void *box, int *fitted, int *lines),
    (graphics, text, length, font, layout, format, box, fitted, lines))

LOCKED(GdipMeasureCharacterRanges,
    (void *graphics, const void *text, int length, const void *font, const void *layout, const void *format, int count, void **regions),
    (graphics, text, length, font, layout, format, count, regions))

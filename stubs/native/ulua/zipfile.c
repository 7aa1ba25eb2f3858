/*
 * Zip extraction and the C# log callback of the native library "ulua", over Debian's libzip.
 * zipfile_unzip_to extracts every entry below the output folder and returns 0, or a non-zero
 * error code after logging why; zipfile_unzip_to_get_progress tells the percentage done.
 */
#include <errno.h>
#include <stdio.h>
#include <string.h>
#include <sys/stat.h>
#include <zip.h>
#include "ulua.h"

typedef void (*csharp_log)(const char *msg);
static csharp_log log_func;
static volatile int unzip_progress;

ULUA_API void wellano_csharp_log_register(void *funcptr)
{
    log_func = (csharp_log)funcptr;
}

void ulua_log(const char *msg)
{
    if (log_func != NULL)
        log_func(msg);
}

static int make_dirs(char *path)
{
    char *p;
    for (p = path + 1; *p; p++)
    {
        if (*p == '/')
        {
            *p = '\0';
            if (mkdir(path, 0755) != 0 && errno != EEXIST)
            {
                *p = '/';
                return -1;
            }
            *p = '/';
        }
    }
    return 0;
}

ULUA_API int zipfile_unzip_to_get_progress(void)
{
    return unzip_progress;
}

ULUA_API int zipfile_unzip_to(const char *zipfilename, const char *czOutputpath)
{
    char msg[4096];
    char path[4096];
    char buf[65536];
    int err = 0;
    zip_int64_t i, n;
    zip_t *za = zip_open(zipfilename, ZIP_RDONLY, &err);
    unzip_progress = 0;
    if (za == NULL)
    {
        snprintf(msg, sizeof(msg), "unzip: cannot open %s (%d)", zipfilename, err);
        ulua_log(msg);
        return err != 0 ? err : -1;
    }
    n = zip_get_num_entries(za, 0);
    for (i = 0; i < n; i++)
    {
        const char *name = zip_get_name(za, i, 0);
        size_t len;
        zip_file_t *zf;
        FILE *out;
        zip_int64_t got;
        if (name == NULL || strstr(name, "..") != NULL)
            continue;
        snprintf(path, sizeof(path), "%s/%s", czOutputpath, name);
        if (make_dirs(path) != 0)
        {
            snprintf(msg, sizeof(msg), "unzip: cannot create folder for %s", path);
            ulua_log(msg);
            zip_close(za);
            return -2;
        }
        len = strlen(name);
        if (len > 0 && name[len - 1] == '/')
            continue;
        zf = zip_fopen_index(za, i, 0);
        out = zf != NULL ? fopen(path, "wb") : NULL;
        if (out == NULL)
        {
            snprintf(msg, sizeof(msg), "unzip: cannot extract %s", name);
            ulua_log(msg);
            if (zf != NULL)
                zip_fclose(zf);
            zip_close(za);
            return -3;
        }
        while ((got = zip_fread(zf, buf, sizeof(buf))) > 0)
            fwrite(buf, 1, (size_t)got, out);
        fclose(out);
        zip_fclose(zf);
        unzip_progress = (int)((i + 1) * 100 / n);
    }
    zip_close(za);
    unzip_progress = 100;
    return 0;
}

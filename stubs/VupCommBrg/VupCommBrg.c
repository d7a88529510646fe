/*
 * Stand-in for VupCommBrg.dll, the vendor's native version-up library that
 * VupConnectionHelper (GadgetModel/ConnectionHelper/VersionUp) imports with
 * [DllImport(".\\VupCommBrg.dll")]. The real library is not in the source; this
 * is own code written from the caller's signature and its VupErrorCodeList /
 * ErrorConvert. It exports the one function the code imports,
 * VupComm_GetLatestModule, with the declaration's marshalling: CharSet not set
 * (Ansi: char*, UTF-8 on Linux), bool as a 4-byte BOOL, the StringBuilder as an
 * LPStr out buffer, default calling convention (stdcall on 32-bit Windows).
 *
 * Its "server" is a folder named by the environment variable VUP_SERVER_DIR:
 *   <VUP_SERVER_DIR>/<softwareId>/version.txt   newest version, e.g. "1.2.10"
 *   <VUP_SERVER_DIR>/<softwareId>/module        the file of that version
 * Versions are compared as dotted numbers (a missing part counts as 0).
 * Return codes (VupErrorCodeList):
 *   0    newer version: module copied to downloadPath, version written to
 *        downloadVersion (at most fileVersionStringBuffer bytes with the NUL)
 *   1    no newer version (VUPAPIERR_FILENOTFOUND)
 *   1000 missing argument, or the version does not fit the buffer
 *   1002 downloadPath cannot be created or written
 *   3000 VUP_SERVER_DIR unset or not a folder (VUPAPIERR_HOSTNOTFOUND)
 *   4000 unknown softwareId, or its module file is missing (VUPAPIERR_HTTPNOTFOUND)
 * The proxy arguments are only logged (no network here). When vupLogger is
 * set, one line per call is appended to <vupLogOutputDirectory>/VupCommBrg.log.
 * Build: gcc -shared -fPIC -o ".\VupCommBrg.dll" VupCommBrg.c
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <sys/stat.h>

#ifdef _WIN32
#define VUPAPI __declspec(dllexport) int __stdcall
#else
#define VUPAPI __attribute__((visibility("default"))) int
#endif

#define VUPAPIERR_NOERR 0
#define VUPAPIERR_FILENOTFOUND 1
#define VUPAPIERR_INVARIDARG 1000
#define VUPAPIERR_CANNOTCREATFILE 1002
#define VUPAPIERR_HOSTNOTFOUND 3000
#define VUPAPIERR_HTTPNOTFOUND 4000

/* >0 when a is a newer dotted version than b, 0 when equal, <0 when older */
static int compare_versions(const char *a, const char *b)
{
    while (*a || *b)
    {
        char *end;
        long x = strtol(a, &end, 10), y;
        a = end;
        y = strtol(b, &end, 10);
        b = end;
        if (x != y)
            return x > y ? 1 : -1;
        while (*a && *a != '.') a++;
        while (*b && *b != '.') b++;
        if (*a == '.') a++;
        if (*b == '.') b++;
    }
    return 0;
}

static int copy_file(const char *from, const char *to)
{
    char buf[8192];
    size_t n;
    int result = VUPAPIERR_NOERR;
    FILE *in = fopen(from, "rb"), *out;
    if (in == NULL)
        return VUPAPIERR_HTTPNOTFOUND;
    out = fopen(to, "wb");
    if (out == NULL)
    {
        fclose(in);
        return VUPAPIERR_CANNOTCREATFILE;
    }
    while ((n = fread(buf, 1, sizeof buf, in)) > 0)
    {
        if (fwrite(buf, 1, n, out) != n)
        {
            result = VUPAPIERR_CANNOTCREATFILE;
            break;
        }
    }
    if (ferror(in))
        result = VUPAPIERR_HTTPNOTFOUND;
    fclose(in);
    if (fclose(out) != 0 && result == VUPAPIERR_NOERR)
        result = VUPAPIERR_CANNOTCREATFILE;
    return result;
}

static int get_latest(const char *softwareId, const char *version, const char *downloadPath,
                      int fileVersionStringBuffer, char *downloadVersion, char *serverVersion)
{
    const char *dir = getenv("VUP_SERVER_DIR");
    char path[4096];
    struct stat st;
    FILE *f;
    int result;

    if (softwareId == NULL || *softwareId == '\0' || downloadPath == NULL || *downloadPath == '\0'
        || downloadVersion == NULL || fileVersionStringBuffer <= 0)
        return VUPAPIERR_INVARIDARG;
    if (dir == NULL || *dir == '\0' || stat(dir, &st) != 0 || (st.st_mode & S_IFMT) != S_IFDIR)
        return VUPAPIERR_HOSTNOTFOUND;

    snprintf(path, sizeof path, "%s/%s/version.txt", dir, softwareId);
    f = fopen(path, "r");
    if (f == NULL)
        return VUPAPIERR_HTTPNOTFOUND;
    if (fgets(serverVersion, 256, f) == NULL)
        serverVersion[0] = '\0';
    fclose(f);
    serverVersion[strcspn(serverVersion, "\r\n")] = '\0';

    if (compare_versions(serverVersion, version == NULL ? "" : version) <= 0)
        return VUPAPIERR_FILENOTFOUND;
    if (strlen(serverVersion) >= (size_t)fileVersionStringBuffer)
        return VUPAPIERR_INVARIDARG;

    snprintf(path, sizeof path, "%s/%s/module", dir, softwareId);
    result = copy_file(path, downloadPath);
    if (result == VUPAPIERR_NOERR)
        strcpy(downloadVersion, serverVersion);
    return result;
}

VUPAPI VupComm_GetLatestModule(const char *proxyAddress, int proxtPort, int vupLogger,
                               const char *vupLogOutputDirectory, const char *softwareId,
                               const char *clientId, const char *version, const char *downloadPath,
                               int fileVersionStringBuffer, char *downloadVersion)
{
    char serverVersion[256] = "";
    int result = get_latest(softwareId, version, downloadPath, fileVersionStringBuffer,
                            downloadVersion, serverVersion);

    if (vupLogger && vupLogOutputDirectory != NULL && *vupLogOutputDirectory != '\0')
    {
        char path[4096], stamp[32];
        time_t now = time(NULL);
        FILE *log;
        snprintf(path, sizeof path, "%s/VupCommBrg.log", vupLogOutputDirectory);
        log = fopen(path, "a");
        if (log != NULL)
        {
            strftime(stamp, sizeof stamp, "%Y-%m-%d %H:%M:%S", localtime(&now));
            fprintf(log, "%s GetLatestModule softwareId=%s clientId=%s version=%s server=%s"
                    " downloadPath=%s proxy=%s:%d result=%d\n",
                    stamp, softwareId ? softwareId : "", clientId ? clientId : "",
                    version ? version : "", serverVersion, downloadPath ? downloadPath : "",
                    proxyAddress ? proxyAddress : "", proxtPort, result);
            fclose(log);
        }
    }
    return result;
}

/* Stands in for the native FileOpenWithPreview.dll: each entry point runs the dialog helper FileDialogs.exe (beside this library) under mono, waits for it and returns its exit code (0 = cancelled). */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <spawn.h>
#include <stdio.h>
#include <string.h>
#include <sys/wait.h>

#define API __attribute__((visibility("default")))

extern char **environ;

/* The request XML is the first path, the reply XML the second; device and setup only for the print dialog. */
static int run(const char *fn, const char *request, const char *reply, const char *device, const char *setup)
{
    Dl_info info;
    char exe[4096];
    dladdr((void *)run, &info);
    snprintf(exe, sizeof exe - 16, "%s", info.dli_fname);
    char *slash = strrchr(exe, '/');
    strcpy(slash ? slash + 1 : exe, "FileDialogs.exe");
    char *argv[] = { "mono", exe, (char *)fn, (char *)request, (char *)reply, (char *)device, (char *)setup, NULL };
    pid_t pid;
    int status;
    if (posix_spawnp(&pid, "mono", NULL, NULL, argv, environ) != 0)
        return 0;
    /* Mono's signals may interrupt the wait while the dialog is up. */
    while (waitpid(pid, &status, 0) < 0)
        if (errno != EINTR)
            return 0;
    return WIFEXITED(status) ? WEXITSTATUS(status) : 0;
}

API int GetFileOpenNameWithPreview(const char *outXml, const char *inXml)
{
    return run("GetFileOpenNameWithPreview", outXml, inXml, NULL, NULL);
}

/* The owner window handle belongs to another process here, so the helper's window cannot take it. */
API int GetFilePreview(const char *outXml, const char *inXml, void *handle)
{
    return run("GetFilePreview", outXml, inXml, NULL, NULL);
}

API int GetItiproFileSave(const char *readXml, const char *writeXml)
{
    return run("GetItiproFileSave", readXml, writeXml, NULL, NULL);
}

/* Also imported with two parameters: under cdecl the caller cleans up, so that call links and returns
   here too, but deviceName and bSetup then hold whatever the caller left (Mono passes NULL and a stray int). */
API int GetPrintDialog(const char *readXml, const char *writeXml, const char *deviceName, int bSetup)
{
    return run("GetPrintDialog", readXml, writeXml, deviceName ? deviceName : "", bSetup ? "1" : "0");
}

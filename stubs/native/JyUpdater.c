/* Stand-in for JyUpdater.dll (Mono loads libJyUpdater.so): Jy_CheckVersion(strMain, strUrl) fetches the
   upgrade.ini at strUrl with curl (which honours http_proxy) and compares its [Main] MinVer with the one
   in the upgrade.ini beside strMain: 1 when the fetched one is newer, 0 when it is not, 65535 when it
   cannot tell. The strings come as UTF-16. It includes kernel32.c for its INI reader. */
#include <spawn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/wait.h>
#include <unistd.h>
#include "kernel32.c"

extern char **environ;

static void to_utf8(const uint16_t *in, char *out, size_t size)
{
    size_t n = 0;
    for (; in && *in && n + 4 < size; in++) {
        uint16_t c = *in;
        if (c < 0x80) out[n++] = (char)c;
        else if (c < 0x800) { out[n++] = (char)(0xC0 | c >> 6); out[n++] = (char)(0x80 | (c & 0x3F)); }
        else { out[n++] = (char)(0xE0 | c >> 12); out[n++] = (char)(0x80 | (c >> 6 & 0x3F)); out[n++] = (char)(0x80 | (c & 0x3F)); }
    }
    out[n] = '\0';
}

/* Compares dotted versions part by part: >0 when a is newer. */
static int compare_versions(const char *a, const char *b)
{
    while (*a || *b) {
        char *end_a, *end_b;
        long x = strtol(a, &end_a, 10), y = strtol(b, &end_b, 10);
        if (x != y) return x > y ? 1 : -1;
        a = *end_a == '.' ? end_a + 1 : end_a;
        b = *end_b == '.' ? end_b + 1 : end_b;
        if (end_a == a && end_b == b) break;
    }
    return 0;
}

int Jy_CheckVersion(const uint16_t *strMain, const uint16_t *strUrl)
{
    char main_path[4096], url[4096], remote[] = "/tmp/jyupdater-XXXXXX", local_ver[64], remote_ver[64], *slash;
    int fd, status = -1;
    pid_t pid;

    to_utf8(strMain, main_path, sizeof main_path);
    to_utf8(strUrl, url, sizeof url);
    for (char *p = main_path; *p; p++)
        if (*p == '\\') *p = '/';
    if ((slash = strrchr(main_path, '/')) == NULL) return 65535;
    strcpy(slash + 1, "upgrade.ini");

    if ((fd = mkstemp(remote)) < 0) return 65535;
    close(fd);
    char *argv[] = { "curl", "-s", "-f", "-m", "10", "-o", remote, url, NULL };
    if (posix_spawnp(&pid, "curl", NULL, NULL, argv, environ) == 0) waitpid(pid, &status, 0);
    GetPrivateProfileString("Main", "MinVer", "", remote_ver, sizeof remote_ver, remote);
    unlink(remote);
    GetPrivateProfileString("Main", "MinVer", "", local_ver, sizeof local_ver, main_path);
    if (status != 0 || remote_ver[0] == '\0' || local_ver[0] == '\0') return 65535;
    return compare_versions(remote_ver, local_ver) > 0 ? 1 : 0;
}

/* Stand-in for the Windows kernel32.dll entry points the program calls (Mono loads libkernel32.so):
   GetPrivateProfileString reads an INI file for real. Backslashes in the path are taken as separators. */
#include <ctype.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

static void trim(char *s)
{
    char *start = s, *end;
    while (isspace((unsigned char)*start)) start++;
    memmove(s, start, strlen(start) + 1);
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1])) *--end = '\0';
}

static void copy_out(char *buf, int size, const char *value)
{
    if (size <= 0) return;
    strncpy(buf, value, size - 1);
    buf[size - 1] = '\0';
}

int GetPrivateProfileString(const char *app, const char *key, const char *def, char *buf, int size, const char *file)
{
    char path[4096], line[4096], *eq;
    int in_section = 0;
    FILE *f;

    copy_out(path, sizeof path, file ? file : "");
    for (char *p = path; *p; p++)
        if (*p == '\\') *p = '/';
    copy_out(buf, size, def ? def : "");
    if ((f = fopen(path, "r")) == NULL) return (int)strlen(buf);
    while (fgets(line, sizeof line, f)) {
        trim(line);
        if (line[0] == '[') {
            char *close = strchr(line, ']');
            if (close) *close = '\0';
            in_section = strcasecmp(line + 1, app) == 0;
        } else if (in_section && (eq = strchr(line, '=')) != NULL) {
            *eq = '\0';
            trim(line);
            if (strcasecmp(line, key) == 0) {
                trim(eq + 1);
                copy_out(buf, size, eq + 1);
                break;
            }
        }
    }
    fclose(f);
    return (int)strlen(buf);
}

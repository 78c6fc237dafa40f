/* Stand-in for the kernel32 private-profile call that IniFile reads ini files with and Mono
 * lacks: GetPrivateProfileString ("[section]", "key=value", ';' comments; names match without
 * regard to case). IniFile's other profile imports are called by nothing. Backslashes in the file
 * path are taken as '/', so the Windows-style paths IniFile is given work unchanged.
 * Built by stubs/native.targets as libkernel32.so; App.config maps "kernel32" to it. */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *trim(char *s)
{
    while (isspace((unsigned char)*s))
        s++;
    char *end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1]))
        *--end = 0;
    return s;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *buf, int size, const char *path)
{
    char *p = strdup(path), line[4096];
    for (char *c = p; *c; c++)
        if (*c == '\\')
            *c = '/';
    FILE *f = fopen(p, "r");
    free(p);
    const char *value = def ? def : "";
    int in_section = 0;
    while (f && fgets(line, sizeof line, f))
    {
        char *s = trim(line), *end = strchr(s, ']'), *eq = strchr(s, '=');
        if (s[0] == '[')
            in_section = end && (size_t)(end - s - 1) == strlen(section)
                         && strncasecmp(s + 1, section, end - s - 1) == 0;
        else if (in_section && eq && s[0] != ';')
        {
            *eq = 0;
            if (strcasecmp(trim(s), key) == 0)
            {
                value = trim(eq + 1);
                break;
            }
        }
    }
    int n = 0;
    if (size > 0)
    {
        n = (int)strlen(value) < size - 1 ? (int)strlen(value) : size - 1;
        memcpy(buf, value, n);
        buf[n] = 0;
    }
    if (f)
        fclose(f);
    return n;
}

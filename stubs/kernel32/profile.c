/* Stand-in for the kernel32 private-profile calls that 021 IniFile imports and Mono lacks:
 * GetPrivateProfileString, WritePrivateProfileString, GetPrivateProfileSection and
 * WritePrivateProfileSection. It reads and writes plain ini files ("[section]", "key=value",
 * ';' comments; names match without regard to case). Backslashes in the file path are taken
 * as '/', so the Windows-style paths IniFile is given work unchanged.
 * Built by stubs/native.targets as libkernel32.so; App.config maps "kernel32" to it. */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef struct { char **line; int count; } ini_t;

static char *unix_path(const char *path)
{
    char *p = strdup(path);
    for (char *c = p; *c; c++)
        if (*c == '\\')
            *c = '/';
    return p;
}

static char *trim(char *s)
{
    while (isspace((unsigned char)*s))
        s++;
    char *end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1]))
        *--end = 0;
    return s;
}

static void insert_line(ini_t *ini, int at, const char *text)
{
    ini->line = realloc(ini->line, (ini->count + 1) * sizeof(char *));
    memmove(ini->line + at + 1, ini->line + at, (ini->count - at) * sizeof(char *));
    ini->line[at] = strdup(text);
    ini->count++;
}

static void remove_line(ini_t *ini, int at)
{
    free(ini->line[at]);
    memmove(ini->line + at, ini->line + at + 1, (ini->count - at - 1) * sizeof(char *));
    ini->count--;
}

static ini_t load(const char *path)
{
    ini_t ini = { NULL, 0 };
    char *p = unix_path(path);
    FILE *f = fopen(p, "r");
    free(p);
    if (!f)
        return ini;
    char buf[4096];
    while (fgets(buf, sizeof buf, f))
    {
        buf[strcspn(buf, "\r\n")] = 0;
        insert_line(&ini, ini.count, buf);
    }
    fclose(f);
    return ini;
}

static int save(const char *path, ini_t *ini)
{
    char *p = unix_path(path);
    FILE *f = fopen(p, "w");
    free(p);
    if (!f)
        return 0;
    for (int i = 0; i < ini->count; i++)
        fprintf(f, "%s\n", ini->line[i]);
    fclose(f);
    return 1;
}

static void release(ini_t *ini)
{
    while (ini->count > 0)
        remove_line(ini, ini->count - 1);
    free(ini->line);
}

/* index of the "[section]" line, or -1 */
static int find_section(ini_t *ini, const char *section)
{
    for (int i = 0; i < ini->count; i++)
    {
        char *s = trim(ini->line[i]);
        char *end = strchr(s, ']');
        if (s[0] == '[' && end && (size_t)(end - s - 1) == strlen(section)
            && strncasecmp(s + 1, section, end - s - 1) == 0)
            return i;
    }
    return -1;
}

/* first line after the section's entries */
static int section_end(ini_t *ini, int header)
{
    int i = header + 1;
    while (i < ini->count && *trim(ini->line[i]) != '[')
        i++;
    return i;
}

/* index of "key=..." inside the section, or -1 */
static int find_key(ini_t *ini, int header, const char *key)
{
    for (int i = header + 1; i < section_end(ini, header); i++)
    {
        char *eq = strchr(ini->line[i], '=');
        if (!eq || *trim(ini->line[i]) == ';')
            continue;
        char *name = strndup(ini->line[i], eq - ini->line[i]);
        int hit = strcasecmp(trim(name), key) == 0;
        free(name);
        if (hit)
            return i;
    }
    return -1;
}

static int copy_out(char *buf, int size, const char *text)
{
    if (size <= 0)
        return 0;
    int n = (int)strlen(text);
    if (n > size - 1)
        n = size - 1;
    memcpy(buf, text, n);
    buf[n] = 0;
    return n;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *buf, int size, const char *path)
{
    ini_t ini = load(path);
    int header = find_section(&ini, section);
    int at = header < 0 ? -1 : find_key(&ini, header, key);
    int n = at < 0 ? copy_out(buf, size, def ? def : "")
                   : copy_out(buf, size, trim(strchr(ini.line[at], '=') + 1));
    release(&ini);
    return n;
}

/* key NULL deletes the section, value NULL deletes the key */
long WritePrivateProfileString(const char *section, const char *key, const char *value,
                               const char *path)
{
    ini_t ini = load(path);
    int header = find_section(&ini, section);
    if (!key)
    {
        if (header >= 0)
            for (int end = section_end(&ini, header); end > header; end--)
                remove_line(&ini, header);
    }
    else
    {
        int at = header < 0 ? -1 : find_key(&ini, header, key);
        if (at >= 0)
            remove_line(&ini, at);
        if (value)
        {
            if (header < 0)
            {
                char head[1024];
                snprintf(head, sizeof head, "[%s]", section);
                insert_line(&ini, ini.count, head);
                header = ini.count - 1;
            }
            if (at < 0)
            {
                at = section_end(&ini, header);
                while (at > header + 1 && *trim(ini.line[at - 1]) == 0)
                    at--;
            }
            char *entry = malloc(strlen(key) + strlen(value) + 2);
            sprintf(entry, "%s=%s", key, value);
            insert_line(&ini, at, entry);
            free(entry);
        }
    }
    int ok = save(path, &ini);
    release(&ini);
    return ok;
}

/* "key=value\0key=value\0\0" into buf; returns the characters written without the last zero */
int GetPrivateProfileSection(const char *section, char *buf, int size, const char *path)
{
    ini_t ini = load(path);
    int header = find_section(&ini, section);
    int n = 0;
    if (header >= 0)
    {
        for (int i = header + 1; i < section_end(&ini, header); i++)
        {
            char *entry = trim(ini.line[i]);
            int len = (int)strlen(entry);
            if (len == 0 || *entry == ';' || n + len + 2 > size)
                continue;
            memcpy(buf + n, entry, len + 1);
            n += len + 1;
        }
    }
    if (size > 0)
        buf[n < size ? n : size - 1] = 0;
    release(&ini);
    return n;
}

/* replaces the section's entries with "key=value\0key=value\0\0" */
int WritePrivateProfileSection(const char *section, const char *entries, const char *path)
{
    ini_t ini = load(path);
    int header = find_section(&ini, section);
    if (header < 0)
    {
        char head[1024];
        snprintf(head, sizeof head, "[%s]", section);
        insert_line(&ini, ini.count, head);
        header = ini.count - 1;
    }
    for (int end = section_end(&ini, header); end > header + 1; end--)
        remove_line(&ini, header + 1);
    int at = header + 1;
    for (const char *e = entries; e && *e; e += strlen(e) + 1)
        insert_line(&ini, at++, e);
    int ok = save(path, &ini);
    release(&ini);
    return ok;
}

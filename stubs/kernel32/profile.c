/*
 * Stand-in for the INI file functions of the Windows kernel32.dll
 * (GetPrivateProfileString, WritePrivateProfileString) as 001 DeviceDll CFileHandler and
 * 006 NorteVel CFileHandler import them. Built as libkernel32.so beside the exe; Mono passes
 * their strings (CharSet.Ansi by default) as UTF-8 char*, the StringBuilder as a char buffer.
 *
 * Reads and writes INI files for real: sections and keys match without regard to case,
 * values are trimmed and lose one pair of surrounding quotes, a missing file, section or key
 * gives the default, return lengths follow the Windows rules, a write creates the file, the
 * section and the key. Paths are taken as given with '\' turned into '/', and a part of the
 * path that does not exist in that case is looked up without regard to case (as on Windows).
 */
#include <ctype.h>
#include <pthread.h>
#include <dirent.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <unistd.h>

/* One caller at a time, as Windows serializes its profile functions. */
static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;

typedef struct
{
    char **lines;
    int count;
    const char *eol;
} IniFile;

/* Turns '\' into '/' and finds each missing part of the path without regard to case. */
static void map_path(const char *in, char *out, size_t size)
{
    size_t n = 0, start;
    char part[1024];
    struct stat st;

    snprintf(out, size, "%s", in);
    for (n = 0; out[n]; n++)
        if (out[n] == '\\')
            out[n] = '/';
    if (stat(out, &st) == 0)
        return;

    n = (out[0] == '/') ? 1 : 0;
    while (out[n])
    {
        start = n;
        while (out[n] && out[n] != '/')
            n++;
        if (n > start)
        {
            char save = out[n];
            out[n] = '\0';
            if (stat(out, &st) != 0)
            {
                DIR *dir;
                struct dirent *ent;
                snprintf(part, sizeof(part), "%s", out + start);
                if (start == 0)
                    dir = opendir(".");
                else
                {
                    out[start - 1] = '\0';
                    dir = opendir(start == 1 ? "/" : out);
                    out[start - 1] = '/';
                }
                if (dir != NULL)
                {
                    while ((ent = readdir(dir)) != NULL)
                    {
                        if (strcasecmp(ent->d_name, part) == 0)
                        {
                            memcpy(out + start, ent->d_name, n - start);
                            break;
                        }
                    }
                    closedir(dir);
                }
            }
            out[n] = save;
        }
        if (out[n] == '/')
            n++;
    }
}

static void free_ini(IniFile *ini)
{
    int i;
    for (i = 0; i < ini->count; i++)
        free(ini->lines[i]);
    free(ini->lines);
    ini->lines = NULL;
    ini->count = 0;
}

static void add_line(IniFile *ini, int at, const char *text, size_t len)
{
    char *line = malloc(len + 1);
    memcpy(line, text, len);
    line[len] = '\0';
    ini->lines = realloc(ini->lines, sizeof(char *) * (ini->count + 1));
    memmove(ini->lines + at + 1, ini->lines + at, sizeof(char *) * (ini->count - at));
    ini->lines[at] = line;
    ini->count++;
}

static void remove_line(IniFile *ini, int at)
{
    free(ini->lines[at]);
    memmove(ini->lines + at, ini->lines + at + 1, sizeof(char *) * (ini->count - at - 1));
    ini->count--;
}

/* Reads the file into lines; 0 when it can't be opened. */
static int load_ini(const char *path, IniFile *ini)
{
    FILE *f = fopen(path, "rb");
    char *data, *p, *end;
    long size;

    ini->lines = NULL;
    ini->count = 0;
    ini->eol = "\r\n";
    if (f == NULL)
        return 0;
    fseek(f, 0, SEEK_END);
    size = ftell(f);
    fseek(f, 0, SEEK_SET);
    data = malloc(size + 1);
    size = (long)fread(data, 1, size, f);
    fclose(f);
    data[size] = '\0';

    p = data;
    end = data + size;
    if (size >= 3 && memcmp(p, "\xEF\xBB\xBF", 3) == 0)
        p += 3;
    if (memchr(p, '\n', end - p) != NULL && memchr(p, '\r', end - p) == NULL)
        ini->eol = "\n";
    while (p < end)
    {
        char *nl = memchr(p, '\n', end - p);
        size_t len = (nl ? nl : end) - p;
        if (len > 0 && p[len - 1] == '\r')
            len--;
        add_line(ini, ini->count, p, len);
        p = nl ? nl + 1 : end;
    }
    free(data);
    return 1;
}

static int save_ini(const char *path, IniFile *ini)
{
    FILE *f = fopen(path, "wb");
    int i;
    if (f == NULL)
        return 0;
    for (i = 0; i < ini->count; i++)
    {
        fputs(ini->lines[i], f);
        fputs(ini->eol, f);
    }
    return fclose(f) == 0;
}

/* Points b and e at the text between leading and trailing blanks. */
static void trim(const char *s, size_t len, const char **b, const char **e)
{
    const char *p = s, *q = s + len;
    while (p < q && isspace((unsigned char)*p))
        p++;
    while (q > p && isspace((unsigned char)q[-1]))
        q--;
    *b = p;
    *e = q;
}

/* Section name of a "[name]" line, or 0 for any other line. */
static int section_name(const char *line, const char **b, const char **e)
{
    const char *p, *q;
    trim(line, strlen(line), &p, &q);
    if (p >= q || *p != '[')
        return 0;
    p++;
    q = strchr(p, ']');
    if (q == NULL)
        return 0;
    trim(p, q - p, b, e);
    return 1;
}

/* Key of a key line (up to '=', or the whole line); 0 for blank, comment and section lines. */
static int key_name(const char *line, const char **b, const char **e)
{
    const char *p, *q, *eq;
    trim(line, strlen(line), &p, &q);
    if (p >= q || *p == ';' || *p == '[')
        return 0;
    eq = memchr(p, '=', q - p);
    trim(p, (eq ? eq : q) - p, b, e);
    return *b < *e;
}

static int same(const char *b, const char *e, const char *name)
{
    const char *nb, *ne;
    trim(name, strlen(name), &nb, &ne);
    return (size_t)(e - b) == (size_t)(ne - nb) && strncasecmp(b, nb, e - b) == 0;
}

/* Line of the "[section]" header, or -1. */
static int find_section(IniFile *ini, const char *section)
{
    const char *b, *e;
    int i;
    for (i = 0; i < ini->count; i++)
        if (section_name(ini->lines[i], &b, &e) && same(b, e, section))
            return i;
    return -1;
}

/* Line of the key inside the section that starts at line sec, or -1. */
static int find_key(IniFile *ini, int sec, const char *key)
{
    const char *b, *e;
    int i;
    for (i = sec + 1; i < ini->count; i++)
    {
        if (section_name(ini->lines[i], &b, &e))
            break;
        if (key_name(ini->lines[i], &b, &e) && same(b, e, key))
            return i;
    }
    return -1;
}

/* Appends name and its '\0' to a list buffer; 0 once the buffer is full. */
static int list_add(char *buf, uint32_t size, uint32_t *used, const char *b, const char *e)
{
    size_t len = e - b;
    if (*used + len + 2 > size)
    {
        if (size >= 2)
        {
            size_t room = (*used < size - 2) ? size - 2 - *used : 0;
            memcpy(buf + *used, b, room < len ? room : len);
            buf[size - 2] = '\0';
            buf[size - 1] = '\0';
            *used = size - 2;
        }
        return 0;
    }
    memcpy(buf + *used, b, len);
    *used += len;
    buf[(*used)++] = '\0';
    return 1;
}

static int get_profile_string(const char *section, const char *key, const char *def,
                            char *retVal, int size, const char *filePath)
{
    char path[4096];
    IniFile ini;
    uint32_t used = 0, n = (uint32_t)size;
    const char *b, *e;
    int sec, i;

    if (retVal == NULL || size <= 0)
        return 0;
    if (filePath == NULL)
        filePath = "win.ini";
    map_path(filePath, path, sizeof(path));
    load_ini(path, &ini);

    /* No section: the names of all sections; no key: the keys of the section. */
    if (section == NULL || key == NULL)
    {
        int full = 0;
        sec = section ? find_section(&ini, section) : -1;
        for (i = section ? sec + 1 : 0; !full && (section == NULL || sec >= 0) && i < ini.count; i++)
        {
            if (section == NULL)
            {
                if (section_name(ini.lines[i], &b, &e))
                    full = !list_add(retVal, n, &used, b, e);
            }
            else
            {
                if (section_name(ini.lines[i], &b, &e))
                    break;
                if (key_name(ini.lines[i], &b, &e))
                    full = !list_add(retVal, n, &used, b, e);
            }
        }
        free_ini(&ini);
        if (full)
            return (int)n - 2;
        if (used == 0)
        {
            retVal[0] = '\0';
            if (n > 1)
                retVal[1] = '\0';
            return 0;
        }
        if (used < n)
            retVal[used] = '\0';
        return (int)used;
    }

    sec = find_section(&ini, section);
    i = sec >= 0 ? find_key(&ini, sec, key) : -1;
    if (i >= 0)
    {
        const char *eq = strchr(ini.lines[i], '=');
        b = e = "";
        if (eq != NULL)
        {
            trim(eq + 1, strlen(eq + 1), &b, &e);
            if (e - b >= 2 && (*b == '"' || *b == '\'') && e[-1] == *b)
            {
                b++;
                e--;
            }
        }
    }
    else
    {
        /* Trailing blanks of the default are dropped. */
        const char *d = def ? def : "";
        b = d;
        e = d + strlen(d);
        while (e > b && isspace((unsigned char)e[-1]))
            e--;
    }
    used = (uint32_t)(e - b);
    if (used > n - 1)
        used = n - 1;
    memcpy(retVal, b, used);
    retVal[used] = '\0';
    free_ini(&ini);
    return (int)used;
}

static int64_t write_profile_string(const char *section, const char *key, const char *val,
                                  const char *filePath)
{
    char path[4096];
    IniFile ini;
    int sec, i, ok;

    if (section == NULL || filePath == NULL)
        return 0;
    map_path(filePath, path, sizeof(path));
    load_ini(path, &ini);
    sec = find_section(&ini, section);

    if (key == NULL)
    {
        /* No key: the whole section goes. */
        if (sec >= 0)
        {
            const char *b, *e;
            remove_line(&ini, sec);
            while (sec < ini.count && !section_name(ini.lines[sec], &b, &e))
                remove_line(&ini, sec);
        }
    }
    else if (val == NULL)
    {
        /* No value: the key goes. */
        i = sec >= 0 ? find_key(&ini, sec, key) : -1;
        if (i >= 0)
            remove_line(&ini, i);
    }
    else
    {
        const char *kb, *ke;
        size_t len;
        char *line;

        if (sec < 0)
        {
            if (ini.count > 0 && ini.lines[ini.count - 1][0] != '\0')
                add_line(&ini, ini.count, "", 0);
            len = strlen(section) + 2;
            line = malloc(len + 1);
            snprintf(line, len + 1, "[%s]", section);
            add_line(&ini, ini.count, line, len);
            free(line);
            sec = ini.count - 1;
        }
        i = find_key(&ini, sec, key);
        trim(key, strlen(key), &kb, &ke);
        if (i >= 0)
        {
            /* The key keeps the spelling it has in the file. */
            key_name(ini.lines[i], &kb, &ke);
        }
        len = (ke - kb) + 1 + strlen(val);
        line = malloc(len + 1);
        snprintf(line, len + 1, "%.*s=%s", (int)(ke - kb), kb, val);
        if (i >= 0)
        {
            remove_line(&ini, i);
            add_line(&ini, i, line, len);
        }
        else
        {
            /* A new key goes after the last non-blank line of its section. */
            const char *b, *e;
            int at = sec + 1, last = sec + 1;
            for (; at < ini.count && !section_name(ini.lines[at], &b, &e); at++)
            {
                trim(ini.lines[at], strlen(ini.lines[at]), &b, &e);
                if (b < e)
                    last = at + 1;
            }
            add_line(&ini, last, line, len);
        }
        free(line);
    }

    ok = save_ini(path, &ini);
    free_ini(&ini);
    return ok ? 1 : 0;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *retVal, int size, const char *filePath)
{
    int n;
    pthread_mutex_lock(&g_lock);
    n = get_profile_string(section, key, def, retVal, size, filePath);
    pthread_mutex_unlock(&g_lock);
    return n;
}

/* The C# callers declare the BOOL result as long. */
int64_t WritePrivateProfileString(const char *section, const char *key, const char *val,
                                  const char *filePath)
{
    int64_t ok;
    pthread_mutex_lock(&g_lock);
    ok = write_profile_string(section, key, val, filePath);
    pthread_mutex_unlock(&g_lock);
    return ok;
}

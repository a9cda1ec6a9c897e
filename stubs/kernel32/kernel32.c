/*
 * Stand-in for the Windows kernel32 profile (INI file) functions, for running under Mono.
 *
 * The C# code declares [DllImport("kernel32")] GetPrivateProfileString and
 * WritePrivateProfileString (029 SqlInterface.Ini, 018/019 IniFile) with ANSI strings. Mono loads
 * this library as libkernel32.so from the assembly's folder. Built by kernel32.targets with gcc.
 *
 * It reads and writes the INI file itself:
 *   GetPrivateProfileString(section, key, default, buf, size, file)
 *     key given: the value (surrounding quotes dropped), else the default without trailing blanks;
 *                a value that does not fit is cut to size - 1 characters and size - 1 returned.
 *     key 0:     every key name of the section, each ending in '\0', then one more '\0';
 *     section 0: every section name, the same way. A list that does not fit is cut, ends in two
 *                '\0' and size - 2 is returned; else the count without the final '\0'.
 *   WritePrivateProfileString(section, key, value, file)
 *     sets key=value (adding the section and key when missing), value 0 deletes the key, key 0
 *     deletes the whole section. Returns nonzero on success.
 * Section and key names match without regard to case. Lines starting with ';' are comments.
 * A '\' in the file name is taken as '/', and when the named file does not exist a file in the
 * same folder whose name differs only in case is used.
 */
#include <ctype.h>
#include <dirent.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* The C# overloads pass an int 0 where the string is null. On a 64-bit process only the low
 * 32 bits of that argument are set, so a null is told by them. */
static int is_null(const char *p)
{
    return ((uintptr_t)p & 0xffffffffu) == 0;
}

typedef struct {
    char **lines;   /* lines without their line ends */
    int count;
    int crlf;       /* the file's line ends are "\r\n" */
} IniFile;

/* Maps the Windows-style name to a path on this machine. */
static char *map_path(const char *name)
{
    char *path = strdup(name);
    for (char *c = path; *c; c++)
        if (*c == '\\')
            *c = '/';
    FILE *f = fopen(path, "rb");
    if (f) {
        fclose(f);
        return path;
    }
    char *slash = strrchr(path, '/');
    const char *base = slash ? slash + 1 : path;
    char *dir = slash ? strndup(path, (size_t)(slash - path) + 1) : strdup("./");
    DIR *d = opendir(dir);
    if (d) {
        struct dirent *e;
        while ((e = readdir(d)) != NULL) {
            if (strcasecmp(e->d_name, base) == 0) {
                char *found = malloc(strlen(dir) + strlen(e->d_name) + 1);
                strcpy(found, slash ? dir : "");
                strcat(found, e->d_name);
                free(path);
                path = found;
                break;
            }
        }
        closedir(d);
    }
    free(dir);
    return path;
}

static void add_line(IniFile *ini, int at, char *line)
{
    ini->lines = realloc(ini->lines, sizeof(char *) * (size_t)(ini->count + 1));
    memmove(ini->lines + at + 1, ini->lines + at, sizeof(char *) * (size_t)(ini->count - at));
    ini->lines[at] = line;
    ini->count++;
}

static void remove_lines(IniFile *ini, int from, int to)
{
    for (int i = from; i < to; i++)
        free(ini->lines[i]);
    memmove(ini->lines + from, ini->lines + to, sizeof(char *) * (size_t)(ini->count - to));
    ini->count -= to - from;
}

/* Reads the file; a missing file gives no lines and returns 0. */
static int load(IniFile *ini, const char *path)
{
    ini->lines = NULL;
    ini->count = 0;
    ini->crlf = 1;
    FILE *f = fopen(path, "rb");
    if (!f)
        return 0;
    char *text = NULL;
    size_t len = 0, cap = 0, n;
    char chunk[4096];
    while ((n = fread(chunk, 1, sizeof chunk, f)) > 0) {
        if (len + n + 1 > cap) {
            cap = (len + n + 1) * 2;
            text = realloc(text, cap);
        }
        memcpy(text + len, chunk, n);
        len += n;
    }
    fclose(f);
    if (!text)
        return 1;
    text[len] = '\0';
    ini->crlf = strstr(text, "\r\n") != NULL || strchr(text, '\n') == NULL;
    char *start = text;
    while (*start) {
        char *end = strchr(start, '\n');
        size_t l = end ? (size_t)(end - start) : strlen(start);
        if (l > 0 && start[l - 1] == '\r')
            l--;
        add_line(ini, ini->count, strndup(start, l));
        if (!end)
            break;
        start = end + 1;
    }
    free(text);
    return 1;
}

static int save(IniFile *ini, const char *path)
{
    FILE *f = fopen(path, "wb");
    if (!f)
        return 0;
    for (int i = 0; i < ini->count; i++)
        fprintf(f, "%s%s", ini->lines[i], ini->crlf ? "\r\n" : "\n");
    return fclose(f) == 0;
}

static void unload(IniFile *ini)
{
    remove_lines(ini, 0, ini->count);
    free(ini->lines);
}

/* Copies s[0..len) trimmed of blanks into a new string. */
static char *trimmed(const char *s, size_t len)
{
    while (len > 0 && isspace((unsigned char)*s)) {
        s++;
        len--;
    }
    while (len > 0 && isspace((unsigned char)s[len - 1]))
        len--;
    return strndup(s, len);
}

/* The section name of a "[name]" line, or NULL. */
static char *section_of(const char *line)
{
    while (isspace((unsigned char)*line))
        line++;
    if (*line != '[')
        return NULL;
    const char *close = strchr(line, ']');
    if (!close)
        return NULL;
    return trimmed(line + 1, (size_t)(close - line - 1));
}

static int is_blank(const char *line)
{
    while (isspace((unsigned char)*line))
        line++;
    return *line == '\0';
}

/* The key name of a "key=value" line (or of a bare word line), or NULL for blanks and comments. */
static char *key_of(const char *line)
{
    char *key;
    const char *eq = strchr(line, '=');
    key = trimmed(line, eq ? (size_t)(eq - line) : strlen(line));
    if (*key == '\0' || *key == ';') {
        free(key);
        return NULL;
    }
    return key;
}

/* Line index of the section's header, or -1. */
static int find_section(IniFile *ini, const char *section)
{
    for (int i = 0; i < ini->count; i++) {
        char *name = section_of(ini->lines[i]);
        int match = name && strcasecmp(name, section) == 0;
        free(name);
        if (match)
            return i;
    }
    return -1;
}

/* Index of the line after the section's last line. */
static int section_end(IniFile *ini, int header)
{
    int i = header + 1;
    for (; i < ini->count; i++) {
        char *name = section_of(ini->lines[i]);
        if (name) {
            free(name);
            break;
        }
    }
    return i;
}

/* Line index of the key inside the section starting at header, or -1. */
static int find_key(IniFile *ini, int header, const char *key)
{
    int end = section_end(ini, header);
    for (int i = header + 1; i < end; i++) {
        char *name = key_of(ini->lines[i]);
        int match = name && strcasecmp(name, key) == 0;
        free(name);
        if (match)
            return i;
    }
    return -1;
}

/* Appends name and its '\0' to a list buffer; returns 0 once the buffer is full. */
static int list_add(char *buf, int size, int *used, const char *name)
{
    int len = (int)strlen(name);
    if (*used + len + 2 > size) {
        int room = size - 2 - *used;
        if (room > 0) {
            memcpy(buf + *used, name, (size_t)room);
            *used += room;
        }
        return 0;
    }
    memcpy(buf + *used, name, (size_t)len + 1);
    *used += len + 1;
    return 1;
}

int GetPrivateProfileString(const char *section, const char *key, const char *deflt,
                            char *buf, int size, const char *fileName)
{
    if (is_null(buf) || size <= 0 || is_null(fileName))
        return 0;
    char *path = map_path(fileName);
    IniFile ini;
    load(&ini, path);
    free(path);
    int result;

    if (is_null(section) || is_null(key)) {
        /* A list of section names, or of the section's key names. */
        int used = 0, whole = 1;
        int header = is_null(section) ? -1 : find_section(&ini, section);
        int from = is_null(section) ? 0 : header + 1;
        int to = is_null(section) ? ini.count : (header < 0 ? from : section_end(&ini, header));
        for (int i = from; i < to && whole; i++) {
            char *name = is_null(section) ? section_of(ini.lines[i]) : key_of(ini.lines[i]);
            if (name)
                whole = list_add(buf, size, &used, name);
            free(name);
        }
        if (whole) {
            if (size == 1) {
                buf[0] = '\0';
                result = 0;
            } else {
                buf[used] = '\0';
                if (used == 0)
                    buf[1] = '\0';
                result = used;
            }
        } else {
            if (size >= 2) {
                buf[size - 2] = '\0';
                buf[size - 1] = '\0';
                result = size - 2;
            } else {
                buf[0] = '\0';
                result = 0;
            }
        }
    } else {
        char *value = NULL;
        int header = find_section(&ini, section);
        int line = header < 0 ? -1 : find_key(&ini, header, key);
        if (line >= 0) {
            const char *eq = strchr(ini.lines[line], '=');
            value = eq ? trimmed(eq + 1, strlen(eq + 1)) : strdup("");
            size_t len = strlen(value);
            if (len >= 2 && (value[0] == '"' || value[0] == '\'') && value[len - 1] == value[0]) {
                memmove(value, value + 1, len - 2);
                value[len - 2] = '\0';
            }
        } else {
            value = strdup(is_null(deflt) ? "" : deflt);
            size_t len = strlen(value);
            while (len > 0 && value[len - 1] == ' ')
                value[--len] = '\0';
        }
        int len = (int)strlen(value);
        if (len > size - 1)
            len = size - 1;
        memcpy(buf, value, (size_t)len);
        buf[len] = '\0';
        result = len;
        free(value);
    }
    unload(&ini);
    return result;
}

int WritePrivateProfileString(const char *section, const char *key, const char *value,
                              const char *fileName)
{
    if (is_null(section) || is_null(fileName))
        return 0;
    char *path = map_path(fileName);
    IniFile ini;
    load(&ini, path);
    int header = find_section(&ini, section);
    int changed = 1;

    if (is_null(key)) {
        changed = header >= 0;
        if (changed)
            remove_lines(&ini, header, section_end(&ini, header));
    } else if (is_null(value)) {
        int line = header < 0 ? -1 : find_key(&ini, header, key);
        changed = line >= 0;
        if (changed)
            remove_lines(&ini, line, line + 1);
    } else {
        char *entry = malloc(strlen(key) + strlen(value) + 2);
        sprintf(entry, "%s=%s", key, value);
        if (header < 0) {
            if (ini.count > 0 && !is_blank(ini.lines[ini.count - 1]))
                add_line(&ini, ini.count, strdup(""));
            add_line(&ini, ini.count, malloc(strlen(section) + 3));
            sprintf(ini.lines[ini.count - 1], "[%s]", section);
            add_line(&ini, ini.count, entry);
        } else {
            int line = find_key(&ini, header, key);
            if (line >= 0) {
                free(ini.lines[line]);
                ini.lines[line] = entry;
            } else {
                /* After the section's last non-blank line. */
                int at = section_end(&ini, header);
                while (at > header + 1 && is_blank(ini.lines[at - 1]))
                    at--;
                add_line(&ini, at, entry);
            }
        }
    }
    int ok = changed ? save(&ini, path) : 1;
    unload(&ini);
    free(path);
    return ok;
}

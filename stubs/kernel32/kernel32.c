/*
 * Stand-in for the two profile (INI) calls of Windows' kernel32 that DTE.AppCode.Ini imports.
 * Mono on Linux has no kernel32; the build compiles this file as libkernel32.so beside the exe.
 * Section and key names match case-insensitively, as on Windows; a relative path is taken from
 * the working directory.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* Reads the whole file into a NUL-terminated buffer; NULL when it cannot be opened. */
static char *read_all(const char *path)
{
    FILE *f = fopen(path, "rb");
    if (!f)
        return NULL;
    size_t cap = 4096, len = 0, n;
    char *buf = malloc(cap);
    while ((n = fread(buf + len, 1, cap - len - 1, f)) > 0)
    {
        len += n;
        if (cap - len - 1 == 0)
            buf = realloc(buf, cap *= 2);
    }
    fclose(f);
    buf[len] = '\0';
    return buf;
}

/* Trims spaces, tabs and CR from both ends of [*start, *end). */
static void trim(const char **start, const char **end)
{
    while (*start < *end && isspace((unsigned char)**start))
        (*start)++;
    while (*end > *start && isspace((unsigned char)(*end)[-1]))
        (*end)--;
}

static int same(const char *a, const char *b, size_t blen)
{
    return strlen(a) == blen && strncasecmp(a, b, blen) == 0;
}

/* The line of a section header "[name]" gives 1 and sets the name. */
static int section_of(const char *line, const char *end, const char **name, const char **name_end)
{
    trim(&line, &end);
    if (line >= end || *line != '[')
        return 0;
    const char *close = memchr(line, ']', end - line);
    if (!close)
        return 0;
    *name = line + 1;
    *name_end = close;
    trim(name, name_end);
    return 1;
}

/* A "key=value" line gives 1 when its key is the one asked for, and sets the value. */
static int key_of(const char *line, const char *end, const char *key, const char **value, const char **value_end)
{
    const char *eq = memchr(line, '=', end - line);
    if (!eq)
        return 0;
    const char *k = line, *k_end = eq;
    trim(&k, &k_end);
    if (!same(key, k, k_end - k))
        return 0;
    *value = eq + 1;
    *value_end = end;
    trim(value, value_end);
    return 1;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *path)
{
    const char *found = def ? def : "", *found_end = found + strlen(found);
    char *text = read_all(path);
    int in_section = 0;
    for (const char *line = text; line && *line;)
    {
        const char *end = strchr(line, '\n');
        if (!end)
            end = line + strlen(line);
        const char *name, *name_end, *value, *value_end;
        if (section_of(line, end, &name, &name_end))
            in_section = same(section, name, name_end - name);
        else if (in_section && key_of(line, end, key, &value, &value_end))
        {
            found = value;
            found_end = value_end;
            break;
        }
        line = *end ? end + 1 : end;
    }
    int n = 0;
    if (size > 0)
    {
        n = (int)(found_end - found);
        if (n > size - 1)
            n = size - 1;
        memcpy(ret, found, n);
        ret[n] = '\0';
    }
    free(text);
    return n;
}

/* Writes or replaces key=value in the section, creating both and the file; a NULL value deletes the key. */
long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    char *text = read_all(path);
    const char *src = text ? text : "";
    size_t cap = strlen(src) + strlen(section) + strlen(key) + (value ? strlen(value) : 0) + 16;
    char *out = malloc(cap), *o = out;
    int in_section = 0, section_seen = 0, done = 0;
    const char *insert_at = NULL; /* end of the last non-blank line of the section */
    size_t insert_pos = 0;
    for (const char *line = src; *line;)
    {
        const char *end = strchr(line, '\n');
        const char *next = end ? end + 1 : line + strlen(line);
        if (!end)
            end = next;
        const char *name, *name_end, *v, *v_end;
        if (section_of(line, end, &name, &name_end))
        {
            in_section = !section_seen && same(section, name, name_end - name);
            section_seen |= in_section;
        }
        else if (in_section && !done && key_of(line, end, key, &v, &v_end))
        {
            if (value)
                o += sprintf(o, "%s=%s\r\n", key, value);
            done = 1;
            line = next;
            continue;
        }
        memcpy(o, line, next - line);
        o += next - line;
        if (next > line && next[-1] != '\n')
            o += sprintf(o, "\r\n");
        const char *s = line, *e = end;
        trim(&s, &e);
        if (in_section && s < e)
            insert_at = line, insert_pos = o - out;
        line = next;
    }
    *o = '\0';
    if (!done && value)
    {
        char entry[4096];
        if (section_seen)
            snprintf(entry, sizeof entry, "%s=%s\r\n", key, value);
        else
            snprintf(entry, sizeof entry, "[%s]\r\n%s=%s\r\n", section, key, value);
        size_t at = section_seen && insert_at ? insert_pos : (size_t)(o - out);
        size_t elen = strlen(entry);
        memmove(out + at + elen, out + at, (o - out) - at + 1);
        memcpy(out + at, entry, elen);
        o += elen;
    }
    free(text);
    FILE *f = fopen(path, "wb");
    if (!f)
    {
        free(out);
        return 0;
    }
    fwrite(out, 1, o - out, f);
    fclose(f);
    free(out);
    return 1;
}

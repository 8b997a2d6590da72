/*
 * Stand-in for the INI calls of Windows' kernel32 (GetPrivateProfileSectionNames,
 * GetPrivateProfileString, GetPrivateProfileInt, WritePrivateProfileString), which
 * LornerenIniIO calls and which Mono on Linux lacks. Built into the program's output folder
 * as libkernel32.so. It reads and writes the named INI file for real: "[section]" and
 * "key=value" lines, names compared without regard to case; a missing file, section or key
 * gives the default.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define LINE_MAX_LEN 4096

/* Cuts leading and trailing blanks in place. */
static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s)) s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1])) *--end = '\0';
    return s;
}

/* A "[name]" line: returns the name, else NULL. */
static char *section_of(char *line)
{
    char *s = trim(line), *close;
    if (*s != '[' || (close = strchr(s, ']')) == NULL) return NULL;
    *close = '\0';
    return trim(s + 1);
}

/* Finds key's value in section; copies it into out (size bytes). Returns 1 when found. */
static int find_value(const char *section, const char *key, const char *file, char *out, size_t size)
{
    char line[LINE_MAX_LEN];
    int in_section = 0, found = 0;
    FILE *f = fopen(file, "r");
    if (f == NULL) return 0;
    while (!found && fgets(line, sizeof line, f)) {
        char *name = section_of(line), *eq;
        if (name != NULL) {
            in_section = strcasecmp(name, section) == 0;
        } else if (in_section && (eq = strchr(line, '=')) != NULL) {
            *eq = '\0';
            if (strcasecmp(trim(line), key) == 0) {
                snprintf(out, size, "%s", trim(eq + 1));
                found = 1;
            }
        }
    }
    fclose(f);
    return found;
}

unsigned int GetPrivateProfileSectionNames(unsigned char *buffer, unsigned int size, const char *file)
{
    char line[LINE_MAX_LEN];
    unsigned int used = 0;
    FILE *f;
    if (size < 2) return 0;
    buffer[0] = buffer[1] = 0;
    if ((f = fopen(file, "r")) == NULL) return 0;
    while (fgets(line, sizeof line, f)) {
        char *name = section_of(line);
        size_t len;
        if (name == NULL) continue;
        len = strlen(name);
        if (used + len + 2 > size) break;
        memcpy(buffer + used, name, len + 1);
        used += len + 1;
    }
    fclose(f);
    buffer[used] = 0;
    return used;
}

unsigned int GetPrivateProfileString(const char *section, const char *key, const char *def,
                                     char *out, int size, const char *file)
{
    if (size <= 0) return 0;
    if (!find_value(section, key, file, out, (size_t)size))
        snprintf(out, (size_t)size, "%s", def ? def : "");
    return (unsigned int)strlen(out);
}

unsigned int GetPrivateProfileInt(const char *section, const char *key, int def, const char *file)
{
    char value[LINE_MAX_LEN];
    if (!find_value(section, key, file, value, sizeof value)) return (unsigned int)def;
    return (unsigned int)strtol(value, NULL, 10);
}

/* Replaces the key's value, or adds the key (and the section) where missing. */
int WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    char line[LINE_MAX_LEN], copy[LINE_MAX_LEN];
    char *text = NULL;
    size_t len = 0;
    int in_section = 0, section_seen = 0, done = 0;
    FILE *out, *f = fopen(file, "r");
    FILE *mem = open_memstream(&text, &len);
    if (mem == NULL) { if (f) fclose(f); return 0; }
    while (f != NULL && fgets(line, sizeof line, f)) {
        char *name, *eq;
        snprintf(copy, sizeof copy, "%s", line);
        name = section_of(copy);
        if (name != NULL) {
            if (in_section && !done) { fprintf(mem, "%s=%s\n", key, value); done = 1; }
            in_section = strcasecmp(name, section) == 0;
            section_seen |= in_section;
        } else if (in_section && !done && (eq = strchr(copy, '=')) != NULL) {
            *eq = '\0';
            if (strcasecmp(trim(copy), key) == 0) {
                fprintf(mem, "%s=%s\n", key, value);
                done = 1;
                continue;
            }
        }
        fputs(line, mem);
        if (line[strlen(line) - 1] != '\n') fputc('\n', mem);
    }
    if (f != NULL) fclose(f);
    if (!done) {
        if (!section_seen) fprintf(mem, "[%s]\n", section);
        fprintf(mem, "%s=%s\n", key, value);
    }
    fclose(mem);
    out = fopen(file, "w");
    if (out != NULL) {
        fwrite(text, 1, len, out);
        fclose(out);
    }
    free(text);
    return out != NULL;
}

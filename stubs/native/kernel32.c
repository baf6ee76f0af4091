/* Stand-in for kernel32.dll's GetPrivateProfileStringW, which Mono on Linux does not have.
 * Reads the value of a key in a section of an INI file. Mono passes the strings as UTF-16 and
 * hands over the buffer of the returned string itself, as Windows does. */
#include <ctype.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <stdint.h>

static void narrow(const uint16_t *in, char *out, size_t size)
{
    size_t n = 0;
    while (in && in[n] && n + 1 < size) { out[n] = (char)in[n]; n++; }
    out[n] = 0;
}

static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s)) s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1])) *--end = 0;
    return s;
}

int GetPrivateProfileStringW(const uint16_t *app, const uint16_t *key, const uint16_t *def,
                             uint16_t *ret, int size, const uint16_t *file)
{
    char section[256], name[256], path[4096], line[4096], found[4096];
    int in_section = 0, n = 0;
    FILE *f;

    narrow(app, section, sizeof section);
    narrow(key, name, sizeof name);
    narrow(file, path, sizeof path);
    narrow(def, found, sizeof found);

    f = fopen(path, "r");
    while (f && fgets(line, sizeof line, f)) {
        char *s = trim(line), *eq;
        if (*s == '[') {
            char *close = strchr(s, ']');
            if (close) *close = 0;
            in_section = strcasecmp(trim(s + 1), section) == 0;
        } else if (in_section && (eq = strchr(s, '=')) != NULL) {
            *eq = 0;
            if (strcasecmp(trim(s), name) == 0) {
                strcpy(found, trim(eq + 1));
                break;
            }
        }
    }
    if (f) fclose(f);

    while (found[n] && n + 1 < size) { ret[n] = (unsigned char)found[n]; n++; }
    if (size > 0) ret[n] = 0;
    return n;
}

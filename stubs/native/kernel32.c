/* Stand-in for kernel32.dll's GetPrivateProfileString, as INIFile.cs (program 2) calls it:
 * reads the INI file for real. Sections and keys match without regard to case; the value is the
 * text after the first '=' with leading and trailing blanks removed (a tab inside the value, such
 * as the one before a note, stays). A missing file, section or key gives the default. Returns the
 * number of characters copied, as the Windows call does. The path may be written the Windows way
 * (the file dialog's answer under MONO_IOMAP keeps the backslash the code put in its start
 * folder): backslashes are read as slashes. */
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

static char *trim(char *s)
{
    char *e;
    while (*s == ' ' || *s == '\t') s++;
    e = s + strlen(s);
    while (e > s && (e[-1] == ' ' || e[-1] == '\t' || e[-1] == '\r' || e[-1] == '\n')) e--;
    *e = 0;
    return s;
}

static int copy_out(const char *val, char *ret, int size)
{
    int n;
    if (size <= 0) return 0;
    n = (int)strlen(val);
    if (n > size - 1) n = size - 1;
    memcpy(ret, val, n);
    ret[n] = 0;
    return n;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *path)
{
    char line[4096], file[4096];
    int in_section = 0;
    FILE *f = NULL;
    if (path) {
        char *p;
        snprintf(file, sizeof file, "%s", path);
        for (p = file; *p; p++)
            if (*p == '\\') *p = '/';
        f = fopen(file, "r");
    }
    if (!def) def = "";
    if (!f) return copy_out(def, ret, size);
    while (fgets(line, sizeof line, f)) {
        char *s = trim(line), *eq;
        if (*s == '[') {
            char *end = strchr(s, ']');
            if (end) *end = 0;
            in_section = section && strcasecmp(trim(s + 1), section) == 0;
            continue;
        }
        if (!in_section || *s == ';' || *s == 0) continue;
        eq = strchr(s, '=');
        if (!eq) continue;
        *eq = 0;
        if (key && strcasecmp(trim(s), key) == 0) {
            int n = copy_out(trim(eq + 1), ret, size);
            fclose(f);
            return n;
        }
    }
    fclose(f);
    return copy_out(def, ret, size);
}

int GetPrivateProfileStringA(const char *section, const char *key, const char *def,
                             char *ret, int size, const char *path)
{
    return GetPrivateProfileString(section, key, def, ret, size, path);
}

/* Stand-in for kernel32.dll (Windows): the functions the code calls through DllImport.
   Mono marshals CharSet.Auto/Ansi strings as UTF-8 here and looks up the plain name, then "A". */
#include <stdlib.h>
#include <string.h>
#include <strings.h>

extern char **environ;

/* The value of the environment variable whose name (len bytes at name) matches, ignoring case
   as Windows does; NULL when there is none. */
static const char *find_var(const char *name, size_t len)
{
    for (char **e = environ; len && *e; e++)
        if (strncasecmp(*e, name, len) == 0 && (*e)[len] == '=')
            return *e + len + 1;
    /* Windows always defines TEMP and TMP: here they are the system's temporary folder. */
    if ((len == 4 && strncasecmp(name, "TEMP", 4) == 0) || (len == 3 && strncasecmp(name, "TMP", 3) == 0))
        return getenv("TMPDIR") ? getenv("TMPDIR") : "/tmp";
    return NULL;
}

/* Replaces each %NAME% with the variable's value; an unknown or unclosed one stays as written.
   Writes what fits in size bytes, cut short if need be, and returns the size needed, terminating
   zero included. */
unsigned int ExpandEnvironmentStrings(const char *src, char *dst, unsigned int size)
{
    unsigned int n = 0;
    while (*src) {
        const char *val = src, *end = *src == '%' ? strchr(src + 1, '%') : NULL;
        size_t len = 1;
        if (end) {
            len = end - src + 1;
            const char *v = find_var(src + 1, len - 2);
            if (v)
                val = v, len = strlen(v);
        }
        src = end ? end + 1 : src + 1;
        for (size_t i = 0; i < len; i++, n++)
            if (n < size)
                dst[n] = val[i];
    }
    if (size)
        dst[n < size ? n : size - 1] = 0;
    return n + 1;
}
unsigned int ExpandEnvironmentStringsA(const char *, char *, unsigned int)
    __attribute__((alias("ExpandEnvironmentStrings")));

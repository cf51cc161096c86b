/* Stand-in for shell32.dll (Windows): the functions the code calls through DllImport. There is
   no shell here, so they report what Windows reports for a file that has no icon. */
#include <string.h>

/* No icon, name or type is found: the info block is cleared and 0 is returned. */
unsigned long SHGetFileInfo(const char *path, unsigned int attributes, void *info,
                            unsigned int infoSize, unsigned int flags)
{
    memset(info, 0, infoSize);
    return 0;
}
unsigned long SHGetFileInfoA(const char *, unsigned int, void *, unsigned int, unsigned int)
    __attribute__((alias("SHGetFileInfo")));

/* No icon is extracted: returns the count, 0. */
unsigned int ExtractIconEx(const char *file, int index, void **large, void **small, unsigned int n)
{
    return 0;
}
unsigned int ExtractIconExA(const char *, int, void **, void **, unsigned int)
    __attribute__((alias("ExtractIconEx")));

/* Stand-in for user32.dll (Windows): the functions the code calls through DllImport. Windows
   Forms under Mono draws its own windows, so no window handle the code holds belongs here. */
#include <ctype.h>
#include <stdint.h>

/* Every SendMessage signature the code declares lands here. A window that this library does
   not own gets no message and, as on Windows for an unknown window, the result is 0. */
intptr_t SendMessage(void *hWnd, unsigned int msg, uintptr_t wParam, intptr_t lParam)
{
    return 0;
}
intptr_t SendMessageA(void *, unsigned int, uintptr_t, intptr_t) __attribute__((alias("SendMessage")));

/* This library holds no mouse capture, so releasing it always succeeds. */
int ReleaseCapture(void)
{
    return 1;
}

/* The message id for a name, in 0xC000..0xFFFF as on Windows: a hash of the name ignoring case,
   so the same name gets the same id in every process; 0 for no name. */
unsigned int RegisterWindowMessage(const char *name)
{
    uint32_t h = 2166136261u; /* FNV-1a */
    if (!name || !*name)
        return 0;
    for (; *name; name++)
        h = (h ^ (unsigned char)tolower((unsigned char)*name)) * 16777619u;
    return 0xC000 | (h & 0x3FFF);
}
unsigned int RegisterWindowMessageA(const char *) __attribute__((alias("RegisterWindowMessage")));

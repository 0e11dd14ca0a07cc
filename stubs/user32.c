/* A plain stand-in for Windows' window manager (user32.dll), which this machine lacks: only the two
   functions that WIN32Imports declares. There are no windows here, so nothing is delivered. */
#include <stdint.h>

/* The same number for the same name in every process: an FNV-1a hash of the name, folded into
   0xC000-0xFFFF, the range Windows keeps for registered messages. */
int RegisterWindowMessage(const char *name)
{
    uint32_t hash = 2166136261u;
    for (; *name; name++)
        hash = (hash ^ (unsigned char)*name) * 16777619u;
    return 0xC000 + (int)(hash % 0x4000);
}

/* Accepts a message sent to HWND_BROADCAST (0xffff) and refuses any other handle. */
int PostMessage(intptr_t window, int message, intptr_t wParam, intptr_t lParam)
{
    return window == 0xffff;
}

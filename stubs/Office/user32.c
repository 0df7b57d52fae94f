/* Stand-in for the Windows keyboard hook of user32.dll and kernel32.dll: it keeps the
   procedure that SetWindowsHookEx is given, and keybd_event, with which the host presses
   a key, calls it as Windows calls a low-level keyboard hook. */
#include <stdint.h>

typedef intptr_t (*HookProcedure)(int nCode, intptr_t wParam, void *lParam);

static HookProcedure kept;

intptr_t SetWindowsHookEx(int idHook, HookProcedure lpfn, intptr_t hMod, unsigned int dwThreadId)
{
    kept = lpfn;
    return 1;
}

intptr_t CallNextHookEx(intptr_t hhk, int nCode, intptr_t wParam, void *lParam)
{
    return 0;
}

int UnhookWindowsHookEx(intptr_t hhk)
{
    kept = 0;
    return 1;
}

intptr_t GetModuleHandle(const char *lpModuleName)
{
    return 1;
}

/* KBDLLHOOKSTRUCT: vkCode, scanCode, flags, time, then dwExtraInfo. */
void keybd_event(unsigned char vk, unsigned char scan, unsigned int flags, uintptr_t extra)
{
    struct { uint32_t vkCode, scanCode, flags, time; uintptr_t dwExtraInfo; } info = { vk, scan, 0, 0, extra };
    if (kept)
        kept(0, (flags & 2) ? 0x101 : 0x100, &info);
}

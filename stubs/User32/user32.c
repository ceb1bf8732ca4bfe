/* Stand-in for the Windows window functions (user32.dll) that the rendering views call to dock the
 * native engine's window into their panel. Under Mono on Linux there is no user32, and the engine
 * stand-in opens no window of its own (its window handle is 0), so there is nothing to dock: each
 * function does nothing and answers as Windows does for a window that does not exist. */
#include <stdint.h>

typedef struct { int32_t x, y; } POINT;

void *SetParent(void *child, void *newParent) { return 0; }
void *FindWindow(const char *className, const char *windowName) { return 0; }
int ShowWindow(void *handle, int command) { return 0; }
int SetWindowPos(void *handle, void *after, int x, int y, int cx, int cy, unsigned int flags) { return 0; }
void *WindowFromPoint(POINT p) { return 0; }
intptr_t SendMessage(void *handle, int msg, intptr_t wParam, intptr_t lParam) { return 0; }

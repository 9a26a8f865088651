/* Stand-in for the Windows user32 functions that ScreenShot calls, for Mono on Linux, built to
 * libuser32.so beside ScreenShot.exe. There are no Windows windows here: a window is a host-window
 * stand-in (stubs/host-window), which reads a named pipe per title in WINDOWS_DIR.
 *   LoadCursorFromFile: makes no cursors and returns the null handle.
 *   FindWindow(NULL, title): a handle while a host-window runs under that exact title, else 0.
 *   SendMessage(h, WM_COPYDATA, ...): writes "dwData text" as one line to that window's pipe and
 *   returns 1 once delivered, else 0. */
#include <fcntl.h>
#include <limits.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>

#define WINDOWS_DIR "/tmp/user32-windows"
#define WM_COPYDATA 0x4A
#define MAX_WINDOWS 64

typedef struct {
    intptr_t dwData;
    int cbData;
    const char *lpData;
} COPYDATASTRUCT;

static char window_titles[MAX_WINDOWS][NAME_MAX + 1];
static int window_count;

void *LoadCursorFromFile(const char *fileName)
{
    (void)fileName;
    return NULL;
}

/* Opens the pipe of the window titled title for writing, or returns -1 when nobody reads it. */
static int open_window(const char *title)
{
    char path[PATH_MAX];
    snprintf(path, sizeof path, "%s/%s", WINDOWS_DIR, title);
    int fd = open(path, O_WRONLY | O_NONBLOCK);
    if (fd >= 0)
        fcntl(fd, F_SETFL, 0);
    return fd;
}

int FindWindow(const char *className, const char *windowName)
{
    (void)className;
    if (windowName == NULL || strchr(windowName, '/') != NULL || strlen(windowName) > NAME_MAX)
        return 0;
    int fd = open_window(windowName);
    if (fd < 0)
        return 0;
    close(fd);
    for (int i = 0; i < window_count; i++)
        if (strcmp(window_titles[i], windowName) == 0)
            return i + 1;
    if (window_count == MAX_WINDOWS)
        return 0;
    strcpy(window_titles[window_count], windowName);
    return ++window_count;
}

int SendMessage(int hWnd, int msg, int wParam, COPYDATASTRUCT *data)
{
    (void)wParam;
    if (msg != WM_COPYDATA || hWnd < 1 || hWnd > window_count || data == NULL)
        return 0;
    int fd = open_window(window_titles[hWnd - 1]);
    if (fd < 0)
        return 0;
    /* cbData counts the terminating null, which is not part of the text. */
    int length = data->cbData > 0 && data->lpData != NULL ? data->cbData - 1 : 0;
    char line[4096];
    int n = snprintf(line, sizeof line, "%ld %.*s\n", (long)data->dwData, length, data->lpData ? data->lpData : "");
    if (n >= (int)sizeof line)
        n = sizeof line - 1;
    int written = write(fd, line, n) == n;
    close(fd);
    return written;
}

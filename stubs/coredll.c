/* Stand-in for the phone's coredll.dll: only the calls the program makes. The phone's window list
 * is the file /Windows/windows.txt (one window class per line, the handle is its line number);
 * what reaches the phone is reported as one line on standard error. */
#include <stdio.h>
#include <string.h>

#define WINDOW_LIST "/Windows/windows.txt"
#define HWND_BROADCAST 0xffff
#define MAX_EVENTS 16

/* Copies the class of window hWnd (its line in the window list) into name; returns 0 if absent. */
static int window_class(long hWnd, char *name, int size)
{
    FILE *list = fopen(WINDOW_LIST, "r");
    long line = 0;
    if (!list)
        return 0;
    while (fgets(name, size, list))
    {
        name[strcspn(name, "\r\n")] = 0;
        if (++line == hWnd)
        {
            fclose(list);
            return 1;
        }
    }
    fclose(list);
    return 0;
}

static const char *window_name(long hWnd, char *name, int size)
{
    if (hWnd == HWND_BROADCAST)
        return "HWND_BROADCAST";
    if (!window_class(hWnd, name, size))
        snprintf(name, size, "hWnd=%ld", hWnd);
    return name;
}

/* A NULL or empty title matches any window: the list holds classes only. */
int FindWindow(const char *className, const char *windowName)
{
    char name[256];
    long hWnd;
    for (hWnd = 1; window_class(hWnd, name, sizeof name); hWnd++)
        if (className && strcmp(name, className) == 0)
            return (int)hWnd;
    return 0;
}

int SendMessage(int hWnd, int msg, int wParam, int lParam)
{
    char name[256];
    fprintf(stderr, "coredll: SendMessage %s msg=0x%x wParam=%d lParam=%d\n", window_name(hWnd, name, sizeof name), msg, wParam, lParam);
    fflush(stderr);
    return 0;
}

int PostMessage(long hWnd, unsigned int msg, int wParam, int lParam)
{
    char name[256];
    fprintf(stderr, "coredll: PostMessage %s msg=0x%x wParam=0x%x lParam=%d\n", window_name(hWnd, name, sizeof name), msg, wParam, lParam);
    fflush(stderr);
    return 1;
}

int ShowWindow(long hWnd, int nCmdShow)
{
    fprintf(stderr, "coredll: ShowWindow hWnd=0x%lx nCmdShow=%d\n", hWnd, nCmdShow);
    fflush(stderr);
    return 1;
}

/* Named events: the handle is the slot number plus one. */
static struct { char name[64]; int used; int set; } events[MAX_EVENTS];

long CreateEvent(void *securityAttributes, int manualReset, int initialState, const char *name)
{
    int i;
    for (i = 0; i < MAX_EVENTS; i++)
        if (!events[i].used)
        {
            events[i].used = 1;
            events[i].set = initialState;
            snprintf(events[i].name, sizeof events[i].name, "%s", name ? name : "");
            return i + 1;
        }
    return 0;
}

int EventModify(long handle, unsigned int func)
{
    if (handle < 1 || handle > MAX_EVENTS || !events[handle - 1].used)
        return 0;
    events[handle - 1].set = (func == 3); /* EVENT_SET; pulse and reset leave it clear */
    fprintf(stderr, "coredll: EventModify %s func=%u\n", events[handle - 1].name, func);
    fflush(stderr);
    return 1;
}

int CloseHandle(long handle)
{
    if (handle < 1 || handle > MAX_EVENTS || !events[handle - 1].used)
        return 0;
    events[handle - 1].used = 0;
    return 1;
}

/* Writes the shortcut file as "<length>#<target>" at the device path mapped to this machine. */
int SHCreateShortcut(const char *shortcut, const char *target)
{
    char path[1024];
    FILE *file;
    int i;
    snprintf(path, sizeof path, "%s", shortcut);
    for (i = 0; path[i]; i++)
        if (path[i] == '\\')
            path[i] = '/';
    file = fopen(path, "w");
    if (!file)
        return 0;
    fprintf(file, "%d#%s", (int)strlen(target), target);
    fclose(file);
    fprintf(stderr, "coredll: SHCreateShortcut %s -> %s\n", path, target);
    fflush(stderr);
    return 1;
}

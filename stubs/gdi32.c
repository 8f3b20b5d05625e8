/* Plain stand-in for Windows' gdi32 under Mono: the nine functions RubberbandShape calls. It
   draws no pixels; each drawing call writes one line with its name and coordinates to the file
   named by GDI32_TRACE, when that variable is set. Built by stubs.targets. */
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>

typedef struct {
    int32_t x;
    int32_t y;
} POINTAPI;

static int drawMode = 13; /* R2_COPYPEN, a new DC's mode */
static intptr_t selected = 0;
static intptr_t lastPen = 0;
static POINTAPI position = { 0, 0 };

static void trace(const char *format, ...)
{
    const char *path = getenv("GDI32_TRACE");
    if (path == NULL || *path == '\0')
        return;
    FILE *file = fopen(path, "a");
    if (file == NULL)
        return;
    va_list args;
    va_start(args, format);
    vfprintf(file, format, args);
    va_end(args);
    fclose(file);
}

int SetROP2(void *hdc, int enDrawMode)
{
    int previous = drawMode;
    drawMode = enDrawMode;
    return previous;
}

void *CreatePen(int enPenStyle, int nWidth, int crColor)
{
    return (void *)(0x10000 + ++lastPen);
}

void *GetStockObject(int brStyle)
{
    return (void *)(intptr_t)(0x100 + brStyle);
}

void *SelectObject(void *hdc, void *hObject)
{
    intptr_t previous = selected;
    selected = (intptr_t)hObject;
    return (void *)previous;
}

int DeleteObject(void *hObject)
{
    return 1;
}

int Rectangle(void *hdc, int X1, int Y1, int X2, int Y2)
{
    trace("Rectangle %d %d %d %d\n", X1, Y1, X2, Y2);
    return 1;
}

int Ellipse(void *hdc, int X1, int Y1, int X2, int Y2)
{
    trace("Ellipse %d %d %d %d\n", X1, Y1, X2, Y2);
    return 1;
}

/* Hands back the position before the move, as gdi32 does. */
int MoveToEx(void *hdc, int x, int y, POINTAPI *lpPoint)
{
    if (lpPoint != NULL)
        *lpPoint = position;
    position.x = x;
    position.y = y;
    trace("MoveToEx %d %d\n", x, y);
    return 1;
}

int LineTo(void *hdc, int xEnd, int yEnd)
{
    position.x = xEnd;
    position.y = yEnd;
    trace("LineTo %d %d\n", xEnd, yEnd);
    return 1;
}

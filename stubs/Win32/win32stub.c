/*
 * Stand-in for the Windows system libraries whose entry points the project calls and Mono lacks:
 * user32.dll (DPI awareness, window helpers, keyboard layout, gestures, icons), Shcore.dll
 * (monitor DPI), gdi32.dll and opengl32.dll (pixel formats, WGL contexts, glGetString),
 * wininet.dll (process proxy options), kernel32.dll (the process error mode) and the NVIDIA API
 * (nvapi64.dll / nvapi.dll). Mono maps these names here through <dllmap> in the .config files.
 *
 * There is no Win32 window manager and no graphics device behind it: window calls change nothing,
 * monitors report 96 DPI, OpenGL contexts are plain records that can be made current, and a
 * current context reports the version "4.5 stand-in". Nothing is drawn.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef int BOOL;
typedef void *HANDLE;

/* ---- user32.dll ---- */

BOOL SetProcessDPIAware(void) { return 1; }

unsigned int GetDpiForWindow(HANDLE hwnd) { return hwnd ? 96u : 0u; }

/* One monitor: any window is on it. */
HANDLE MonitorFromWindow(HANDLE hwnd, unsigned int flags) { (void)hwnd; (void)flags; return (HANDLE)1; }

/* The windows belong to Mono's own window system, so these have no window to act on. */
BOOL ShowWindow(HANDLE hwnd, int cmd) { (void)hwnd; (void)cmd; return 0; }
HANDLE SetFocus(HANDLE hwnd) { (void)hwnd; return NULL; }
BOOL SetForegroundWindow(HANDLE hwnd) { (void)hwnd; return 0; }
BOOL LockWindowUpdate(HANDLE hwnd) { (void)hwnd; return 1; }
intptr_t SendMessage(HANDLE hwnd, unsigned int msg, intptr_t wparam, intptr_t lparam)
{ (void)hwnd; (void)msg; (void)wparam; (void)lparam; return 0; }
intptr_t SendMessageA(HANDLE hwnd, unsigned int msg, intptr_t wparam, intptr_t lparam) { return SendMessage(hwnd, msg, wparam, lparam); }
intptr_t SendMessageW(HANDLE hwnd, unsigned int msg, intptr_t wparam, intptr_t lparam) { return SendMessage(hwnd, msg, wparam, lparam); }
int SetWindowLong(HANDLE hwnd, int index, intptr_t value) { (void)hwnd; (void)index; (void)value; return 0; }
int SetWindowLongA(HANDLE hwnd, int index, intptr_t value) { return SetWindowLong(hwnd, index, value); }
int SetWindowLongW(HANDLE hwnd, int index, intptr_t value) { return SetWindowLong(hwnd, index, value); }

/* No window of another program can be found: FindWindow finds none. */
HANDLE FindWindow(const void *className, const void *windowName) { (void)className; (void)windowName; return NULL; }
HANDLE FindWindowA(const char *className, const char *windowName) { return FindWindow(className, windowName); }
HANDLE FindWindowW(const uint16_t *className, const uint16_t *windowName) { return FindWindow(className, windowName); }

/* No message of a Win32 queue ever waits: the windows' messages go through Mono's own loop. */
BOOL PeekMessage(void *msg, HANDLE hwnd, unsigned int filterMin, unsigned int filterMax, unsigned int removeMsg)
{ (void)msg; (void)hwnd; (void)filterMin; (void)filterMax; (void)removeMsg; return 0; }
BOOL PeekMessageA(void *msg, HANDLE hwnd, unsigned int min, unsigned int max, unsigned int remove) { return PeekMessage(msg, hwnd, min, max, remove); }
BOOL PeekMessageW(void *msg, HANDLE hwnd, unsigned int min, unsigned int max, unsigned int remove) { return PeekMessage(msg, hwnd, min, max, remove); }

/* Icons are not Win32 icons here: there is no icon information to read, so none can be built from it. */
BOOL GetIconInfo(HANDLE icon, void *iconInfo) { (void)icon; (void)iconInfo; return 0; }
HANDLE CreateIconIndirect(void *iconInfo) { (void)iconInfo; return NULL; }

/* No touch screen: gestures cannot be configured and no gesture message carries information. */
BOOL SetGestureConfig(HANDLE hwnd, unsigned int reserved, unsigned int count, void *configs, unsigned int size)
{ (void)hwnd; (void)reserved; (void)count; (void)configs; (void)size; return 0; }
BOOL GetGestureInfo(HANDLE gestureInfo, void *info) { (void)gestureInfo; (void)info; return 0; }
BOOL CloseGestureInfoHandle(HANDLE gestureInfo) { (void)gestureInfo; return 0; }

/* ---- Keyboard: one layout, US English (0x0409), with the scan codes of a PC keyboard. ---- */

HANDLE GetKeyboardLayout(unsigned int threadId) { (void)threadId; return (HANDLE)(uintptr_t)0x04090409u; }

/* Virtual key, scan code, and the character the key gives without modifiers (0 for none). */
static const struct { unsigned char vk, scan; char ch; } keys[] = {
    {0x08, 0x0E, '\b'}, {0x09, 0x0F, '\t'}, {0x0D, 0x1C, '\r'}, {0x1B, 0x01, 0x1B}, {0x20, 0x39, ' '},
    {0x10, 0x2A, 0}, {0x11, 0x1D, 0}, {0x12, 0x38, 0}, {0x14, 0x3A, 0},
    {0xA0, 0x2A, 0}, {0xA1, 0x36, 0}, {0xA2, 0x1D, 0}, {0xA4, 0x38, 0},
    {'1', 0x02, '1'}, {'2', 0x03, '2'}, {'3', 0x04, '3'}, {'4', 0x05, '4'}, {'5', 0x06, '5'},
    {'6', 0x07, '6'}, {'7', 0x08, '7'}, {'8', 0x09, '8'}, {'9', 0x0A, '9'}, {'0', 0x0B, '0'},
    {'Q', 0x10, 'Q'}, {'W', 0x11, 'W'}, {'E', 0x12, 'E'}, {'R', 0x13, 'R'}, {'T', 0x14, 'T'},
    {'Y', 0x15, 'Y'}, {'U', 0x16, 'U'}, {'I', 0x17, 'I'}, {'O', 0x18, 'O'}, {'P', 0x19, 'P'},
    {'A', 0x1E, 'A'}, {'S', 0x1F, 'S'}, {'D', 0x20, 'D'}, {'F', 0x21, 'F'}, {'G', 0x22, 'G'},
    {'H', 0x23, 'H'}, {'J', 0x24, 'J'}, {'K', 0x25, 'K'}, {'L', 0x26, 'L'},
    {'Z', 0x2C, 'Z'}, {'X', 0x2D, 'X'}, {'C', 0x2E, 'C'}, {'V', 0x2F, 'V'}, {'B', 0x30, 'B'},
    {'N', 0x31, 'N'}, {'M', 0x32, 'M'},
    {0xBA, 0x27, ';'}, {0xBB, 0x0D, '='}, {0xBC, 0x33, ','}, {0xBD, 0x0C, '-'}, {0xBE, 0x34, '.'},
    {0xBF, 0x35, '/'}, {0xC0, 0x29, '`'}, {0xDB, 0x1A, '['}, {0xDC, 0x2B, '\\'}, {0xDD, 0x1B, ']'},
    {0xDE, 0x28, '\''},
    {0x70, 0x3B, 0}, {0x71, 0x3C, 0}, {0x72, 0x3D, 0}, {0x73, 0x3E, 0}, {0x74, 0x3F, 0}, {0x75, 0x40, 0},
    {0x76, 0x41, 0}, {0x77, 0x42, 0}, {0x78, 0x43, 0}, {0x79, 0x44, 0}, {0x7A, 0x57, 0}, {0x7B, 0x58, 0},
    {0x24, 0x47, 0}, {0x26, 0x48, 0}, {0x21, 0x49, 0}, {0x25, 0x4B, 0}, {0x27, 0x4D, 0}, {0x23, 0x4F, 0},
    {0x28, 0x50, 0}, {0x22, 0x51, 0}, {0x2D, 0x52, 0}, {0x2E, 0x53, 0},
    {0x67, 0x47, '7'}, {0x68, 0x48, '8'}, {0x69, 0x49, '9'}, {0x6D, 0x4A, '-'}, {0x64, 0x4B, '4'},
    {0x65, 0x4C, '5'}, {0x66, 0x4D, '6'}, {0x6B, 0x4E, '+'}, {0x61, 0x4F, '1'}, {0x62, 0x50, '2'},
    {0x63, 0x51, '3'}, {0x60, 0x52, '0'}, {0x6E, 0x53, '.'}, {0x6A, 0x37, '*'}, {0x6F, 0x35, '/'},
};

#define MAPVK_VK_TO_VSC 0
#define MAPVK_VSC_TO_VK 1
#define MAPVK_VK_TO_CHAR 2
#define MAPVK_VSC_TO_VK_EX 3

/* Translates a virtual key to its scan code or character, or a scan code to its virtual key;
   0 when there is no translation. */
unsigned int MapVirtualKey(unsigned int code, unsigned int mapType)
{
    size_t i, n = sizeof(keys) / sizeof(keys[0]);
    code &= 0xFFFFu; /* keys and scan codes are 16-bit; callers may pass them as such */
    for (i = 0; i < n; i++) {
        switch (mapType) {
        case MAPVK_VK_TO_VSC: if (keys[i].vk == code) return keys[i].scan; break;
        case MAPVK_VK_TO_CHAR: if (keys[i].vk == code) return (unsigned char)keys[i].ch; break;
        case MAPVK_VSC_TO_VK:
        case MAPVK_VSC_TO_VK_EX:
            /* The generic keys (Shift, Ctrl, Alt) come before their left/right forms, unless _EX. */
            if (keys[i].scan == code && (mapType == MAPVK_VSC_TO_VK_EX || keys[i].vk < 0xA0 || keys[i].vk > 0xA5)) return keys[i].vk;
            break;
        default: return 0;
        }
    }
    return 0;
}
unsigned int MapVirtualKeyA(unsigned int code, unsigned int mapType) { return MapVirtualKey(code, mapType); }
unsigned int MapVirtualKeyW(unsigned int code, unsigned int mapType) { return MapVirtualKey(code, mapType); }

/* ---- Shcore.dll ---- */

int GetDpiForMonitor(HANDLE monitor, int type, unsigned int *dpiX, unsigned int *dpiY)
{
    (void)type;
    if (!monitor || !dpiX || !dpiY)
        return (int)0x80070057; /* E_INVALIDARG */
    *dpiX = 96u;
    *dpiY = 96u;
    return 0;
}

/* ---- kernel32.dll: the process error mode (no system error boxes here to suppress), kept as set. ---- */

static unsigned int errorMode;
unsigned int GetErrorMode(void) { return errorMode; }
unsigned int SetErrorMode(unsigned int mode) { unsigned int previous = errorMode; errorMode = mode; return previous; }

/* ---- wininet.dll: no WinINet in the process, an option is accepted and has nothing to change. ---- */

BOOL InternetSetOption(HANDLE h, int option, void *buffer, int length) { (void)h; (void)option; (void)buffer; (void)length; return 1; }
BOOL InternetSetOptionA(HANDLE h, int option, void *buffer, int length) { return InternetSetOption(h, option, buffer, length); }
BOOL InternetSetOptionW(HANDLE h, int option, void *buffer, int length) { return InternetSetOption(h, option, buffer, length); }

/* ---- gdi32.dll: one pixel format (index 1), RGBA 32-bit colour, 24-bit depth, 8-bit stencil. ---- */

typedef struct {
    uint16_t nSize, nVersion;
    uint32_t dwFlags;
    uint8_t iPixelType, cColorBits, cRedBits, cRedShift, cGreenBits, cGreenShift, cBlueBits, cBlueShift,
            cAlphaBits, cAlphaShift, cAccumBits, cAccumRedBits, cAccumGreenBits, cAccumBlueBits,
            cAccumAlphaBits, cDepthBits, cStencilBits, cAuxBuffers, iLayerType, bReserved;
    uint32_t dwLayerMask, dwVisibleMask, dwDamageMask;
} PIXELFORMATDESCRIPTOR;

static HANDLE pixel_format_dc; /* the device context whose format was set */

int DescribePixelFormat(HANDLE hdc, int format, unsigned int size, PIXELFORMATDESCRIPTOR *pfd)
{
    if (!hdc || format != 1)
        return 0;
    if (pfd && size >= sizeof(PIXELFORMATDESCRIPTOR)) {
        memset(pfd, 0, sizeof(*pfd));
        pfd->nSize = sizeof(*pfd);
        pfd->nVersion = 1;
        pfd->dwFlags = 0x1 | 0x4 | 0x20; /* DOUBLEBUFFER | DRAW_TO_WINDOW | SUPPORT_OPENGL */
        pfd->cColorBits = 32; pfd->cRedBits = 8; pfd->cGreenBits = 8; pfd->cBlueBits = 8; pfd->cAlphaBits = 8;
        pfd->cRedShift = 16; pfd->cGreenShift = 8; pfd->cAlphaShift = 24;
        pfd->cDepthBits = 24;
        pfd->cStencilBits = 8;
    }
    return 1; /* number of formats */
}

int ChoosePixelFormat(HANDLE hdc, const PIXELFORMATDESCRIPTOR *pfd)
{
    return (hdc && pfd && (pfd->dwFlags & 0x20)) ? 1 : 0;
}

BOOL SetPixelFormat(HANDLE hdc, int format, const PIXELFORMATDESCRIPTOR *pfd)
{
    (void)pfd;
    if (!hdc || format != 1)
        return 0;
    pixel_format_dc = hdc;
    return 1;
}

/* ---- opengl32.dll ---- */

typedef struct { HANDLE dc; int major, minor; } stub_context;
static __thread stub_context *current_context;

HANDLE wglCreateContext(HANDLE hdc)
{
    if (!hdc || hdc != pixel_format_dc)
        return NULL; /* a pixel format must be set on the device first */
    stub_context *ctx = calloc(1, sizeof(stub_context));
    if (ctx) { ctx->dc = hdc; ctx->major = 4; ctx->minor = 5; }
    return ctx;
}

BOOL wglMakeCurrent(HANDLE hdc, HANDLE hglrc)
{
    stub_context *ctx = hglrc;
    if (!ctx) { current_context = NULL; return 1; }
    if (hdc != ctx->dc) return 0;
    current_context = ctx;
    return 1;
}

BOOL wglDeleteContext(HANDLE hglrc)
{
    if (!hglrc) return 0;
    if (current_context == hglrc) current_context = NULL;
    free(hglrc);
    return 1;
}

#define GL_VENDOR 0x1F00
#define GL_RENDERER 0x1F01
#define GL_VERSION 0x1F02

/* Like a driver, returns NULL when no context is current on the calling thread. */
const char *glGetString(unsigned int name)
{
    if (!current_context) return NULL;
    switch (name) {
    case GL_VENDOR: return "stand-in";
    case GL_RENDERER: return "stand-in (draws nothing)";
    case GL_VERSION: return "4.5 stand-in";
    default: return NULL;
    }
}

/* WGL_ARB_pixel_format: the single format matches any request. */
static BOOL choose_pixel_format_arb(HANDLE hdc, const int *iattr, const float *fattr, unsigned int max,
                                    int *formats, unsigned int *count)
{
    (void)iattr; (void)fattr;
    if (!hdc || !formats || !count) return 0;
    *count = 0;
    if (max > 0) { formats[0] = 1; *count = 1; }
    return 1;
}

/* WGL_ARB_create_context: records the requested version on a new context. */
static HANDLE create_context_attribs_arb(HANDLE hdc, HANDLE share, const int *attribs)
{
    (void)share;
    stub_context *ctx = wglCreateContext(hdc);
    for (; ctx && attribs && attribs[0]; attribs += 2) {
        if (attribs[0] == 0x2091) ctx->major = attribs[1];
        if (attribs[0] == 0x2092) ctx->minor = attribs[1];
    }
    return ctx;
}

/* Extension functions exist only while a context is current, as with a driver. */
void *wglGetProcAddress(const char *name)
{
    if (!current_context || !name) return NULL;
    if (strcmp(name, "wglChoosePixelFormatARB") == 0) return (void *)choose_pixel_format_arb;
    if (strcmp(name, "wglCreateContextAttribsARB") == 0) return (void *)create_context_attribs_arb;
    return NULL;
}

/* ---- nvapi64.dll / nvapi.dll: no NVIDIA driver here, so no interface is offered. ---- */

void *nvapi_QueryInterface(unsigned int id) { (void)id; return NULL; }

/*
 * Stand-in for the Windows system libraries whose entry points the project calls and Mono lacks:
 * user32.dll (DPI awareness, window helpers), Shcore.dll (monitor DPI), gdi32.dll and opengl32.dll
 * (pixel formats, WGL contexts, glGetString), wininet.dll (process proxy options) and the NVIDIA
 * API (nvapi64.dll / nvapi.dll). Mono maps these names here through <dllmap> in the .config files.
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

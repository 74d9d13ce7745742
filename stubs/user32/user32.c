/*
 * Stand-in for user32, the Windows window manager, which Linux lacks. It exports only the two
 * functions that Jalriren.Utility calls, with their Win32 signatures; off Windows the library's
 * build compiles it into libuser32.so beside the library.
 *   AnimateWindow: there is no window to animate; succeeds for a non-null window handle and
 *     fails for a null one.
 *   SystemParametersInfo: knows SPI_SETDESKWALLPAPER only; succeeds when the image file that
 *     pvParam names exists, and fails otherwise.
 */
#include <unistd.h>

typedef int BOOL;
typedef unsigned int UINT;
typedef unsigned int DWORD;
typedef void *HWND;

#define SPI_SETDESKWALLPAPER 20

BOOL AnimateWindow(HWND hWnd, DWORD dwTime, DWORD dwFlags)
{
    (void)dwTime;
    (void)dwFlags;
    return hWnd != 0;
}

BOOL SystemParametersInfo(UINT uiAction, UINT uiParam, void *pvParam, UINT fWinIni)
{
    (void)uiParam;
    (void)fWinIni;
    if (uiAction != SPI_SETDESKWALLPAPER || pvParam == 0)
        return 0;
    return access((const char *)pvParam, R_OK) == 0;
}

/* Stands in for Windows' user32.dll under Mono, which has no such library: only the two functions
   that the forms' DllImports call to hand a drag to Windows. The move itself is Windows' work and
   is not rebuilt here. stubs/start builds it as libuser32.so beside Program.exe. */
#include <stdint.h>

/* bool ReleaseCapture(): a C# bool comes back as a 4-byte BOOL. */
int ReleaseCapture(void)
{
    return 1;
}

/* int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam) */
int SendMessage(intptr_t hWnd, int Msg, int wParam, int lParam)
{
    return 0;
}

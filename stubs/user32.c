/* Stand-in for Windows' User32.dll, built as User32.dll next to the game: SendMessageW with
 * WM_APPCOMMAND is the system mixer. It keeps a master volume from 0 to 100 in steps of 2 and a
 * mute switch, and prints the new state on stderr. */
#include <stdint.h>
#include <stdio.h>

#define WM_APPCOMMAND 0x319
#define APPCOMMAND_VOLUME_MUTE 8
#define APPCOMMAND_VOLUME_DOWN 9
#define APPCOMMAND_VOLUME_UP 10

static int volume = 50;
static int muted = 0;

intptr_t SendMessageW(void *hwnd, int msg, intptr_t wParam, intptr_t lParam)
{
    if (msg != WM_APPCOMMAND)
        return 0;
    switch ((lParam >> 16) & 0xffff)
    {
    case APPCOMMAND_VOLUME_UP:
        volume = volume + 2 > 100 ? 100 : volume + 2;
        break;
    case APPCOMMAND_VOLUME_DOWN:
        volume = volume - 2 < 0 ? 0 : volume - 2;
        break;
    case APPCOMMAND_VOLUME_MUTE:
        muted = !muted;
        break;
    default:
        return 0;
    }
    fprintf(stderr, "volume %d%s\n", volume, muted ? " (muted)" : "");
    return 1;
}

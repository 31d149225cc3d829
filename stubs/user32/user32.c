/*
 * Stands in for user32.dll, Windows' input and window services, on Linux under X11 (mapped by
 * <dllmap dll="user32.dll" target="libuser32.so" /> in src/App.config).
 * - keybd_event and mouse_event inject through XTest, virtual-key codes turned into X keys.
 * - SetWindowsHookEx installs the low-level keyboard (WH_KEYBOARD_LL) and mouse (WH_MOUSE_LL) hooks:
 *   a thread records the display's key, button and motion events with XRecord and calls each hook
 *   procedure with the WM_* message and a KBDLLHOOKSTRUCT / MSLLHOOKSTRUCT, X keys turned into
 *   virtual-key codes and flags (extended, injected, Alt down, up). CallNextHookEx and
 *   UnhookWindowsHookEx go with it. MapVirtualKey maps virtual-key codes to scan codes by table.
 * - The window calls (FindWindow, ShowWindowAsync, SetForegroundWindow, ReleaseCapture,
 *   SendMessage, EnableWindow, GetDesktopWindow, GetDCEx, RedrawWindow, InvalidateRect) find no
 *   window, change nothing and answer a failure or neutral value. SystemParametersInfo answers the
 *   wheel's lines per notch (SPI_GETWHEELSCROLLLINES, Windows' default 3) and fails for any other action.
 */
#include <X11/Xlib.h>
#include <X11/Xproto.h>
#include <X11/Xutil.h>
#include <X11/keysym.h>
#include <X11/XF86keysym.h>
#include <X11/extensions/XTest.h>
#include <X11/extensions/record.h>
#include <pthread.h>
#include <stdint.h>
#include <string.h>
#include <time.h>

typedef intptr_t (*HOOKPROC)(int code, uintptr_t wParam, intptr_t lParam);
typedef struct { uint32_t vkCode, scanCode, flags, time; uintptr_t dwExtraInfo; } KBDLLHOOKSTRUCT;
typedef struct { int32_t x, y; uint32_t mouseData, flags, time; uintptr_t dwExtraInfo; } MSLLHOOKSTRUCT;

enum { WH_KEYBOARD_LL = 13, WH_MOUSE_LL = 14, MAX_HOOKS = 16 };
enum { WM_KEYDOWN = 0x100, WM_KEYUP = 0x101, WM_SYSKEYDOWN = 0x104, WM_SYSKEYUP = 0x105,
       WM_MOUSEMOVE = 0x200, WM_LBUTTONDOWN = 0x201, WM_RBUTTONDOWN = 0x204, WM_MBUTTONDOWN = 0x207,
       WM_MOUSEWHEEL = 0x20A, WM_XBUTTONDOWN = 0x20B, WM_MOUSEHWHEEL = 0x20E };
enum { LLKHF_EXTENDED = 0x01, LLKHF_INJECTED = 0x10, LLKHF_ALTDOWN = 0x20, LLKHF_UP = 0x80, LLMHF_INJECTED = 0x01 };
enum { KEYEVENTF_EXTENDEDKEY = 1, KEYEVENTF_KEYUP = 2 };
enum { MOUSEEVENTF_MOVE = 0x1, MOUSEEVENTF_LEFTDOWN = 0x2, MOUSEEVENTF_LEFTUP = 0x4, MOUSEEVENTF_RIGHTDOWN = 0x8,
       MOUSEEVENTF_RIGHTUP = 0x10, MOUSEEVENTF_MIDDLEDOWN = 0x20, MOUSEEVENTF_MIDDLEUP = 0x40,
       MOUSEEVENTF_XDOWN = 0x80, MOUSEEVENTF_XUP = 0x100, MOUSEEVENTF_WHEEL = 0x800,
       MOUSEEVENTF_HWHEEL = 0x1000, MOUSEEVENTF_ABSOLUTE = 0x8000 };

/* Virtual-key code <-> keysym; ext marks Windows' extended keys. For a code listed twice, the first
 * row is the key injected without KEYEVENTF_EXTENDEDKEY; a keysym's first row is the code it reports.
 * Letters, digits, F-keys and keypad digits are ranges (vk_of_sym / sym_of_vk). */
static const struct { unsigned char vk, ext; KeySym sym; } keys[] = {
	{0x08, 0, XK_BackSpace}, {0x09, 0, XK_Tab}, {0x0D, 0, XK_Return}, {0x0D, 1, XK_KP_Enter},
	{0x1B, 0, XK_Escape}, {0x20, 0, XK_space}, {0x0C, 0, XK_KP_Begin},
	{0x21, 1, XK_Prior}, {0x21, 0, XK_KP_Prior}, {0x22, 1, XK_Next}, {0x22, 0, XK_KP_Next},
	{0x23, 1, XK_End}, {0x23, 0, XK_KP_End}, {0x24, 1, XK_Home}, {0x24, 0, XK_KP_Home},
	{0x25, 1, XK_Left}, {0x25, 0, XK_KP_Left}, {0x26, 1, XK_Up}, {0x26, 0, XK_KP_Up},
	{0x27, 1, XK_Right}, {0x27, 0, XK_KP_Right}, {0x28, 1, XK_Down}, {0x28, 0, XK_KP_Down},
	{0x2D, 1, XK_Insert}, {0x2D, 0, XK_KP_Insert}, {0x2E, 1, XK_Delete}, {0x2E, 0, XK_KP_Delete},
	{0x2C, 1, XK_Print}, {0x13, 0, XK_Pause}, {0x14, 0, XK_Caps_Lock}, {0x90, 1, XK_Num_Lock},
	{0x91, 0, XK_Scroll_Lock}, {0xA0, 0, XK_Shift_L}, {0xA1, 0, XK_Shift_R}, {0xA2, 0, XK_Control_L},
	{0xA3, 1, XK_Control_R}, {0xA4, 0, XK_Alt_L}, {0xA5, 1, XK_Alt_R}, {0xA5, 1, XK_ISO_Level3_Shift},
	{0x10, 0, XK_Shift_L}, {0x11, 0, XK_Control_L}, {0x11, 1, XK_Control_R}, {0x12, 0, XK_Alt_L},
	{0x12, 1, XK_Alt_R}, {0x5B, 1, XK_Super_L}, {0x5C, 1, XK_Super_R}, {0x5D, 1, XK_Menu},
	{0x6A, 0, XK_KP_Multiply}, {0x6B, 0, XK_KP_Add}, {0x6D, 0, XK_KP_Subtract},
	{0x6E, 0, XK_KP_Decimal}, {0x6F, 1, XK_KP_Divide},
	{0xBA, 0, XK_semicolon}, {0xBB, 0, XK_equal}, {0xBC, 0, XK_comma}, {0xBD, 0, XK_minus},
	{0xBE, 0, XK_period}, {0xBF, 0, XK_slash}, {0xC0, 0, XK_grave}, {0xDB, 0, XK_bracketleft},
	{0xDC, 0, XK_backslash}, {0xDD, 0, XK_bracketright}, {0xDE, 0, XK_apostrophe},
	{0xAD, 1, XF86XK_AudioMute}, {0xAE, 1, XF86XK_AudioLowerVolume}, {0xAF, 1, XF86XK_AudioRaiseVolume},
	{0xB0, 1, XF86XK_AudioNext}, {0xB1, 1, XF86XK_AudioPrev}, {0xB2, 1, XF86XK_AudioStop},
	{0xB3, 1, XF86XK_AudioPlay}, {0x5F, 1, XF86XK_Sleep},
};

/* MapVirtualKey(MAPVK_VK_TO_VSC): scan codes of set 1 on a US keyboard. */
static const unsigned char vk_scan[256] = {
	[0x1B] = 0x01, ['1'] = 0x02, ['2'] = 0x03, ['3'] = 0x04, ['4'] = 0x05, ['5'] = 0x06, ['6'] = 0x07,
	['7'] = 0x08, ['8'] = 0x09, ['9'] = 0x0A, ['0'] = 0x0B, [0xBD] = 0x0C, [0xBB] = 0x0D, [0x08] = 0x0E,
	[0x09] = 0x0F, ['Q'] = 0x10, ['W'] = 0x11, ['E'] = 0x12, ['R'] = 0x13, ['T'] = 0x14, ['Y'] = 0x15,
	['U'] = 0x16, ['I'] = 0x17, ['O'] = 0x18, ['P'] = 0x19, [0xDB] = 0x1A, [0xDD] = 0x1B, [0x0D] = 0x1C,
	[0x11] = 0x1D, [0xA2] = 0x1D, [0xA3] = 0x1D, ['A'] = 0x1E, ['S'] = 0x1F, ['D'] = 0x20, ['F'] = 0x21,
	['G'] = 0x22, ['H'] = 0x23, ['J'] = 0x24, ['K'] = 0x25, ['L'] = 0x26, [0xBA] = 0x27, [0xDE] = 0x28,
	[0xC0] = 0x29, [0x10] = 0x2A, [0xA0] = 0x2A, [0xDC] = 0x2B, ['Z'] = 0x2C, ['X'] = 0x2D, ['C'] = 0x2E,
	['V'] = 0x2F, ['B'] = 0x30, ['N'] = 0x31, ['M'] = 0x32, [0xBC] = 0x33, [0xBE] = 0x34, [0xBF] = 0x35,
	[0x6F] = 0x35, [0xA1] = 0x36, [0x6A] = 0x37, [0x12] = 0x38, [0xA4] = 0x38, [0xA5] = 0x38, [0x20] = 0x39,
	[0x14] = 0x3A, [0x70] = 0x3B, [0x71] = 0x3C, [0x72] = 0x3D, [0x73] = 0x3E, [0x74] = 0x3F, [0x75] = 0x40,
	[0x76] = 0x41, [0x77] = 0x42, [0x78] = 0x43, [0x79] = 0x44, [0x90] = 0x45, [0x91] = 0x46,
	[0x67] = 0x47, [0x24] = 0x47, [0x68] = 0x48, [0x26] = 0x48, [0x69] = 0x49, [0x21] = 0x49, [0x6D] = 0x4A,
	[0x64] = 0x4B, [0x25] = 0x4B, [0x65] = 0x4C, [0x0C] = 0x4C, [0x66] = 0x4D, [0x27] = 0x4D, [0x6B] = 0x4E,
	[0x61] = 0x4F, [0x23] = 0x4F, [0x62] = 0x50, [0x28] = 0x50, [0x63] = 0x51, [0x22] = 0x51,
	[0x60] = 0x52, [0x2D] = 0x52, [0x6E] = 0x53, [0x2E] = 0x53, [0x2C] = 0x54, [0x7A] = 0x57, [0x7B] = 0x58,
	[0x5B] = 0x5B, [0x5C] = 0x5C, [0x5D] = 0x5D,
};

static int vk_of_sym(KeySym s, int *ext)
{
	*ext = 0;
	if (s >= XK_a && s <= XK_z) return 'A' + (int)(s - XK_a);
	if (s >= XK_A && s <= XK_Z) return 'A' + (int)(s - XK_A);
	if (s >= XK_0 && s <= XK_9) return '0' + (int)(s - XK_0);
	if (s >= XK_F1 && s <= XK_F24) return 0x70 + (int)(s - XK_F1);
	if (s >= XK_KP_0 && s <= XK_KP_9) return 0x60 + (int)(s - XK_KP_0);
	for (size_t i = 0; i < sizeof keys / sizeof keys[0]; i++)
		if (keys[i].sym == s) { *ext = keys[i].ext; return keys[i].vk; }
	return 0;
}

static KeySym sym_of_vk(int vk, int ext)
{
	if (vk >= 'A' && vk <= 'Z') return XK_a + (vk - 'A');
	if (vk >= '0' && vk <= '9') return XK_0 + (vk - '0');
	if (vk >= 0x70 && vk <= 0x87) return XK_F1 + (vk - 0x70);
	if (vk >= 0x60 && vk <= 0x69) return XK_KP_0 + (vk - 0x60);
	KeySym first = NoSymbol;
	for (size_t i = 0; i < sizeof keys / sizeof keys[0]; i++)
		if (keys[i].vk == vk) {
			if (ext && keys[i].ext) return keys[i].sym;
			if (first == NoSymbol) first = keys[i].sym;
		}
	return first;
}

unsigned int MapVirtualKey(unsigned int uCode, unsigned int uMapType)
{
	return uMapType == 0 && uCode < 256 ? vk_scan[uCode] : 0;
}

/* ---- hooks ---- */
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t recording = PTHREAD_COND_INITIALIZER;   /* signalled at XRecordStartOfData */
static int started;
static struct { int id; HOOKPROC proc; } hooks[MAX_HOOKS];
static Display *inj;                  /* injection */
static Display *ctrl, *data;          /* XRecord control and data connections */
static XRecordContext ctx;
static pthread_t recorder;
static volatile int stopping;
static KeySym kc_sym[256][2];         /* keyboard mapping, levels 0 and 1 */
/* Injected events not yet seen by the recorder (they are reported with the injected flag): key
 * press/release by keycode, button press/release. dwExtraInfo is not carried over (reported as 0). */
static unsigned char key_pending[2][256], button_pending[2][16];

static int take_pending(unsigned char *count)
{
	if (!*count) return 0;
	(*count)--;
	return 1;
}

static void call_hooks(int id, uintptr_t msg, void *info)
{
	HOOKPROC procs[MAX_HOOKS];
	int n = 0;
	pthread_mutex_lock(&lock);
	for (int i = MAX_HOOKS - 1; i >= 0; i--)   /* the hook installed last is called first */
		if (hooks[i].proc && hooks[i].id == id) procs[n++] = hooks[i].proc;
	pthread_mutex_unlock(&lock);
	for (int i = 0; i < n; i++) procs[i](0, msg, (intptr_t)info);
}

static void on_record(XPointer priv, XRecordInterceptData *d)
{
	(void)priv;
	if (d->category == XRecordStartOfData) {
		pthread_mutex_lock(&lock);
		started = 1;
		pthread_cond_signal(&recording);
		pthread_mutex_unlock(&lock);
	}
	if (stopping || d->category != XRecordFromServer) { XRecordFreeData(d); return; }
	xEvent *ev = (xEvent *)d->data;
	int type = ev->u.u.type & 0x7F, detail = ev->u.u.detail, up = type == KeyRelease || type == ButtonRelease;
	unsigned state = ev->u.keyButtonPointer.state;
	if (type == KeyPress || type == KeyRelease) {
		KeySym s = kc_sym[detail][0];
		if ((state & Mod2Mask) && IsKeypadKey(kc_sym[detail][1])) s = kc_sym[detail][1];   /* NumLock on */
		KBDLLHOOKSTRUCT k = {0};
		int ext, vk = vk_of_sym(s, &ext);
		pthread_mutex_lock(&lock);
		int injected = take_pending(&key_pending[up][detail]);
		pthread_mutex_unlock(&lock);
		int alt = (state & Mod1Mask) || (!up && (vk == 0xA4 || vk == 0xA5));
		k.vkCode = vk;
		k.scanCode = MapVirtualKey(vk, 0);
		k.flags = (ext ? LLKHF_EXTENDED : 0) | (injected ? LLKHF_INJECTED : 0) | (alt ? LLKHF_ALTDOWN : 0) | (up ? LLKHF_UP : 0);
		k.time = ev->u.keyButtonPointer.time;
		int sys = alt && !(state & ControlMask);
		if (vk) call_hooks(WH_KEYBOARD_LL, sys ? (up ? WM_SYSKEYUP : WM_SYSKEYDOWN) : (up ? WM_KEYUP : WM_KEYDOWN), &k);
	} else if (type == ButtonPress || type == ButtonRelease || type == MotionNotify) {
		MSLLHOOKSTRUCT m = {0};
		int msg = WM_MOUSEMOVE;
		m.x = ev->u.keyButtonPointer.rootX;
		m.y = ev->u.keyButtonPointer.rootY;
		m.time = ev->u.keyButtonPointer.time;
		if (type != MotionNotify) {
			if (detail >= 4 && detail <= 7) {              /* wheel: one notch per press */
				if (up) { XRecordFreeData(d); return; }
				msg = detail <= 5 ? WM_MOUSEWHEEL : WM_MOUSEHWHEEL;
				m.mouseData = (uint32_t)((detail == 4 || detail == 7) ? 120 : -120) << 16;
			} else if (detail == 8 || detail == 9) {
				msg = WM_XBUTTONDOWN + up;
				m.mouseData = (uint32_t)(detail - 7) << 16;
			} else if (detail >= 1 && detail <= 3) {
				msg = (detail == 1 ? WM_LBUTTONDOWN : detail == 2 ? WM_MBUTTONDOWN : WM_RBUTTONDOWN) + up;
			} else { XRecordFreeData(d); return; }
			pthread_mutex_lock(&lock);
			if (detail < 16 && take_pending(&button_pending[up][detail])) m.flags = LLMHF_INJECTED;
			pthread_mutex_unlock(&lock);
		}
		call_hooks(WH_MOUSE_LL, msg, &m);
	}
	XRecordFreeData(d);
}

/* XRecordEnableContext returns when the context is disabled. */
static void *record_main(void *arg)
{
	XRecordEnableContext(arg, ctx, on_record, NULL);
	return NULL;
}

/* Called with lock held, when the first hook is installed. */
static int start_recording(void)
{
	if (!(ctrl = XOpenDisplay(NULL))) return 0;
	if (!(data = XOpenDisplay(NULL))) { XCloseDisplay(ctrl); ctrl = NULL; return 0; }
	int min, max, per;
	XDisplayKeycodes(ctrl, &min, &max);
	KeySym *map = XGetKeyboardMapping(ctrl, min, max - min + 1, &per);
	memset(kc_sym, 0, sizeof kc_sym);
	for (int kc = min; map && kc <= max; kc++) {
		kc_sym[kc][0] = map[(kc - min) * per];
		kc_sym[kc][1] = per > 1 ? map[(kc - min) * per + 1] : NoSymbol;
	}
	if (map) XFree(map);
	memset(key_pending, 0, sizeof key_pending);
	memset(button_pending, 0, sizeof button_pending);
	XRecordClientSpec all = XRecordAllClients;
	XRecordRange *range = XRecordAllocRange();
	range->device_events.first = KeyPress;
	range->device_events.last = MotionNotify;
	ctx = XRecordCreateContext(ctrl, 0, &all, 1, &range, 1);
	XFree(range);
	XSync(ctrl, False);
	stopping = started = 0;
	if (!ctx || pthread_create(&recorder, NULL, record_main, data)) {
		if (ctx) XRecordFreeContext(ctrl, ctx);
		XCloseDisplay(data); XCloseDisplay(ctrl);
		ctrl = data = NULL;
		return 0;
	}
	/* input from now on is seen: wait until the server has the context enabled */
	struct timespec until;
	clock_gettime(CLOCK_REALTIME, &until);
	until.tv_sec += 2;
	while (!started && pthread_cond_timedwait(&recording, &lock, &until) == 0)
		;
	return 1;
}

/* Called with lock held, when the last hook is removed. The recorder takes the lock in on_record,
 * so it is let go while the thread ends. */
static void stop_recording(void)
{
	Display *c = ctrl, *dd = data;
	XRecordContext cx = ctx;
	ctrl = data = NULL;
	stopping = 1;
	pthread_mutex_unlock(&lock);
	XRecordDisableContext(c, cx);
	XSync(c, False);
	pthread_join(recorder, NULL);
	XRecordFreeContext(c, cx);
	XCloseDisplay(dd);
	XCloseDisplay(c);
	pthread_mutex_lock(&lock);
}

void *SetWindowsHookEx(int idHook, HOOKPROC lpfn, void *hmod, unsigned int dwThreadId)
{
	(void)hmod; (void)dwThreadId;
	if ((idHook != WH_KEYBOARD_LL && idHook != WH_MOUSE_LL) || !lpfn) return NULL;
	void *h = NULL;
	pthread_mutex_lock(&lock);
	for (int i = 0; i < MAX_HOOKS; i++)
		if (!hooks[i].proc) {
			if (!ctrl && !start_recording()) break;
			hooks[i].id = idHook;
			hooks[i].proc = lpfn;
			h = (void *)(intptr_t)(i + 1);
			break;
		}
	pthread_mutex_unlock(&lock);
	return h;
}

int UnhookWindowsHookEx(void *hhk)
{
	intptr_t i = (intptr_t)hhk - 1;
	int ok = 0;
	pthread_mutex_lock(&lock);
	if (i >= 0 && i < MAX_HOOKS && hooks[i].proc) {
		hooks[i].proc = NULL;
		ok = 1;
		int left = 0;
		for (int j = 0; j < MAX_HOOKS; j++) left |= hooks[j].proc != NULL;
		if (!left && ctrl) stop_recording();
	}
	pthread_mutex_unlock(&lock);
	return ok;
}

/* Every hook of the chain is called by the recorder itself, so there is no next one to call. */
intptr_t CallNextHookEx(void *hhk, int nCode, uintptr_t wParam, intptr_t lParam)
{
	(void)hhk; (void)nCode; (void)wParam; (void)lParam;
	return 0;
}

/* ---- injection ---- */
static Display *injector(void)
{
	if (!inj) inj = XOpenDisplay(NULL);
	return inj;
}

void keybd_event(unsigned char bVk, unsigned char bScan, unsigned int dwFlags, uintptr_t dwExtraInfo)
{
	(void)bScan; (void)dwExtraInfo;
	pthread_mutex_lock(&lock);
	KeySym s = sym_of_vk(bVk, dwFlags & KEYEVENTF_EXTENDEDKEY);
	KeyCode kc = injector() && s != NoSymbol ? XKeysymToKeycode(inj, s) : 0;
	if (kc) {
		int up = (dwFlags & KEYEVENTF_KEYUP) != 0;
		if (ctrl) key_pending[up][kc]++;
		XTestFakeKeyEvent(inj, kc, !up, CurrentTime);
		XSync(inj, False);   /* the reply makes the server flush, the recorder's data with it */
	}
	pthread_mutex_unlock(&lock);
}

static void fake_button(int button, int up)
{
	if (ctrl) button_pending[up][button]++;
	XTestFakeButtonEvent(inj, button, !up, CurrentTime);
}

void mouse_event(unsigned int dwFlags, int dx, int dy, int dwData, uintptr_t dwExtraInfo)
{
	(void)dwExtraInfo;
	pthread_mutex_lock(&lock);
	if (injector()) {
		if (dwFlags & MOUSEEVENTF_MOVE) {
			if (dwFlags & MOUSEEVENTF_ABSOLUTE) {
				Screen *sc = DefaultScreenOfDisplay(inj);
				XTestFakeMotionEvent(inj, -1, (int)((long)dx * WidthOfScreen(sc) / 65536),
				                     (int)((long)dy * HeightOfScreen(sc) / 65536), CurrentTime);
			} else
				XTestFakeRelativeMotionEvent(inj, dx, dy, CurrentTime);
		}
		int xb = dwData == 2 ? 9 : 8;   /* XBUTTON1 = 1, XBUTTON2 = 2 */
		if (dwFlags & MOUSEEVENTF_LEFTDOWN) fake_button(1, 0);
		if (dwFlags & MOUSEEVENTF_LEFTUP) fake_button(1, 1);
		if (dwFlags & MOUSEEVENTF_RIGHTDOWN) fake_button(3, 0);
		if (dwFlags & MOUSEEVENTF_RIGHTUP) fake_button(3, 1);
		if (dwFlags & MOUSEEVENTF_MIDDLEDOWN) fake_button(2, 0);
		if (dwFlags & MOUSEEVENTF_MIDDLEUP) fake_button(2, 1);
		if (dwFlags & MOUSEEVENTF_XDOWN) fake_button(xb, 0);
		if (dwFlags & MOUSEEVENTF_XUP) fake_button(xb, 1);
		if (dwFlags & (MOUSEEVENTF_WHEEL | MOUSEEVENTF_HWHEEL)) {
			int vertical = (dwFlags & MOUSEEVENTF_WHEEL) != 0, b = vertical ? (dwData > 0 ? 4 : 5) : (dwData > 0 ? 7 : 6);
			for (int n = (dwData < 0 ? -dwData : dwData) / 120; n > 0; n--) {
				fake_button(b, 0);
				fake_button(b, 1);
			}
		}
		XSync(inj, False);   /* the reply makes the server flush, the recorder's data with it */
	}
	pthread_mutex_unlock(&lock);
}

/* ---- window calls: no window is found and nothing changes ---- */
void *FindWindow(const void *lpClassName, const void *lpWindowName) { (void)lpClassName; (void)lpWindowName; return NULL; }
int ShowWindowAsync(void *hWnd, int nCmdShow) { (void)hWnd; (void)nCmdShow; return 0; }
int SetForegroundWindow(void *hWnd) { (void)hWnd; return 0; }
/* SPI_GETWHEELSCROLLLINES (0x68) answers the wheel's lines per notch of a Windows left at its default (3) */
static unsigned int wheel_scroll_lines = 3;
int SystemParametersInfo(int uiAction, unsigned int uiParam, void *pvParam, unsigned int fWinIni)
{
	(void)uiParam; (void)fWinIni;
	if (uiAction != 0x68 || pvParam == NULL) return 0;
	*(unsigned int *)pvParam = wheel_scroll_lines;
	return 1;
}
int ReleaseCapture(void) { return 0; }
int EnableWindow(void *hWnd, int bEnable) { (void)hWnd; (void)bEnable; return 0; }
intptr_t SendMessage(void *hWnd, int msg, intptr_t wParam, intptr_t lParam) { (void)hWnd; (void)msg; (void)wParam; (void)lParam; return 0; }
void *GetDesktopWindow(void) { return NULL; }
void *GetDCEx(void *hWnd, void *hrgnClip, int flags) { (void)hWnd; (void)hrgnClip; (void)flags; return NULL; }
int RedrawWindow(void *hWnd, const void *lprcUpdate, void *hrgnUpdate, unsigned int flags)
{ (void)hWnd; (void)lprcUpdate; (void)hrgnUpdate; (void)flags; return 0; }
int InvalidateRect(void *hWnd, const void *lpRect, int bErase) { (void)hWnd; (void)lpRect; (void)bErase; return 0; }

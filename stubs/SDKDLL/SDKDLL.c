/*
 * Stand-in for SDKDLL.dll, the keyboard driver library behind DeviceManage.MKBLibBase (its *86 entry
 * points, called by MKBLib86). It simulates one KB600/TKM600 keyboard in memory: edge-strip and key
 * lighting, key effects, base settings, function switches, disabled keys, key functions, macros, FN
 * combine keys, Bluetooth name/address, device info and firmware update. What is set is what is read
 * back. Key locations are the values of DeviceManage.KeyLocationEnum.
 *
 * DM_SDKDLL_KEYBOARD chooses the keyboard: unset or a number n presents KeyboardModel n
 * (vid 0x3151, pid 0x2000 + n; 0 is the TKM600, the default); "none" means no keyboard is plugged.
 * It is read on every call, so a keyboard can be plugged and unplugged while the program runs.
 */
#include <stdint.h>
#include <stdlib.h>
#include <stdio.h>
#include <string.h>

#define BOOL int
#define LED_KEYS 144
#define STRIP_LEDS 36
#define KEYFUNC_LEN 576
#define SWITCH_DATA_LEN 544
#define MACRO_NAME_MAX 1024
#define MACRO_CONTENT_MAX 4096
#define FN_DATA_LEN 64
#define BT_NAME_MAX 32
#define FLASH_MAX (128 * 1024)

#pragma pack(push, 1)
typedef struct { uint8_t scanCode; uint32_t color; } FWLedKey;
typedef struct { uint8_t byCmd, byBrightness, Number; FWLedKey ledKey[LED_KEYS]; } FWLed;
typedef struct { uint16_t vid, pid, fwVer; } DevInfo;
typedef struct { const char *fileName; uint16_t fwVer; } FWUpdateInfo;
typedef struct { uint8_t address[6]; } BTInfo;
#pragma pack(pop)

/* FWBtnSetFunc */
enum { BtnDisable = 0, ReKeyLocation = 1, MouseFunc = 2, MediaFunc = 3, MacroName = 4, BtnDefault = 255 };

/* Strip modes (byCmd of SetAroundLighting): off, then 0x20..0x26; 0x31 sends the custom colours. */
#define STRIP_OFF 0xA1
#define STRIP_FIRST 0x20
#define STRIP_CUSTOM 0x26
#define STRIP_SET_COLORS 0x31
/* Key lighting as GetBackgroundLighting reports it */
#define KEYS_EFFECT 1
#define KEYS_CUSTOM 2

/* The 104 keys of the board */
static const uint8_t keys[] = {
    1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28,
    29, 30, 31, 32, 33, 34, 35, 36, 37, 38, 39, 40, 41, 43, 44, 46, 47, 48, 49, 50, 51, 52, 53, 54, 55,
    57, 58, 59, 60, 61, 62, 63, 64, 65, 75, 76, 79, 80, 81, 83, 84, 85, 86, 89, 90, 91, 92, 93, 95, 96,
    97, 98, 99, 100, 101, 102, 103, 104, 105, 106, 108, 110, 112, 113, 114, 115, 116, 117, 118, 119,
    120, 121, 122, 123, 124, 125, 126
};
#define KEY_COUNT (int)(sizeof(keys) / sizeof(keys[0]))

typedef struct {
    uint8_t func, param;
    uint8_t name[MACRO_NAME_MAX];
    int nameLen;
    uint8_t content[MACRO_CONTENT_MAX];
    int contentLen;
} KeyFunc;

static struct {
    uint8_t stripMode, stripBrightness, stripSpeed;
    uint32_t stripModeColor[256];
    uint32_t stripColors[STRIP_LEDS];
    uint8_t keyMode, keyBrightness, keyEffect, keySpeed;
    uint32_t keyColors[256];
    uint8_t polling, brightness, nkey;
    uint16_t switches[256];
    uint8_t switchData[256][SWITCH_DATA_LEN];
    uint16_t switchDataLen[256];
    uint8_t disabledKeys;
    KeyFunc func[256];
    uint8_t fnData[FN_DATA_LEN];
    uint8_t btName[BT_NAME_MAX];
    int btNameLen;
} dev;

static int opened;
static int initialised;
static uint16_t fwVer = 30;
static uint8_t flash[FLASH_MAX];

static void factory_defaults(void)
{
    int i;
    memset(&dev, 0, sizeof(dev));
    dev.stripMode = STRIP_FIRST + 2;
    dev.stripBrightness = 100;
    dev.stripSpeed = 3;
    for (i = 0; i < 256; i++) dev.stripModeColor[i] = 0x0000FF;
    dev.keyMode = KEYS_EFFECT;
    dev.keyBrightness = 100;
    dev.keyEffect = 130; /* Turn_On */
    dev.keySpeed = 3;
    dev.polling = 1;
    dev.brightness = 100;
    dev.nkey = 2;
    dev.switches[1] = 1;
    dev.switches[10] = 2;
    for (i = 0; i < 256; i++) dev.func[i].func = BtnDefault;
    memcpy(dev.btName, "BT Keyboard", 11);
    dev.btNameLen = 11;
    initialised = 1;
}

/* KeyboardModel presented, or -1 when no keyboard is plugged */
static int model(void)
{
    const char *v = getenv("DM_SDKDLL_KEYBOARD");
    if (v == NULL || *v == 0) return 0;
    if (strcmp(v, "none") == 0) return -1;
    return atoi(v);
}

static int ready(void)
{
    if (!initialised) factory_defaults();
    return opened && model() >= 0;
}

static int is_key(int loc)
{
    int i;
    for (i = 0; i < KEY_COUNT; i++)
        if (keys[i] == loc) return 1;
    return 0;
}

static int set_func(uint8_t loc, uint8_t func, uint8_t param)
{
    if (!ready() || !is_key(loc)) return 0;
    dev.func[loc].func = func;
    dev.func[loc].param = param;
    dev.func[loc].nameLen = 0;
    dev.func[loc].contentLen = 0;
    return 1;
}

static int copy_out(uint8_t *dst, int *len, const uint8_t *src, int srcLen)
{
    if (dst == NULL || len == NULL || *len < srcLen) return 0;
    memcpy(dst, src, srcLen);
    *len = srcLen;
    return 1;
}

int GetDLLVersion86(void) { return 0x0100; }

BOOL OpenUSBDriver86(void *hNotifyhWnd)
{
    (void)hNotifyhWnd;
    if (!initialised) factory_defaults();
    opened = 1;
    return 1;
}

void CloseUSBDriver86(void) { opened = 0; }

BOOL RemoveDeviceDriver86(void) { opened = 0; return 1; }

BOOL IsDevicePlug86(void) { return ready(); }

BOOL GetDeviceInfo86(DevInfo *info)
{
    if (!ready() || info == NULL) return 0;
    info->vid = 0x3151;
    info->pid = (uint16_t)(0x2000 + model());
    info->fwVer = fwVer;
    return 1;
}

uint16_t GetDevAppVer86(void) { return ready() ? fwVer : 0; }

BOOL SetToDefault86(void)
{
    if (!ready()) return 0;
    factory_defaults();
    return 1;
}

BOOL WriteMemory86(void) { return ready(); }

/* Flashes the image file; the keyboard then restarts, so the driver has to be opened again. */
BOOL StartFWUpdate86(FWUpdateInfo info)
{
    FILE *f;
    size_t len;
    int more;
    if (!ready() || info.fileName == NULL) return 0;
    f = fopen(info.fileName, "rb");
    if (f == NULL) return 0;
    len = fread(flash, 1, FLASH_MAX, f);
    more = fgetc(f) != EOF;
    fclose(f);
    if (len == 0 || more) return 0;
    memset(flash + len, 0xFF, FLASH_MAX - len);
    fwVer = info.fwVer;
    opened = 0;
    return 1;
}

BOOL GetKeyFunc86(uint8_t loc, int *func, uint8_t *index)
{
    if (!ready() || !is_key(loc) || func == NULL || index == NULL) return 0;
    *func = dev.func[loc].func;
    *index = dev.func[loc].param;
    return 1;
}

BOOL GetAllKeyFunc86(uint8_t *buf, int *len)
{
    int i;
    if (!ready() || buf == NULL || len == NULL || *len < KEY_COUNT * 4) return 0;
    memset(buf, 0, *len);
    for (i = 0; i < KEY_COUNT; i++) {
        buf[i * 4] = keys[i];
        buf[i * 4 + 1] = dev.func[keys[i]].func;
        buf[i * 4 + 2] = dev.func[keys[i]].param;
    }
    *len = KEY_COUNT * 4;
    return 1;
}

BOOL SetKeyDefault86(uint8_t loc) { return set_func(loc, BtnDefault, 0); }

BOOL SetKeyDisable86(uint8_t loc) { return set_func(loc, BtnDisable, 0); }

/* The key at loc then sends the key at setKey. */
BOOL SetKeyToKeyboardKey86(uint8_t loc, uint8_t setKey)
{
    return is_key(setKey) && set_func(loc, ReKeyLocation, setKey);
}

BOOL SetKeyToMouseKey86(uint8_t loc, int mouseFunc)
{
    return mouseFunc > 0 && mouseFunc < 256 && set_func(loc, MouseFunc, (uint8_t)mouseFunc);
}

BOOL SetKeyToMediaKey86(uint8_t loc, int mediaFunc)
{
    return mediaFunc > 0 && mediaFunc < 256 && set_func(loc, MediaFunc, (uint8_t)mediaFunc);
}

/* The macro's content makes the key a macro key; its name is kept beside it. */
BOOL SetKeyMacroContent86(uint8_t loc, const uint8_t *data, int len)
{
    if (data == NULL || len <= 0 || len > MACRO_CONTENT_MAX || !set_func(loc, MacroName, 0)) return 0;
    memcpy(dev.func[loc].content, data, len);
    dev.func[loc].contentLen = len;
    return 1;
}

BOOL GetKeyMacroContent86(uint8_t loc, uint8_t *data, int *len)
{
    if (!ready() || !is_key(loc)) return 0;
    return copy_out(data, len, dev.func[loc].content, dev.func[loc].contentLen);
}

BOOL SetKeyMacroName86(uint8_t loc, const uint8_t *name, int len)
{
    if (!ready() || !is_key(loc) || name == NULL || len < 0 || len > MACRO_NAME_MAX) return 0;
    memcpy(dev.func[loc].name, name, len);
    dev.func[loc].nameLen = len;
    return 1;
}

BOOL GetKeyMacroName86(uint8_t loc, uint8_t *name, int *len)
{
    if (!ready() || !is_key(loc)) return 0;
    return copy_out(name, len, dev.func[loc].name, dev.func[loc].nameLen);
}

BOOL SetKeyBoardBaseSetting86(uint8_t polling, uint8_t brightness, uint8_t nkey)
{
    if (!ready()) return 0;
    dev.polling = polling;
    dev.brightness = brightness;
    dev.nkey = nkey;
    return 1;
}

BOOL GetKeyBoardBaseSetting86(uint8_t *polling, uint8_t *brightness, uint8_t *nkey)
{
    if (!ready()) return 0;
    *polling = dev.polling;
    *brightness = dev.brightness;
    *nkey = dev.nkey;
    return 1;
}

/* FWEffect: 1..4, 7..11, Turn_Off 129, Turn_On 130 */
BOOL SetEffectLighting86(uint8_t brightness, int effect, uint8_t speed)
{
    if (!ready()) return 0;
    if (!((effect >= 1 && effect <= 4) || (effect >= 7 && effect <= 11) || effect == 129 || effect == 130)) return 0;
    dev.keyMode = KEYS_EFFECT;
    dev.keyEffect = (uint8_t)effect;
    dev.keySpeed = speed;
    dev.keyBrightness = brightness;
    return 1;
}

/* Colours for Number keys; bNowEnable switches the keys to these colours. */
BOOL SetBackgroundLighting86(FWLed led, BOOL bNowEnable)
{
    int i;
    if (!ready() || led.Number > LED_KEYS) return 0;
    for (i = 0; i < led.Number; i++)
        if (!is_key(led.ledKey[i].scanCode)) return 0;
    for (i = 0; i < led.Number; i++)
        dev.keyColors[led.ledKey[i].scanCode] = led.ledKey[i].color & 0xFFFFFF;
    if (bNowEnable) {
        dev.keyMode = KEYS_CUSTOM;
        dev.keyBrightness = led.byBrightness;
    }
    return 1;
}

/* Effect: ledKey[0].scanCode is the effect, ledKey[1].scanCode the speed. Custom: every key's colour. */
BOOL GetBackgroundLighting86(FWLed *led)
{
    int i;
    if (!ready() || led == NULL) return 0;
    memset(led, 0, sizeof(*led));
    led->byCmd = dev.keyMode;
    led->byBrightness = dev.keyBrightness;
    if (dev.keyMode == KEYS_EFFECT) {
        led->Number = 2;
        led->ledKey[0].scanCode = dev.keyEffect;
        led->ledKey[1].scanCode = dev.keySpeed;
    } else {
        led->Number = KEY_COUNT;
        for (i = 0; i < KEY_COUNT; i++) {
            led->ledKey[i].scanCode = keys[i];
            led->ledKey[i].color = dev.keyColors[keys[i]];
        }
    }
    return 1;
}

/* A mode (0xA1, 0x20..0x26) with brightness, speed (Number) and, when not 0, the mode's colour in
   ledKey[0]; or 0x31: the custom colours of Number LEDs (scanCode 1..36), which turns on custom mode. */
BOOL SetAroundLighting86(FWLed led)
{
    int i;
    if (!ready()) return 0;
    if (led.byCmd == STRIP_SET_COLORS) {
        if (led.Number > LED_KEYS) return 0;
        for (i = 0; i < led.Number; i++)
            if (led.ledKey[i].scanCode < 1 || led.ledKey[i].scanCode > STRIP_LEDS) return 0;
        for (i = 0; i < led.Number; i++)
            dev.stripColors[led.ledKey[i].scanCode - 1] = led.ledKey[i].color & 0xFFFFFF;
        dev.stripMode = STRIP_CUSTOM;
        dev.stripBrightness = led.byBrightness;
        return 1;
    }
    if (led.byCmd != STRIP_OFF && (led.byCmd < STRIP_FIRST || led.byCmd > STRIP_CUSTOM)) return 0;
    dev.stripMode = led.byCmd;
    dev.stripBrightness = led.byBrightness;
    dev.stripSpeed = led.Number;
    if (led.ledKey[0].color != 0) dev.stripModeColor[led.byCmd] = led.ledKey[0].color & 0xFFFFFF;
    return 1;
}

/* bGetLed false: the mode, with its colour in ledKey[0]; true: the 36 custom colours. */
BOOL GetAroundLighting86(FWLed *led, BOOL bGetLed)
{
    int i;
    if (!ready() || led == NULL) return 0;
    memset(led, 0, sizeof(*led));
    led->byCmd = dev.stripMode;
    led->byBrightness = dev.stripBrightness;
    if (bGetLed) {
        led->Number = STRIP_LEDS;
        for (i = 0; i < STRIP_LEDS; i++) {
            led->ledKey[i].scanCode = (uint8_t)(i + 1);
            led->ledKey[i].color = dev.stripColors[i];
        }
    } else {
        led->Number = dev.stripSpeed;
        led->ledKey[0].color = dev.stripModeColor[dev.stripMode];
    }
    return 1;
}

BOOL SetFNCombineKey86(const uint8_t *data)
{
    if (!ready() || data == NULL) return 0;
    memcpy(dev.fnData, data, FN_DATA_LEN);
    return 1;
}

BOOL GetFNCombineKey86(uint8_t *data)
{
    if (!ready() || data == NULL) return 0;
    memcpy(data, dev.fnData, FN_DATA_LEN);
    return 1;
}

BOOL SetFuncitonSwitch86(uint8_t type, uint16_t value, const uint8_t *data)
{
    if (!ready()) return 0;
    if (data == NULL) {
        dev.switches[type] = value;
        return 1;
    }
    if (value > SWITCH_DATA_LEN) return 0;
    memcpy(dev.switchData[type], data, value);
    dev.switchDataLen[type] = value;
    return 1;
}

BOOL GetFuncitonSwitch86(uint8_t type, uint16_t *value, uint8_t *data)
{
    if (!ready() || value == NULL) return 0;
    if (data == NULL) {
        *value = dev.switches[type];
        return 1;
    }
    if (*value < SWITCH_DATA_LEN) return 0;
    memcpy(data, dev.switchData[type], SWITCH_DATA_LEN);
    *value = SWITCH_DATA_LEN;
    return 1;
}

BOOL SetDisabledKey86(uint8_t mask)
{
    if (!ready()) return 0;
    dev.disabledKeys = mask;
    return 1;
}

BOOL GetDisabledKey86(uint8_t *mask)
{
    if (!ready() || mask == NULL) return 0;
    *mask = dev.disabledKeys;
    return 1;
}

/* The address is the vendor's prefix followed by the model's pid. */
BOOL GetBluetoothAddress86(BTInfo *info)
{
    uint16_t pid;
    if (!ready() || info == NULL) return 0;
    pid = (uint16_t)(0x2000 + model());
    info->address[0] = 0xC0;
    info->address[1] = 0x31;
    info->address[2] = 0x51;
    info->address[3] = 0x00;
    info->address[4] = (uint8_t)(pid >> 8);
    info->address[5] = (uint8_t)pid;
    return 1;
}

BOOL SetBTDevName86(const uint8_t *name, int len)
{
    if (!ready() || name == NULL || len <= 0 || len > BT_NAME_MAX) return 0;
    memcpy(dev.btName, name, len);
    dev.btNameLen = len;
    return 1;
}

BOOL GetBTDevName86(uint8_t *name, int *len)
{
    if (!ready()) return 0;
    return copy_out(name, len, dev.btName, dev.btNameLen);
}

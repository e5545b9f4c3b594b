/*
 * Stand-in for the parts of Windows' user32.dll and kernel32.dll that frmMain calls to install its
 * low-level keyboard hook (WH_KEYBOARD_LL). Windows is not on these machines: this library keeps
 * the callback and starts a thread that reads the X keyboard with XQueryKeymap every 10 ms. For
 * each key that KeyboardEvent handles, a press or release calls the callback with WM_KEYDOWN or
 * WM_KEYUP and a KBDLLHOOKSTRUCT whose first field is the Windows virtual-key code. As on Windows,
 * where the hook runs in the message loop of the thread that installed it, the callback is run on
 * the program's UI thread: the reader queues the key and asks Mono's runtime, which loads this
 * library, to BeginInvoke it on the first open form.
 * Built as libuser32.so; the start command loads it with LD_PRELOAD (kernel32 resolves inside the
 * runtime) and LD_LIBRARY_PATH (user32.dll is probed as libuser32.so).
 */
#include <X11/Xlib.h>
#include <X11/keysym.h>
#include <pthread.h>
#include <stdint.h>
#include <string.h>
#include <unistd.h>

#define WM_KEYDOWN 0x0100
#define WM_KEYUP   0x0101

typedef struct {
    int32_t vkCode;
    int32_t scanCode;
    int32_t flags;
    int32_t time;
    void   *extra;
} KBDLLHOOKSTRUCT;

typedef void *(*HookProc)(int nCode, void *wParam, void *lParam);

static const struct { KeySym sym; int vk; } keys[] = {
    { XK_Prior, 0x21 }, { XK_Next, 0x22 }, { XK_End, 0x23 }, { XK_Home, 0x24 },
    { XK_Left, 0x25 }, { XK_Up, 0x26 }, { XK_Right, 0x27 }, { XK_Down, 0x28 },
    { XK_space, 0x20 }, { XK_Return, 0x0D }, { XK_Escape, 0x1B }, { XK_Print, 0x2C },
    { XK_F1, 0x70 }, { XK_F5, 0x74 }, { XK_1, 0x31 }, { XK_2, 0x32 }, { XK_3, 0x33 }, { XK_4, 0x34 },
};
#define NKEYS (sizeof(keys) / sizeof(keys[0]))

/* Mono's embedding API, exported by the runtime this library is loaded into. */
extern void *mono_get_root_domain(void);
extern void *mono_get_corlib(void);
extern void *mono_thread_attach(void *domain);
extern void mono_thread_detach(void *thread);
extern void mono_assembly_foreach(void (*func)(void *, void *), void *data);
extern void *mono_assembly_get_image(void *assembly);
extern const char *mono_image_get_name(void *image);
extern void *mono_class_from_name(void *image, const char *name_space, const char *name);
extern void *mono_class_get_method_from_name(void *klass, const char *name, int param_count);
extern void *mono_class_get_parent(void *klass);
extern void *mono_class_get_type(void *klass);
extern void *mono_type_get_object(void *domain, void *type);
extern void *mono_object_get_class(void *obj);
extern void *mono_object_unbox(void *obj);
extern void *mono_runtime_invoke(void *method, void *obj, void **params, void **exc);

static HookProc hook_proc;
static KBDLLHOOKSTRUCT queue[64];
static int queue_wp[64];
static int queued;
static pthread_mutex_t queue_lock = PTHREAD_MUTEX_INITIALIZER;

/* Runs on the UI thread: hands every queued key to the callback. */
static void deliver(void)
{
    KBDLLHOOKSTRUCT items[64];
    int wps[64], count, i;
    pthread_mutex_lock(&queue_lock);
    count = queued;
    memcpy(items, queue, sizeof(items));
    memcpy(wps, queue_wp, sizeof(wps));
    queued = 0;
    pthread_mutex_unlock(&queue_lock);
    for (i = 0; i < count && hook_proc != NULL; i++)
        hook_proc(0, (void *)(intptr_t)wps[i], &items[i]);
}

static void find_forms_image(void *assembly, void *data)
{
    void *image = mono_assembly_get_image(assembly);
    if (strcmp(mono_image_get_name(image), "System.Windows.Forms") == 0)
        *(void **)data = image;
}

static void *call(void *klass, const char *name, int count, void *obj, void **args)
{
    void *exc = NULL, *method = NULL;
    for (; klass != NULL && method == NULL; klass = mono_class_get_parent(klass))
        method = mono_class_get_method_from_name(klass, name, count);
    void *result = method ? mono_runtime_invoke(method, obj, args, &exc) : NULL;
    return exc ? NULL : result;
}

/* Application.OpenForms[0].BeginInvoke(Marshal.GetDelegateForFunctionPointer(deliver, typeof(MethodInvoker))) */
static int post_to_ui(void)
{
    void *domain = mono_get_root_domain(), *thread = mono_thread_attach(domain);
    void *forms = NULL, *list, *count, *form = NULL, *invoker = NULL, *args[2];
    void *ptr = (void *)deliver;
    int index = 0;
    mono_assembly_foreach(find_forms_image, &forms);
    list = forms ? call(mono_class_from_name(forms, "System.Windows.Forms", "Application"), "get_OpenForms", 0, NULL, NULL) : NULL;
    count = list ? call(mono_object_get_class(list), "get_Count", 0, list, NULL) : NULL;
    if (count && *(int *)mono_object_unbox(count) > 0) {
        args[0] = &index;
        form = call(mono_object_get_class(list), "get_Item", 1, list, args);
    }
    if (form) {
        args[0] = &ptr;
        args[1] = mono_type_get_object(domain, mono_class_get_type(mono_class_from_name(forms, "System.Windows.Forms", "MethodInvoker")));
        invoker = call(mono_class_from_name(mono_get_corlib(), "System.Runtime.InteropServices", "Marshal"), "GetDelegateForFunctionPointer", 2, NULL, args);
    }
    if (invoker) {
        args[0] = invoker;
        invoker = call(mono_class_from_name(forms, "System.Windows.Forms", "Control"), "BeginInvoke", 1, form, args);
    }
    mono_thread_detach(thread);
    return invoker != NULL;
}

static volatile int running;
static pthread_t reader;

static void *read_keyboard(void *arg)
{
    Display *display = XOpenDisplay(NULL);
    KeyCode codes[NKEYS];
    char before[32], now[32];
    size_t i;
    (void)arg;
    if (display == NULL)
        return NULL;
    for (i = 0; i < NKEYS; i++)
        codes[i] = XKeysymToKeycode(display, keys[i].sym);
    XQueryKeymap(display, before);
    while (running) {
        int changed = 0;
        usleep(10000);
        XQueryKeymap(display, now);
        for (i = 0; i < NKEYS && running; i++) {
            int byte = codes[i] / 8, bit = 1 << (codes[i] % 8);
            if (codes[i] == 0 || ((before[byte] ^ now[byte]) & bit) == 0)
                continue;
            pthread_mutex_lock(&queue_lock);
            if (queued < 64) {
                memset(&queue[queued], 0, sizeof(queue[queued]));
                queue[queued].vkCode = keys[i].vk;
                queue[queued].scanCode = codes[i];
                queue_wp[queued++] = (now[byte] & bit) ? WM_KEYDOWN : WM_KEYUP;
            }
            pthread_mutex_unlock(&queue_lock);
            changed = 1;
        }
        /* one post runs every key queued so far; with no form to run it on yet, they are dropped */
        if (changed && !post_to_ui()) {
            pthread_mutex_lock(&queue_lock);
            queued = 0;
            pthread_mutex_unlock(&queue_lock);
        }
        memcpy(before, now, sizeof(before));
    }
    XCloseDisplay(display);
    return NULL;
}

void *GetModuleHandle(const void *name)
{
    (void)name;
    return (void *)1;
}

void *SetWindowsHookEx(int id, HookProc callback, void *module, unsigned int thread)
{
    (void)id; (void)module; (void)thread;
    if (running)
        return NULL;
    hook_proc = callback;
    running = 1;
    if (pthread_create(&reader, NULL, read_keyboard, NULL) != 0) {
        running = 0;
        return NULL;
    }
    return (void *)&hook_proc;
}

int UnhookWindowsHookEx(void *hook)
{
    if (hook != (void *)&hook_proc || !running)
        return 0;
    running = 0;
    hook_proc = NULL;
    pthread_detach(reader);
    return 1;
}

void *CallNextHookEx(void *hook, int nCode, void *wParam, void *lParam)
{
    (void)hook; (void)nCode; (void)wParam; (void)lParam;
    return NULL;
}

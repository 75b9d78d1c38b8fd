/* Stand-in for the three user32.dll functions the Prüfmodul calls for its WIN and WINWAIT commands
   (FindWindow, SwitchToThisWindow, GetForegroundWindow): Mono maps "user32.dll" to this library
   through USB_Schaltmatrix.exe.config. They work on the X display (DISPLAY, e.g. Xvfb): a window
   handle is the X id of a top-level window, i.e. a child of the root window; its title is the
   _NET_WM_NAME or WM_NAME of that window or of a window inside it (a window manager's frame).
   Strings arrive as UTF-8 (FindWindow, FindWindowA) or UTF-16 (FindWindowW). */
#include <stdlib.h>
#include <string.h>
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <X11/Xutil.h>

static Display *anzeige;
static int x_fehler;

static int fehler_merken(Display *d, XErrorEvent *e)
{
    x_fehler = 1;
    return 0;
}

static Display *verbinden(void)
{
    if (!anzeige)
    {
        anzeige = XOpenDisplay(NULL);
        if (anzeige) XSetErrorHandler(fehler_merken);
    }
    return anzeige;
}

/* The title of one window as UTF-8 (malloc'd), or NULL when it has none. */
static char *titel(Window w)
{
    Atom typ;
    int format;
    unsigned long anzahl, rest;
    unsigned char *daten = NULL;
    XTextProperty text;
    char **liste;
    int n;
    char *ergebnis = NULL;
    Atom utf8_string = XInternAtom(anzeige, "UTF8_STRING", False);

    if (XGetWindowProperty(anzeige, w, XInternAtom(anzeige, "_NET_WM_NAME", False), 0, 1024, False,
                           utf8_string, &typ, &format, &anzahl, &rest, &daten) == Success && daten)
    {
        if (typ == utf8_string && format == 8) ergebnis = strdup((char *)daten);
        XFree(daten);
        if (ergebnis) return ergebnis;
    }
    if (XGetWMName(anzeige, w, &text) && text.value)
    {
        if (Xutf8TextPropertyToTextList(anzeige, &text, &liste, &n) >= Success && n > 0 && liste)
        {
            ergebnis = strdup(liste[0]);
            XFreeStringList(liste);
        }
        XFree(text.value);
    }
    return ergebnis;
}

static int passt(Window w, const char *klasse, const char *name)
{
    XClassHint hinweis;
    int gleich = 1;
    char *t;

    if (name)
    {
        t = titel(w);
        gleich = t && strcmp(t, name) == 0;
        free(t);
    }
    if (gleich && klasse)
    {
        gleich = 0;
        if (XGetClassHint(anzeige, w, &hinweis))
        {
            gleich = hinweis.res_class && strcmp(hinweis.res_class, klasse) == 0;
            XFree(hinweis.res_name);
            XFree(hinweis.res_class);
        }
    }
    return gleich;
}

/* Is w, or a window inside it, the one looked for? */
static int enthaelt(Window w, const char *klasse, const char *name)
{
    Window wurzel, eltern, *kinder;
    unsigned int n, i;
    int gefunden;

    if (passt(w, klasse, name)) return 1;
    if (!XQueryTree(anzeige, w, &wurzel, &eltern, &kinder, &n)) return 0;
    gefunden = 0;
    for (i = 0; i < n && !gefunden; i++) gefunden = enthaelt(kinder[i], klasse, name);
    if (kinder) XFree(kinder);
    return gefunden;
}

/* Searches the top-level windows from the topmost down; returns the first that carries the title. */
int FindWindow(const char *klasse, const char *name)
{
    Window wurzel, eltern, *kinder;
    unsigned int n, i;
    int ergebnis = 0;

    if (!verbinden()) return 0;
    if (!XQueryTree(anzeige, DefaultRootWindow(anzeige), &wurzel, &eltern, &kinder, &n)) return 0;
    for (i = n; i > 0 && !ergebnis; i--)
    {
        if (enthaelt(kinder[i - 1], klasse, name)) ergebnis = (int)kinder[i - 1];
    }
    if (kinder) XFree(kinder);
    return ergebnis;
}

int FindWindowA(const char *klasse, const char *name)
{
    return FindWindow(klasse, name);
}

/* UTF-16 to UTF-8 (malloc'd); NULL stays NULL. */
static char *utf8(const unsigned short *s)
{
    char *ergebnis, *p;
    size_t n = 0;
    unsigned long c;

    if (!s) return NULL;
    while (s[n]) n++;
    p = ergebnis = malloc(3 * n + 1);
    for (; *s; s++)
    {
        c = *s;
        if (c >= 0xD800 && c < 0xDC00 && s[1] >= 0xDC00 && s[1] < 0xE000)
        {
            c = 0x10000 + ((c - 0xD800) << 10) + (*++s - 0xDC00);
        }
        if (c < 0x80) *p++ = (char)c;
        else if (c < 0x800) { *p++ = (char)(0xC0 | c >> 6); *p++ = (char)(0x80 | (c & 0x3F)); }
        else if (c < 0x10000) { *p++ = (char)(0xE0 | c >> 12); *p++ = (char)(0x80 | (c >> 6 & 0x3F)); *p++ = (char)(0x80 | (c & 0x3F)); }
        else { *p++ = (char)(0xF0 | c >> 18); *p++ = (char)(0x80 | (c >> 12 & 0x3F)); *p++ = (char)(0x80 | (c >> 6 & 0x3F)); *p++ = (char)(0x80 | (c & 0x3F)); }
    }
    *p = 0;
    return ergebnis;
}

int FindWindowW(const unsigned short *klasse, const unsigned short *name)
{
    char *k = utf8(klasse), *t = utf8(name);
    int ergebnis = FindWindow(k, t);
    free(k);
    free(t);
    return ergebnis;
}

/* Maps and raises the window and gives it the input focus; 0 when the window does not exist. */
int SwitchToThisWindow(int fenster, int altTab)
{
    if (!verbinden()) return 0;
    x_fehler = 0;
    XMapRaised(anzeige, (Window)fenster);
    XSync(anzeige, False);
    XSetInputFocus(anzeige, (Window)fenster, RevertToParent, CurrentTime);
    XSync(anzeige, False);
    return !x_fehler;
}

/* The top-level window (child of the root) that holds the input focus, 0 when none does. */
int GetForegroundWindow(void)
{
    Window fenster, wurzel, eltern, *kinder;
    unsigned int n;
    int zustand;

    if (!verbinden()) return 0;
    XGetInputFocus(anzeige, &fenster, &zustand);
    if (fenster == None || fenster == PointerRoot) return 0;
    for (;;)
    {
        if (!XQueryTree(anzeige, fenster, &wurzel, &eltern, &kinder, &n)) return 0;
        if (kinder) XFree(kinder);
        if (eltern == wurzel || eltern == None) break;
        fenster = eltern;
    }
    return fenster == wurzel ? 0 : (int)fenster;
}

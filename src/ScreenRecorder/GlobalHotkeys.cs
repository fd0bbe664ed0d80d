/*
 * Grabs the configured key combinations on the X11 root window through a Display connection of its
 * own, so they reach this program whatever window has the focus. Register drops earlier grabs,
 * turns each setting's text into a keycode and modifier mask, grabs it and starts a 20 ms WinForms
 * timer. Each tick, Poll drains that connection's events, matches key presses against the grabs
 * and runs the matching action once the hotkey's modifiers are released. Register, Unregister and
 * the ticks share the display handle, the grab list and the pending action; Unregister stops the
 * timer before closing the connection.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Zenvitor.ScreenRecorder.CaptureSetting;
using Zenvitor.Utils.Record;
using log4net;

namespace Zenvitor.ScreenRecorder
{
    /// <summary>
    /// System-wide hotkeys on X11 (Windows used RegisterHotKey). The configured combinations are
    /// grabbed with XGrabKey on the root window through a Display connection of our own; a
    /// background thread reads the key presses and runs the actions on the owner's UI thread.
    /// </summary>
    public static class GlobalHotkeys
    {
        /// <summary>
        /// One grabbed combination: the settings text for logging, the X keycode, the
        /// Shift/Control/Alt mask it was grabbed with, and its action.
        /// </summary>
        private class Grab
        {
            public string Text;
            public int KeyCode;
            public uint Modifiers;
            public HotKeyHandler Handler;
        }

        private const int KeyPress = 2;
        /// <summary>
        /// X modifier masks. LockMask and Mod2Mask are used only to grab a combination again with
        /// the lock states, never for matching.
        /// </summary>
        private const uint ShiftMask = 1, LockMask = 2, ControlMask = 4, Mod1Mask = 8, Mod2Mask = 0x10, Mod4Mask = 0x40;
        private const int GrabModeAsync = 1;

        private static readonly ILog log = LogManager.GetLogger(typeof(GlobalHotkeys));
        private static readonly object sync = new object();
        /// <summary>
        /// Zero while nothing is registered; OnXError also uses it to recognise errors from this
        /// connection.
        /// </summary>
        private static IntPtr display = IntPtr.Zero;
        /// <summary>
        /// Exists only while at least one combination is grabbed.
        /// </summary>
        private static System.Windows.Forms.Timer poller = null;
        /// <summary>
        /// Only combinations grabbed successfully; invalid or refused ones are not listed.
        /// </summary>
        private static List<Grab> grabs = new List<Grab>();
        // A hotkey pressed whose action waits for its modifier keys to be released.
        private static Grab pending = null;

        // Error handling is process-wide in Xlib: while grabbing, our handler takes the errors of
        // our own connection and hands every other one to the handler it replaced.
        private static XErrorHandler errorHandler = OnXError;
        /// <summary>
        /// The handler installed before ours, restored after the grabs. errorHandler is a static
        /// field so the delegate stays alive while Xlib holds a pointer to it.
        /// </summary>
        private static IntPtr previousHandler = IntPtr.Zero;
        /// <summary>
        /// Set by OnXError from within XSync on the same thread, read right after, and reset before
        /// each combination.
        /// </summary>
        private static volatile bool grabFailed = false;

        /// <summary>
        /// Grabs the configured combinations (after releasing earlier ones). Returns false when a
        /// combination is invalid, used twice or refused by the X server; the others still work.
        /// With hotkeys disabled nothing is grabbed and the result is true.
        /// </summary>
        public static bool Register(Form owner)
        {
            lock (sync)
            {
                // Monitor locks are reentrant, so calling Unregister inside the lock is allowed;
                // it drops the earlier grabs and the old connection first.
                Unregister();
                if (!AppConfig.HotkeyEnabled)
                {
                    // Hotkeys switched off count as success, with nothing grabbed.
                    return true;
                }

                bool ok = true;
                try
                {
                    display = XOpenDisplay(IntPtr.Zero);
                    if (display == IntPtr.Zero)
                    {
                        log.Error("Hotkeys: cannot open the X display");
                        return false;
                    }
                    IntPtr root = XDefaultRootWindow(display);

                    // Our handler is in place only around the grabs; the finally restores the
                    // previous one even when a grab throws.
                    previousHandler = XSetErrorHandler(errorHandler);
                    try
                    {
                        foreach (var action in GetActions(owner))
                        {
                            // A failed combination does not stop the others; it only makes the
                            // result false.
                            if (!GrabCombination(root, action.Key, action.Value))
                            {
                                ok = false;
                            }
                        }
                    }
                    finally
                    {
                        XSetErrorHandler(previousHandler);
                    }

                    // No timer is started when nothing was grabbed; the connection still stays
                    // open until Unregister.
                    if (grabs.Count > 0)
                    {
                        // Polled on the UI thread: Xlib is not set up for calls from two threads.
                        IntPtr d = display;
                        // Tick captures d, the connection this timer was made for, rather than
                        // reading the field.
                        poller = new System.Windows.Forms.Timer { Interval = 20 };
                        poller.Tick += (sender, e) => Poll(d);
                        poller.Start();
                    }
                }
                catch (Exception ex)
                {
                    // No libX11 (not an X11 desktop): hotkeys cannot work.
                    log.Error("Hotkeys: registration failed", ex);
                    return false;
                }
                return ok;
            }
        }

        /// <summary>
        /// Stops listening and releases every grab (closing the connection releases them).
        /// </summary>
        public static void Unregister()
        {
            lock (sync)
            {
                // The timer goes first, so no tick can use the connection after it is closed.
                if (poller != null)
                {
                    poller.Dispose();
                    poller = null;
                }
                if (display != IntPtr.Zero)
                {
                    XCloseDisplay(display);
                    display = IntPtr.Zero;
                }
                grabs.Clear();
                // Clearing pending ensures no deferred action from the old grabs runs.
                pending = null;
            }
        }

        /// <summary>
        /// The actions and their configured combinations, in the order of the settings page.
        /// </summary>
        private static List<KeyValuePair<string, HotKeyHandler>> GetActions(Form owner)
        {
            // Unset hotkeys have empty text; GrabCombination skips them and counts them as
            // success.
            return new List<KeyValuePair<string, HotKeyHandler>>
            {
                new KeyValuePair<string, HotKeyHandler>(AppConfig.HotkeyStartStop, RecorderMainForm.StartOrStopRecord),
                new KeyValuePair<string, HotKeyHandler>(AppConfig.HotkeyPauseResume, () =>
                {
                    // Pause and resume toggle on the recorder's status; in any other status the
                    // key does nothing.
                    if (Rec.Status == enumRecStatus.Recording)
                    {
                        RecordProcessor.PauseRecording();
                    }
                    else if (Rec.Status == enumRecStatus.Paused)
                    {
                        RecordProcessor.ResumeRecording();
                    }
                }),
                new KeyValuePair<string, HotKeyHandler>(AppConfig.HotkeyShowHide, () =>
                {
                    // When HideForm returns false, the form is shown instead.
                    if (!RecorderMainForm.HideForm())
                    {
                        RecorderMainForm.ShowForm();
                    }
                }),
                new KeyValuePair<string, HotKeyHandler>(AppConfig.HotkeyScreenshot, () => CaptureProcessor.ScreenCapture(owner, null)),
                new KeyValuePair<string, HotKeyHandler>(AppConfig.HotkeyRecordRegion,
                    () => RecorderMainForm.DoRecord(RecorderMainForm.QuickRecordType.AllInOne)),
                new KeyValuePair<string, HotKeyHandler>(AppConfig.HotkeyRecordFullscreen,
                    () => RecorderMainForm.DoRecord(RecorderMainForm.QuickRecordType.Fullscreen)),
            };
        }

        /// <summary>
        /// Parses KeysConverter text ("Ctrl+F7"). False for text that does not parse, has no main
        /// key or only a modifier key.
        /// </summary>
        public static bool TryParse(string text, out Keys keys)
        {
            keys = Keys.None;
            try
            {
                // Parsing is culture-independent, and any exception, such as one for an unknown
                // key name, makes the text invalid.
                keys = (Keys)new KeysConverter().ConvertFromInvariantString(text);
            }
            catch (Exception)
            {
                return false;
            }
            // Masking with Keys.KeyCode removes the modifiers: "Ctrl+F7" leaves F7, while "Ctrl"
            // alone leaves ControlKey and is refused. Keys.Menu is the Alt key.
            Keys code = keys & Keys.KeyCode;
            return code != Keys.None && code != Keys.ShiftKey && code != Keys.ControlKey && code != Keys.Menu
                && code != Keys.LWin && code != Keys.RWin;
        }

        private static bool GrabCombination(IntPtr root, string text, HotKeyHandler handler)
        {
            if (string.IsNullOrEmpty(text))
            {
                // An empty setting is not a failure.
                return true;
            }
            Keys keys;
            int keysym;
            // F7 maps to keysym 0xFFBE + 6 = 0xFFC4; keys that ToKeysym does not know give 0 and
            // are refused.
            if (!TryParse(text, out keys) || (keysym = ToKeysym(keys & Keys.KeyCode)) == 0)
            {
                log.WarnFormat("Hotkeys: invalid combination '{0}'", text);
                return false;
            }
            int keycode = XKeysymToKeycode(display, (IntPtr)keysym);
            // 0 when the current keyboard mapping has no key for the keysym.
            if (keycode == 0)
            {
                log.WarnFormat("Hotkeys: no key for '{0}' on this keyboard", text);
                return false;
            }
            // Only Shift, Control and Alt are carried over; for "Ctrl+F7" the mask is 4.
            uint mods = 0;
            if ((keys & Keys.Shift) != 0) mods |= ShiftMask;
            if ((keys & Keys.Control) != 0) mods |= ControlMask;
            if ((keys & Keys.Alt) != 0) mods |= Mod1Mask;

            // Two settings with the same keycode and mask are refused; the one later in GetActions
            // loses.
            foreach (var g in grabs)
            {
                if (g.KeyCode == keycode && g.Modifiers == mods)
                {
                    log.WarnFormat("Hotkeys: '{0}' is used twice", text);
                    return false;
                }
            }

            // Caps Lock and Num Lock must not stop the combination, so it is grabbed with them too.
            grabFailed = false;
            // For "Ctrl+F7" the masks 4, 6, 0x14 and 0x16 are grabbed.
            foreach (uint extra in new uint[] { 0, LockMask, Mod2Mask, LockMask | Mod2Mask })
            {
                XGrabKey(display, keycode, mods | extra, root, false, GrabModeAsync, GrabModeAsync);
            }
            // X errors arrive asynchronously; XSync waits until the server has handled the grabs,
            // and OnXError sets grabFailed during it.
            XSync(display, false);
            if (grabFailed)
            {
                // Another program holds it. Release what was taken so no partial grab remains.
                foreach (uint extra in new uint[] { 0, LockMask, Mod2Mask, LockMask | Mod2Mask })
                {
                    XUngrabKey(display, keycode, mods | extra, root);
                }
                XSync(display, false);
                log.WarnFormat("Hotkeys: '{0}' is taken by another program", text);
                return false;
            }
            // Only fully grabbed combinations are listed, so Poll matches nothing else.
            grabs.Add(new Grab { Text = text, KeyCode = keycode, Modifiers = mods, Handler = handler });
            return true;
        }

        private static void Poll(IntPtr d)
        {
            // One buffer serves every event of this tick; 256 bytes holds an XEvent, which Xlib
            // pads to 24 longs.
            IntPtr ev = Marshal.AllocHGlobal(256);
            try
            {
                // Handles every event already queued on this connection, without blocking the UI
                // thread.
                while (XPending(d) > 0)
                {
                    XNextEvent(d, ev);
                    // The first int of every XEvent is its type; events other than KeyPress are
                    // dropped.
                    if (Marshal.ReadInt32(ev) != KeyPress) continue;
                    var key = (XKeyEvent)Marshal.PtrToStructure(ev, typeof(XKeyEvent));
                    // The Caps Lock and Num Lock bits are masked off, so a press matches whatever
                    // lock state it was grabbed under.
                    uint mods = key.state & (ShiftMask | ControlMask | Mod1Mask);
                    foreach (var g in grabs.ToArray())
                    {
                        if (g.KeyCode == (int)key.keycode && g.Modifiers == mods)
                        {
                            log.InfoFormat("Hotkeys: '{0}' pressed", g.Text);
                            // The press grabbed the keyboard: let it go, so the key releases reach
                            // the focused window, and act once the modifiers are up (below), or the
                            // program's windows would take the next keys as still modified.
                            XUngrabKeyboard(d, IntPtr.Zero);
                            // Only the last match of a tick is kept, and it replaces any earlier
                            // pending action that has not run yet.
                            pending = g;
                        }
                    }
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ev);
            }

            IntPtr window;
            int x, y;
            uint state;
            // XQueryPointer reports the current modifier state, and the action waits, across
            // ticks, until none of the hotkey's modifiers is held. A hotkey without modifiers has
            // mask 0 and runs on the same tick.
            if (pending != null && XQueryPointer(d, XDefaultRootWindow(d), out window, out window, out x, out y, out x, out y, out state)
                && (state & pending.Modifiers) == 0)
            {
                var g = pending;
                // Cleared before the call, so the action runs once even if it throws.
                pending = null;
                try
                {
                    g.Handler();
                }
                catch (Exception ex)
                {
                    // Exceptions from the action are logged, so later ticks keep working.
                    log.Error("Hotkeys: action failed", ex);
                }
            }
        }

        private static int OnXError(IntPtr d, IntPtr errorEvent)
        {
            if (d == display)
            {
                // Errors on our connection only mark the grab as failed and go no further.
                grabFailed = true;
                return 0;
            }
            // Errors of other connections are passed to the handler installed before ours.
            if (previousHandler != IntPtr.Zero)
            {
                var previous = (XErrorHandler)Marshal.GetDelegateForFunctionPointer(previousHandler, typeof(XErrorHandler));
                return previous(d, errorEvent);
            }
            return 0;
        }

        /// <summary>
        /// X keysym of a key (0 for keys that have no hotkey use).
        /// </summary>
        private static int ToKeysym(Keys code)
        {
            // Letters map to lowercase keysyms and digits to their character codes: Keys.C gives
            // 0x61 + 2 = 0x63. F keys and keypad digits are consecutive runs starting at F1 and
            // NumPad0.
            if (code >= Keys.A && code <= Keys.Z) return 0x61 + (code - Keys.A);
            if (code >= Keys.D0 && code <= Keys.D9) return 0x30 + (code - Keys.D0);
            if (code >= Keys.F1 && code <= Keys.F24) return 0xFFBE + (code - Keys.F1);
            if (code >= Keys.NumPad0 && code <= Keys.NumPad9) return 0xFFB0 + (code - Keys.NumPad0);
            switch (code)
            {
                case Keys.Space: return 0x20;
                case Keys.Enter: return 0xFF0D;
                case Keys.Tab: return 0xFF09;
                case Keys.Escape: return 0xFF1B;
                case Keys.Back: return 0xFF08;
                case Keys.Pause: return 0xFF13;
                case Keys.PrintScreen: return 0xFF61;
                case Keys.Insert: return 0xFF63;
                case Keys.Delete: return 0xFFFF;
                case Keys.Home: return 0xFF50;
                case Keys.Left: return 0xFF51;
                case Keys.Up: return 0xFF52;
                case Keys.Right: return 0xFF53;
                case Keys.Down: return 0xFF54;
                case Keys.PageUp: return 0xFF55;
                case Keys.PageDown: return 0xFF56;
                case Keys.End: return 0xFF57;
                case Keys.Multiply: return 0xFFAA;
                case Keys.Add: return 0xFFAB;
                case Keys.Subtract: return 0xFFAD;
                case Keys.Decimal: return 0xFFAE;
                case Keys.Divide: return 0xFFAF;
                case Keys.OemMinus: return 0x2D;
                case Keys.Oemplus: return 0x3D;
                case Keys.Oemcomma: return 0x2C;
                case Keys.OemPeriod: return 0x2E;
                case Keys.OemQuestion: return 0x2F;
                case Keys.OemSemicolon: return 0x3B;
                case Keys.OemQuotes: return 0x27;
                case Keys.OemOpenBrackets: return 0x5B;
                case Keys.OemCloseBrackets: return 0x5D;
                case Keys.OemPipe: return 0x5C;
                case Keys.Oemtilde: return 0x60;
            }
            return 0;
        }

        /// <summary>
        /// Follows the Xlib XKeyEvent layout field by field; IntPtr stands for the C long and
        /// pointer fields, so the offsets match on both 32-bit and 64-bit.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct XKeyEvent
        {
            public int type;
            public IntPtr serial;
            public int send_event;
            public IntPtr display;
            public IntPtr window;
            public IntPtr root;
            public IntPtr subwindow;
            public IntPtr time;
            public int x, y, x_root, y_root;
            public uint state;
            public uint keycode;
            public int same_screen;
        }

        /// <summary>
        /// Xlib calls the handler with the C calling convention.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int XErrorHandler(IntPtr display, IntPtr errorEvent);

        [DllImport("libX11")]
        private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")]
        private static extern int XCloseDisplay(IntPtr display);
        [DllImport("libX11")]
        private static extern IntPtr XDefaultRootWindow(IntPtr display);
        /// <summary>
        /// Returns 0 when there is no keycode for the keysym.
        /// </summary>
        [DllImport("libX11")]
        private static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);
        [DllImport("libX11")]
        private static extern int XGrabKey(IntPtr display, int keycode, uint modifiers, IntPtr grabWindow,
            bool ownerEvents, int pointerMode, int keyboardMode);
        [DllImport("libX11")]
        private static extern int XUngrabKey(IntPtr display, int keycode, uint modifiers, IntPtr grabWindow);
        [DllImport("libX11")]
        private static extern int XSync(IntPtr display, bool discard);
        [DllImport("libX11")]
        private static extern int XPending(IntPtr display);
        [DllImport("libX11")]
        private static extern int XNextEvent(IntPtr display, IntPtr ev);
        [DllImport("libX11")]
        private static extern int XUngrabKeyboard(IntPtr display, IntPtr time);
        [DllImport("libX11")]
        private static extern bool XQueryPointer(IntPtr display, IntPtr window, out IntPtr root, out IntPtr child,
            out int rootX, out int rootY, out int winX, out int winY, out uint mask);
        [DllImport("libX11")]
        private static extern IntPtr XSetErrorHandler(XErrorHandler handler);
        /// <summary>
        /// A second import of the same function, used to restore the handler from the raw pointer
        /// that XSetErrorHandler returned.
        /// </summary>
        [DllImport("libX11", EntryPoint = "XSetErrorHandler")]
        private static extern IntPtr XSetErrorHandler(IntPtr handler);
    }
}

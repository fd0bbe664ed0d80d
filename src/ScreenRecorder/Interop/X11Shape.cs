using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using log4net;

namespace Zenvitor.ScreenRecorder.Interop
{
    /// <summary>
    /// Window holes under Mono on X11. Mono ignores Form.TransparencyKey, so a full-screen overlay
    /// keyed to a colour stays opaque, is recorded by the grabber and swallows every click. The X
    /// Shape extension (libXext) cuts the window itself: outside the given rectangles the screen
    /// below shows live and takes the clicks. Bounding and input shapes are both set, on every X
    /// window from the form's client window up to the child of the root window (Mono's frame
    /// window, or a window manager's frame). It also gives a window the X keyboard focus, which
    /// Mono never sets. On Windows this does nothing.
    /// Call it on the UI thread: it uses Mono's own X display connection.
    /// </summary>
    static class X11Shape
    {
        private const int ShapeSet = 0;
        private const int ShapeBounding = 0;
        private const int ShapeInput = 2;
        private const int ShapeUnion = 1;
        private const int Unsorted = 0;

        [StructLayout(LayoutKind.Sequential)]
        private struct XRectangle
        {
            public short x, y;
            public ushort width, height;
        }

        [DllImport("libX11.so.6")]
        private static extern int XQueryTree(IntPtr display, IntPtr w, out IntPtr root, out IntPtr parent, out IntPtr children, out uint count);

        [DllImport("libX11.so.6")]
        private static extern int XFree(IntPtr data);

        [DllImport("libX11.so.6")]
        private static extern bool XTranslateCoordinates(IntPtr display, IntPtr src, IntPtr dest, int x, int y, out int destX, out int destY, out IntPtr child);

        [DllImport("libX11.so.6")]
        private static extern int XFlush(IntPtr display);

        [DllImport("libXext.so.6")]
        private static extern void XShapeCombineRectangles(IntPtr display, IntPtr w, int kind, int xOff, int yOff, XRectangle[] rects, int count, int op, int ordering);

        [DllImport("libX11.so.6")]
        private static extern IntPtr XCreateBitmapFromData(IntPtr display, IntPtr drawable, byte[] data, uint width, uint height);

        [DllImport("libX11.so.6")]
        private static extern int XFreePixmap(IntPtr display, IntPtr pixmap);

        [DllImport("libX11.so.6")]
        private static extern int XSetInputFocus(IntPtr display, IntPtr w, int revertTo, IntPtr time);

        [DllImport("libXext.so.6")]
        private static extern void XShapeCombineMask(IntPtr display, IntPtr w, int kind, int xOff, int yOff, IntPtr pixmap, int op);

        private static readonly ILog log = LogManager.GetLogger(typeof(X11Shape));
        private static readonly Dictionary<IntPtr, Rectangle[]> applied = new Dictionary<IntPtr, Rectangle[]>();
        private static IntPtr display = IntPtr.Zero;
        private static object xlibLock;
        private static bool failed;

        /// <summary>
        /// True where window holes are made through X (Mono on X11).
        /// </summary>
        public static bool IsSupported
        {
            get { return !failed && Type.GetType("Mono.Runtime") != null && Environment.OSVersion.Platform == PlatformID.Unix && GetDisplay() != IntPtr.Zero; }
        }

        /// <summary>
        /// Keeps only the given rectangles (client coordinates of the form) visible and clickable.
        /// An empty list makes the whole form see-through and click-through. Setting the same shape
        /// again does nothing.
        /// </summary>
        public static void SetShape(Form form, IEnumerable<Rectangle> clientRects)
        {
            if (form == null || form.IsDisposed || !IsSupported)
            {
                return;
            }

            var rects = clientRects.Where(r => r.Width > 0 && r.Height > 0).ToArray();
            IntPtr client = form.Handle;
            Rectangle[] last;
            if (applied.TryGetValue(client, out last) && last.SequenceEqual(rects))
            {
                return;
            }

            try
            {
                lock (xlibLock)
                {
                    foreach (var w in WindowChain(client))
                    {
                        int dx, dy;
                        IntPtr child;
                        XTranslateCoordinates(display, client, w, 0, 0, out dx, out dy, out child);
                        var xrects = ToXRectangles(rects, dx, dy);
                        XShapeCombineRectangles(display, w, ShapeBounding, 0, 0, xrects, xrects.Length, ShapeSet, Unsorted);
                        XShapeCombineRectangles(display, w, ShapeInput, 0, 0, xrects, xrects.Length, ShapeSet, Unsorted);
                    }
                    XFlush(display);
                }
                applied[client] = rects;
                if (!form.IsDisposed)
                {
                    form.HandleDestroyed -= OnHandleDestroyed;
                    form.HandleDestroyed += OnHandleDestroyed;
                }
            }
            catch (Exception ex)
            {
                // libXext missing: the form stays a plain window.
                failed = true;
                log.Error("X shape failed; the window keeps its full shape.", ex);
            }
        }

        /// <summary>
        /// Keeps visible exactly the pixels set in a 1-bit mask (XBM layout: rows padded to whole
        /// bytes, lowest bit first) placed at maskLocation, plus the extra rectangles (client
        /// coordinates of the form). Only the extra rectangles take the mouse.
        /// </summary>
        public static void SetShapeMask(Form form, byte[] mask, Size maskSize, Point maskLocation, IEnumerable<Rectangle> extraRects)
        {
            if (form == null || form.IsDisposed || !IsSupported)
            {
                return;
            }

            var extras = (extraRects ?? new Rectangle[0]).Where(r => r.Width > 0 && r.Height > 0).ToArray();
            IntPtr client = form.Handle;
            applied.Remove(client);
            try
            {
                lock (xlibLock)
                {
                    IntPtr pixmap = IntPtr.Zero;
                    if (mask != null && maskSize.Width > 0 && maskSize.Height > 0)
                    {
                        pixmap = XCreateBitmapFromData(display, client, mask, (uint)maskSize.Width, (uint)maskSize.Height);
                    }
                    foreach (var w in WindowChain(client))
                    {
                        int dx, dy;
                        IntPtr child;
                        XTranslateCoordinates(display, client, w, 0, 0, out dx, out dy, out child);
                        var xrects = ToXRectangles(extras, dx, dy);
                        if (pixmap != IntPtr.Zero)
                        {
                            XShapeCombineMask(display, w, ShapeBounding, maskLocation.X + dx, maskLocation.Y + dy, pixmap, ShapeSet);
                            XShapeCombineRectangles(display, w, ShapeBounding, 0, 0, xrects, xrects.Length, ShapeUnion, Unsorted);
                        }
                        else
                        {
                            XShapeCombineRectangles(display, w, ShapeBounding, 0, 0, xrects, xrects.Length, ShapeSet, Unsorted);
                        }
                        XShapeCombineRectangles(display, w, ShapeInput, 0, 0, xrects, xrects.Length, ShapeSet, Unsorted);
                    }
                    if (pixmap != IntPtr.Zero)
                    {
                        XFreePixmap(display, pixmap);
                    }
                    XFlush(display);
                }
            }
            catch (Exception ex)
            {
                failed = true;
                log.Error("X shape failed; the window keeps its full shape.", ex);
            }
        }

        /// <summary>
        /// Gives the form back its whole rectangle.
        /// </summary>
        public static void ResetShape(Form form)
        {
            if (form == null || form.IsDisposed || !form.IsHandleCreated || !IsSupported)
            {
                return;
            }
            IntPtr client = form.Handle;
            lock (xlibLock)
            {
                foreach (var w in WindowChain(client))
                {
                    XShapeCombineMask(display, w, ShapeBounding, 0, 0, IntPtr.Zero, ShapeSet);
                    XShapeCombineMask(display, w, ShapeInput, 0, 0, IntPtr.Zero, ShapeSet);
                }
                XFlush(display);
            }
            applied.Remove(client);
        }

        /// <summary>
        /// Gives the shown form the keyboard focus, wherever the pointer is or another program left
        /// the focus; when the form goes, the focus follows the pointer again.
        /// </summary>
        public static void TakeFocus(Form form)
        {
            if (form == null || form.IsDisposed || !IsSupported)
            {
                return;
            }
            lock (xlibLock)
            {
                XSetInputFocus(display, form.Handle, 1 /* RevertToPointerRoot */, IntPtr.Zero);
                XFlush(display);
            }
        }

        private static void OnHandleDestroyed(object sender, EventArgs e)
        {
            var form = (Form)sender;
            applied.Remove(form.Handle);
        }

        /// <summary>Client rectangles as X rectangles of a window that is offset by dx, dy.</summary>
        private static XRectangle[] ToXRectangles(IEnumerable<Rectangle> rects, int dx, int dy)
        {
            return rects.Select(r => new XRectangle
            {
                x = (short)(r.X + dx),
                y = (short)(r.Y + dy),
                width = (ushort)r.Width,
                height = (ushort)r.Height
            }).ToArray();
        }

        /// <summary>
        /// The window and its ancestors, up to (not including) the root window.
        /// </summary>
        private static List<IntPtr> WindowChain(IntPtr w)
        {
            var chain = new List<IntPtr>();
            while (w != IntPtr.Zero)
            {
                IntPtr root, parent, children;
                uint count;
                if (XQueryTree(display, w, out root, out parent, out children, out count) == 0)
                {
                    break;
                }
                if (children != IntPtr.Zero)
                {
                    XFree(children);
                }
                chain.Add(w);
                if (parent == root)
                {
                    break;
                }
                w = parent;
            }
            return chain;
        }

        /// <summary>
        /// Mono's X display connection (XplatUIX11.DisplayHandle), so that the windows it has just
        /// created are known to the same connection.
        /// </summary>
        private static IntPtr GetDisplay()
        {
            if (display != IntPtr.Zero)
            {
                return display;
            }
            var type = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            if (type == null)
            {
                return IntPtr.Zero;
            }
            var flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static;
            var handleField = type.GetField("DisplayHandle", flags);
            var lockField = type.GetField("XlibLock", flags);
            if (handleField == null)
            {
                return IntPtr.Zero;
            }
            xlibLock = (lockField != null ? lockField.GetValue(null) : null) ?? new object();
            display = (IntPtr)handleField.GetValue(null);
            return display;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Runtime.InteropServices;

namespace BelneTo.Win32
{
    /// <summary>
    /// The GDI calls the drawing code makes on device contexts, done in managed code so that they
    /// work where gdi32 does not exist. A device context from Graphics.GetHdc keeps its selected
    /// pen, brush, font, text colour, current position, world transform and clip region here, and
    /// each drawing call draws through a Graphics made from the handle with Graphics.FromHdc.
    /// Pens, brushes, fonts and regions are handles to managed objects. The handle tables are
    /// shared by all threads, as GDI's are: objects' finalizers delete their fonts.
    /// </summary>
    public class GDI
    {
        public static class PenStyle
        {
            public const int PS_SOLID = 0;
            public const int PS_DOT = 2;
        }

        public static class TernaryRasterOperations
        {
            public const int SRCCOPY = 0x00CC0020;
        }

        public enum GetStockObjectEnum
        {
            NULL_BRUSH = 5
        }

        public enum DrawTextAlignFlags
        {
            DT_RIGHT = 0x2,
            DT_NOCLIP = 0x100,
            DT_NOPREFIX = 0x800
        }

        public enum PolyFillMode
        {
            ALTERNATE = 1,
            WINDING = 2
        }

        public enum FontCharSet
        {
            DEFAULT_CHARSET = 1
        }

        private class DC
        {
            public IntPtr hPen, hBrush, hFont, hBitmap;
            public int textColor;
            public Point pos;
            public Matrix transform;
            public Region clip;
            public bool memory;
            public GraphicsState printer;
        }

        private class NullBrush
        {
        }

        private static readonly Dictionary<IntPtr, DC> dcs = new Dictionary<IntPtr, DC>();
        private static readonly Dictionary<IntPtr, object> objects = new Dictionary<IntPtr, object>();
        private static long nextHandle = 0x10000;
        private static readonly IntPtr hNullBrush = AddObject(new NullBrush());

        protected GDI()
        {
        }

        /// <summary>
        /// Gives a managed pen, brush, font, region or bitmap a handle.
        /// </summary>
        internal static IntPtr AddObject(object obj)
        {
            IntPtr h = new IntPtr(System.Threading.Interlocked.Increment(ref nextHandle));
            lock (objects)
                objects[h] = obj;
            return h;
        }

        internal static object GetObject(IntPtr h)
        {
            object obj;
            lock (objects)
                objects.TryGetValue(h, out obj);
            return obj;
        }

        private static DC GetDC(IntPtr hdc)
        {
            DC dc;
            lock (dcs)
                if (!dcs.TryGetValue(hdc, out dc))
                {
                    dc = new DC();
                    dcs[hdc] = dc;
                }
            return dc;
        }

        /// <summary>
        /// A colour given as 0x00BBGGRR.
        /// </summary>
        internal static Color ToColor(int colorref)
        {
            return Color.FromArgb(colorref & 0xFF, (colorref >> 8) & 0xFF, (colorref >> 16) & 0xFF);
        }

        internal static Font GetFont(IntPtr hdc)
        {
            return GetObject(GetDC(hdc).hFont) as Font;
        }

        internal static Color GetTextColor(IntPtr hdc)
        {
            return ToColor(GetDC(hdc).textColor);
        }

        [DllImport("gdiplus.dll")]
        private static extern int GdipReleaseDC(IntPtr graphics, IntPtr hdc);

        [DllImport("gdiplus.dll")]
        private static extern int GdipGetDC(IntPtr graphics, out IntPtr hdc);

        [DllImport("gdiplus.dll")]
        private static extern int GdipSetVisibleClip_linux(IntPtr graphics, ref Rectangle bounds);

        /// <summary>
        /// A Graphics on the device context with its world transform and clip region, or null for
        /// a memory context. The caller ends it with ReleaseGraphics. Mono's GetHdc hands out the
        /// Graphics itself, and FromHdc gives a printer's Graphics back as it is, locked by GetHdc
        /// and inside the caller's container: it is unlocked until ReleaseGraphics and set to
        /// device pixels, in points (Mono places printed text rightly only in points) and through
        /// the inverse of the container's transform, which shows in the page's bounds brought back
        /// to the world.
        /// </summary>
        internal static Graphics GetGraphics(IntPtr hdc)
        {
            DC dc = GetDC(hdc);
            if (dc.memory)
                return null;
            Graphics g = Graphics.FromHdc(hdc);
            if ((IntPtr)typeof(Graphics).GetField("nativeObject", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(g) == hdc)
            {
                GdipReleaseDC(hdc, hdc);
                dc.printer = g.Save();
                g.ResetClip();
                g.PageUnit = GraphicsUnit.Point;
                Rectangle bounds = new Rectangle(0, 0, 1 << 20, 1 << 20);
                GdipSetVisibleClip_linux(hdc, ref bounds);
                g.ResetTransform();
                RectangleF back = g.VisibleClipBounds;
                Matrix device = new Matrix(72 / g.DpiX, 0, 0, 72 / g.DpiY, 0, 0);
                device.Multiply(new Matrix(back.Width / bounds.Width, 0, 0, back.Height / bounds.Height, back.X, back.Y), MatrixOrder.Append);
                g.Transform = device;
            }
            if (dc.clip != null)
                g.Clip = dc.clip;
            if (dc.transform != null)
            {
                Matrix m = dc.transform.Clone();
                m.Multiply(g.Transform, MatrixOrder.Append);
                g.Transform = m;
            }
            return g;
        }

        internal static bool IsPrinter(IntPtr hdc)
        {
            return GetDC(hdc).printer != null;
        }

        /// <summary>
        /// Disposes a Graphics from GetGraphics, or gives a printer's Graphics its state back and
        /// locks it again for the caller's ReleaseHdc.
        /// </summary>
        internal static void ReleaseGraphics(IntPtr hdc, Graphics g)
        {
            DC dc = GetDC(hdc);
            if (dc.printer == null)
            {
                g.Dispose();
                return;
            }
            g.Restore(dc.printer);
            dc.printer = null;
            GC.SuppressFinalize(g);
            IntPtr locked;
            GdipGetDC(hdc, out locked);
        }

        internal static System.Drawing.Brush GetBrush(IntPtr hBrush)
        {
            object obj = GetObject(hBrush);
            return obj is Color ? new SolidBrush((Color)obj) : null;
        }

        public static IntPtr CreatePen(int style, int width, int color)
        {
            Pen pen = new Pen(ToColor(color), width);
            if (style == PenStyle.PS_DOT)
                pen.DashStyle = DashStyle.Dot;
            return AddObject(pen);
        }

        public static IntPtr CreateSolidBrush(int color)
        {
            return AddObject(ToColor(color));
        }

        public static IntPtr GetStockObject(int index)
        {
            return index == (int)GetStockObjectEnum.NULL_BRUSH ? hNullBrush : IntPtr.Zero;
        }

        public static IntPtr CreateRectRgn(int left, int top, int right, int bottom)
        {
            return AddObject(new Region(Rectangle.FromLTRB(left, top, right, bottom)));
        }

        public static unsafe IntPtr CreatePolygonRgn(ref POINT points, int count, int fillMode)
        {
            PointF[] pts = new PointF[count];
            fixed (POINT* p = &points)
            {
                for (int i = 0; i < count; i++)
                    pts[i] = new PointF(p[i].x, p[i].y);
            }
            GraphicsPath path = new GraphicsPath(fillMode == (int)PolyFillMode.WINDING ? FillMode.Winding : FillMode.Alternate);
            path.AddPolygon(pts);
            return AddObject(new Region(path));
        }

        /// <summary>
        /// RGN_AND, RGN_OR, RGN_XOR, RGN_DIFF and RGN_COPY, as 1 to 5. Returns 0 on an unknown
        /// handle, else 2 (a simple region).
        /// </summary>
        public static int CombineRgn(IntPtr dest, IntPtr src1, IntPtr src2, int mode)
        {
            Region rDest = GetObject(dest) as Region, r1 = GetObject(src1) as Region, r2 = GetObject(src2) as Region;
            if (rDest == null || r1 == null || (r2 == null && mode != 5))
                return 0;
            Region result = r1.Clone();
            switch (mode)
            {
                case 1: result.Intersect(r2); break;
                case 2: result.Union(r2); break;
                case 3: result.Xor(r2); break;
                case 4: result.Exclude(r2); break;
            }
            lock (objects)
                objects[dest] = result;
            rDest.Dispose();
            return 2;
        }

        /// <summary>
        /// The region is in device units and is copied, so the handle can be deleted afterwards.
        /// A zero handle removes the clip.
        /// </summary>
        public static int SelectClipRgn(IntPtr hdc, IntPtr hrgn)
        {
            DC dc = GetDC(hdc);
            Region r = GetObject(hrgn) as Region;
            dc.clip = r == null ? null : r.Clone();
            return 2;
        }

        /// <summary>
        /// Selects a pen, brush, font or bitmap and returns the one of the same kind it replaces.
        /// </summary>
        public static IntPtr SelectObject(IntPtr hdc, IntPtr hObject)
        {
            DC dc = GetDC(hdc);
            object obj = GetObject(hObject);
            IntPtr old = IntPtr.Zero;
            if (obj is Pen)
            {
                old = dc.hPen;
                dc.hPen = hObject;
            }
            else if (obj is Color || obj is NullBrush)
            {
                old = dc.hBrush;
                dc.hBrush = hObject;
            }
            else if (obj is Font)
            {
                old = dc.hFont;
                dc.hFont = hObject;
            }
            else if (obj is Bitmap)
            {
                old = dc.hBitmap;
                dc.hBitmap = hObject;
            }
            return old;
        }

        public static bool DeleteObject(IntPtr hObject)
        {
            object obj = GetObject(hObject);
            if (obj == null || hObject == hNullBrush)
                return false;
            lock (objects)
                objects.Remove(hObject);
            if (obj is IDisposable)
                ((IDisposable)obj).Dispose();
            return true;
        }

        public static int SetBkMode(IntPtr hdc, int mode)
        {
            return 1;
        }

        public static int SetTextColor(IntPtr hdc, int color)
        {
            DC dc = GetDC(hdc);
            int old = dc.textColor;
            dc.textColor = color;
            return old;
        }

        /// <summary>
        /// Leaving the advanced mode resets the world transform, as GDI requires it to be the
        /// identity there.
        /// </summary>
        public static int SetGraphicsMode(IntPtr hdc, int mode)
        {
            if (mode == 1)
                GetDC(hdc).transform = null;
            return 1;
        }

        public static bool SetWorldTransform(IntPtr hdc, ref XFORM xform)
        {
            GetDC(hdc).transform = new Matrix(xform.eM11, xform.eM12, xform.eM21, xform.eM22, xform.eDx, xform.eDy);
            return true;
        }

        public static bool MoveToEx(IntPtr hdc, int x, int y, ref POINT oldPoint)
        {
            DC dc = GetDC(hdc);
            oldPoint = new POINT(dc.pos.X, dc.pos.Y);
            dc.pos = new Point(x, y);
            return true;
        }

        public static bool LineTo(IntPtr hdc, int x, int y)
        {
            DC dc = GetDC(hdc);
            Pen pen = GetObject(dc.hPen) as Pen;
            Graphics g = pen == null ? null : GetGraphics(hdc);
            if (g != null)
            {
                g.DrawLine(pen, dc.pos, new Point(x, y));
                ReleaseGraphics(hdc, g);
            }
            dc.pos = new Point(x, y);
            return true;
        }

        public static int SetPixel(IntPtr hdc, int x, int y, int color)
        {
            Graphics g = GetGraphics(hdc);
            if (g == null)
                return -1;
            using (SolidBrush brush = new SolidBrush(ToColor(color)))
                g.FillRectangle(brush, x, y, 1, 1);
            ReleaseGraphics(hdc, g);
            return color;
        }

        public static IntPtr CreateCompatibleDC(IntPtr hdc)
        {
            IntPtr h = new IntPtr(System.Threading.Interlocked.Increment(ref nextHandle));
            DC dc = new DC();
            dc.memory = true;
            lock (dcs)
                dcs[h] = dc;
            return h;
        }

        /// <summary>
        /// No bitmap is made: the callers draw into a memory context through Graphics.FromHdc,
        /// which works only for a context of a real Graphics. A zero handle sends them to their
        /// direct drawing path, as when the bitmap cannot be created.
        /// </summary>
        public static IntPtr CreateCompatibleBitmap(IntPtr hdc, int width, int height)
        {
            return IntPtr.Zero;
        }

        public static bool DeleteDC(IntPtr hdc)
        {
            lock (dcs)
                return dcs.Remove(hdc);
        }

        /// <summary>
        /// Copies from a memory context's bitmap; other sources have nothing to copy here.
        /// </summary>
        public static bool BitBlt(IntPtr hdcDest, int x, int y, int width, int height, IntPtr hdcSrc, int xSrc, int ySrc, int rop)
        {
            Bitmap bmp = GetObject(GetDC(hdcSrc).hBitmap) as Bitmap;
            Graphics g = bmp == null ? null : GetGraphics(hdcDest);
            if (g == null)
                return false;
            g.DrawImage(bmp, new Rectangle(x, y, width, height), new Rectangle(xSrc, ySrc, width, height), GraphicsUnit.Pixel);
            ReleaseGraphics(hdcDest, g);
            return true;
        }
    }

    public enum PenStyle
    {
        PS_SOLID = 0,
        PS_DOT = 2
    }

    public enum Brush
    {
        NULL_BRUSH = 5
    }

    public enum GDIStockObjects
    {
        NULL_BRUSH = 5
    }

    public enum RegionType
    {
        RGN_AND = 1
    }
}

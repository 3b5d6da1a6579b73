/*
 * Declares drawing-object enums and a LOGFONT structure laid out sequentially for native interop.
 * Several enums carry the numbers of Win32 GDI constants, so a cast value matches the API constant
 * of the same name. Others mark an unset choice with -1.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BelneTo.MainClasses;
namespace BelneTo.Objects
{
    public enum ItiKindShape
    {
        none = 0,
        line = 1,
        rectangle = 2,
        ellipse = 3,
        roundedrectangle = 4,
        star = 5,
        diamond = 6,
        heart = 7,
        /// <summary>
        /// The value 11 is out of declaration order: the check shapes after it take 8 to 10, so
        /// sorting by value puts this member last.
        /// </summary>
        rectangle4Preview1click = 11,
        check1 = 8,
        check2 = 9,
        check3 = 10
    }

    internal enum ItiCurrencySign
    {
        /// <summary>
        /// None is -1, so Yen takes 0 and the rest follow: Dollar 1, Paund 2, Yuro 3.
        /// </summary>
        None = -1,
        Yen,
        Dollar,
        Paund,
        Yuro
    }

    /// <summary>
    /// 7 and 8 match the Win32 SetMapMode constants of the same names; MM_ANISOTROPIC takes 8
    /// implicitly.
    /// </summary>
    internal enum ItiMapMode
    {
        MM_ISOTROPIC = 7,
        MM_ANISOTROPIC
    }

    /// <summary>
    /// 1 and 2 match the Win32 SetGraphicsMode constants of the same names.
    /// </summary>
    internal enum ItiGraphicsMode
    {
        GM_COMPATIBLE = 1,
        GM_ADVANCED
    }

    /// <summary>
    /// Field order and types mirror the Win32 LOGFONT; with CharSet.Auto the face name marshals as
    /// a fixed buffer of 32 characters, so a longer name is cut to 31 plus the terminating null.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 2)]
    internal struct LOGFONT
    {
        public int lfHeight;
        public int lfWidth;
        public int lfEscapement;
        public int lfOrientation;
        public int lfWeight;
        public byte lfItalic;
        public byte lfUnderline;
        public byte lfStrikeOut;
        public byte lfCharSet;
        public byte lfOutPrecision;
        public byte lfClipPrecision;
        public byte lfQuality;
        public byte lfPitchAndFamily;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x20)]
        public string lfFaceName;
    }

    internal enum ItiRectTextMode
    {
        Text,
        Field,
        Formula,
        Date,
        FixedCell
    }



    /// <summary>
    /// The number in each name equals its value, NumPoint0 through NumPoint3 being 0 to 3;
    /// NumPointAuto is 4.
    /// </summary>
    internal enum ItiNumPoint
    {
        NumPoint0,
        NumPoint1,
        NumPoint2,
        NumPoint3,
        NumPointAuto
    }

    internal enum ItiRoundMethod
    {
        Round,
        CutDown,
        CutUp
    }

    internal enum ItiTextAlignment
    {
        none = -1,
        left,
        centre,
        right,
        justify
    }

    internal enum CONVERT_HALF2FULL
    {
        NONE,
        HALF,
        FULL,
        HANZA
    }

    /// <summary>
    /// 1 and 2 match the Win32 SetBkMode values TRANSPARENT and OPAQUE.
    /// </summary>
    internal enum ItiBackGroundMode
    {
        TRANSPARENT = 1,
        OPAQUE
    }


    internal enum CHECK_TYPE
    {
        CHECK,
        CROSS,
        CIRCLE,
        RECTANGLE,
        CIRCLE_FILL,
        RECTANGLE_FILL,
        LINE,
        CIRCLE_DOUBLE,
        TRIANGLE,
        /// <summary>
        /// No type chosen: clears every type button.
        /// </summary>
        NONE = -1
    }
}

using System.Runtime.InteropServices;

namespace BelneTo.Objects
{
    /// <summary>
    /// Pack = 2 and sequential layout fix the byte layout passed to the native call; reordering
    /// fields or changing packing changes what the native side reads.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2, CharSet = CharSet.Auto)]
    internal struct CANDIDATEFORM
    {
        public uint dwIndex;
        public uint dwStyle;
        public Win32.POINT ptCurrentPos;
        public Win32.RECT rcArea;
    }

    internal enum CHECK_TYPE
    {
        CHECK = 0,
        CROSS = 1,
        CIRCLE = 2,
        RECTANGLE = 3,
        CIRCLE_FILL = 4,
        RECTANGLE_FILL = 5,
    }

    /// <summary>
    /// Same packing rule as CANDIDATEFORM; the field order must stay as declared.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2, CharSet = CharSet.Auto)]
    internal struct COMPOSITIONFORM
    {
        public uint dwStyle;
        public Win32.POINT ptCurrentPos;
        public Win32.RECT rcArea;
    }

    internal enum CONVERT_HALF2FULL
    {
        NONE = 0,
        HALF = 1,
        FULL = 2,
    }

    internal enum EDITOR_STATE
    {
        HIDE = 0,
        CANDIDATING = 1,
        EDITING = 2,
    }

    /// <summary>
    /// Values 1 and 2 match the GDI SetBkMode constants, so they can be passed straight through.
    /// </summary>
    internal enum ItiBackGroundMode
    {
        TRANSPARENT = 1,
        OPAQUE = 2,
    }

    /// <summary>
    /// None is -1 so that 0 stays Yen.
    /// </summary>
    internal enum ItiCurrencySign
    {
        None = -1,
        Yen = 0,
        Dollar = 1,
        Paund = 2,
        Yuro = 3,
    }

    /// <summary>
    /// 1 and 2 match the GDI SetGraphicsMode constants.
    /// </summary>
    internal enum ItiGraphicsMode
    {
        GM_COMPATIBLE = 1,
        GM_ADVANCED = 2,
    }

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
        check1 = 8,
        check2 = 9,
        check3 = 10,
        rectangle4Preview1click = 11,
    }

    /// <summary>
    /// 7 and 8 match the GDI SetMapMode constants.
    /// </summary>
    internal enum ItiMapMode
    {
        MM_ISOTROPIC = 7,
        MM_ANISOTROPIC = 8,
    }

    internal enum ItiNumPoint
    {
        NumPoint0 = 0,
        NumPoint1 = 1,
        NumPoint2 = 2,
        NumPoint3 = 3,
        NumPointAuto = 4,
    }

    internal enum ItiRectTextMode
    {
        Text = 0,
        Field = 1,
        Formula = 2,
        Date = 3,
    }

    internal enum ItiRoundMethod
    {
        Round = 0,
        CutDown = 1,
        CutUp = 2,
    }

    internal enum ItiTextAlignment
    {
        none = -1,
        left = 0,
        centre = 1,
        right = 2,
        justify = 3,
    }

    /// <summary>
    /// Mirrors the Win32 LOGFONT layout; with CharSet.Auto the face name is marshalled as wide
    /// characters on Unicode systems.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2, CharSet = CharSet.Auto)]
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
        /// <summary>
        /// SizeConst 32 includes the terminator, so a face name keeps at most 31 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string lfFaceName;
    }
}

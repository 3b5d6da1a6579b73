using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread.Model;

namespace BelneTo
{
    public enum ItiAlignLocatin
    {
        First = 0,
        Last = 1,
        Most = 2,
    }

    public enum ItiEnumCreateOption
    {
        select = 0,
        createText = 1,
        createImage = 2,
        createShap = 3,
        createRectSet = 4,
        createTableLinker = 5,
        createRecogRegion = 6,
        changeOriginal = 7,
        Hold = 8,
        createHGuide = 9,
        createVGuide = 10,
        zoomIn = 11,
        zoomOut = 12,
        createLabelTable = 13,
        createChecker = 14,
        createQrcode = 15,
    }

    public enum ItiEnumResize
    {
        none = 0,
        resizeLeftTop = 1,
        resizeTop = 2,
        resizeRightTop = 3,
        resizeRight = 4,
        resizeRightBottom = 5,
        resizeBottom = 6,
        resizeLeftBottom = 7,
        resizeLeft = 8,
        resizeRotate = 9,
        resizeRound = 10,
    }

    public enum ItiEqualSize
    {
        First = 0,
        Last = 1,
    }

    /// <summary>
    /// The first four values are corners and the last four are edges.
    /// </summary>
    public enum ItiGridSnapDirection
    {
        LeftTop = 0,
        RightTop = 1,
        LeftBottom = 2,
        RightBottom = 3,
        /// <summary>
        /// NONE sits between the corner and edge values, so code must not treat values above 3 as
        /// edges.
        /// </summary>
        NONE = 4,
        Left = 5,
        Top = 6,
        Right = 7,
        Bottom = 8,
    }

    /// <summary>
    /// Reason the program was started or the document was closed.
    /// </summary>
    internal enum ItiStartUpReqire
    {
        FileOpen = 0,
        ImageFromFile = 1,
        ImageFromScanner = 2,
        ClosedByUser = 3,
    }

    internal enum ItiTableEnterAction
    {
        none = 0,
        up = 1,
        right = 2,
        down = 3,
        left = 4,
    }

    /// <summary>
    /// None is -1 so that the zero value is a real action, InsertColumns; a default-initialised
    /// field therefore means InsertColumns, not None.
    /// </summary>
    public enum ItiUnRedoAction
    {
        None = -1,
        InsertColumns = 0,
        AddColumns = 1,
        DeleteColumns = 2,
        InsertRows = 3,
        AddRows = 4,
        DeleteRows = 5,
        ChangeCells = 6,
        ChangeCellSizes = 7,
        ChangeHeaderName = 8,
    }

    /// <summary>
    /// Marked Serializable so undo entries can be copied as a whole; every field type must stay
    /// serializable for that to keep working.
    /// </summary>
    [Serializable]
    internal struct ItiUnRedoInstance
    {
        public string ActionName;
        public ItiUnRedoAction Action;
        /// <summary>
        /// Range records which cells the action touched; ClipBoardData and Changes hold what is
        /// needed to restore them.
        /// </summary>
        public CellRange Range;
        public DataObject ClipBoardData;
        public List<int> Changes;
    }

    public enum ItiUnit
    {
        Milimeter = 0,
        Inch = 1,
        Point = 2,
        Centimeter = 3,
        Pixel = 4,
    }

    public enum ItiVersion
    {
        NONE = 0,
        TD2 = 1,
        TP2 = 2,
        TP3 = 3,
        TP4 = 4,
        TP5 = 5,
        TP6 = 6,
        TP7 = 7,
        TP8 = 8,
        TP9 = 9,
        TPX = 10,
    }

    /// <summary>
    /// The values are Win32 message numbers: 513 and 514 match WM_LBUTTONDOWN and WM_LBUTTONUP, and
    /// 1025 onward lie above WM_USER (1024), so they are private to the application.
    /// </summary>
    public enum ItiWindowMessage
    {
        LBUTTONDOWN = 513,
        LBUTTONUP = 514,
        SCANNER_SCANNED = 1025,
        PRINT_FILE = 1027,
        SCANNER_SELECT = 1028,
        GET_TAB_TITLE = 1029,
        SET_TAB_TITLE = 1030,
        SET_ADD_TAB = 1031,
        REMOVE_SOURCE_TAB = 1032,
    }

    public enum eSnapType
    {
        CT_DESKTOP = 0,
        CT_WINDOW = 1,
        CT_REGION = 2,
    }
}

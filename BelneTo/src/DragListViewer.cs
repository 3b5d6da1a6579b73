using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

/// <summary>
/// DragColumn is wrapper for the data being relocated.
/// </summary>
[Serializable()]
class DragColumn
{
    /// <summary>
    /// This is the backing field for the column being moved
    /// </summary>
    private int mColumn;
    /// <summary>
    /// This is the Column that is being moved and will be when being 
    /// deserialized and sent to the drop location.
    /// </summary>
    public int Column
    {
        get
        {
            return mColumn;
        }
    }
    /// <summary>
    /// We need to define the data format since we will be serializing classes
    /// </summary>
    public static string DataFormat
    {
        get
        {
            return "Dragged column object";
        }
    }
    /// <summary>
    /// Constructor to create new instances of the class
    /// </summary>
    /// <param name="colIdx">The index of the item being moved</param>
    public DragColumn(int colIdx)
    {
        // Only the index is stored, so the receiving side has to resolve it against its own
        // columns.
        mColumn = colIdx;
    }
}

/// <summary>
/// Static P/Invoke wrappers for the comctl32 drag-image functions. A drag is expected to call
/// BeginDrag, then DragEnter, then DragMove on each mouse move, and finally DragLeave and EndDrag.
/// </summary>
public class DragHelper
{
    /// <summary>
    /// Class Initialization.  Since Everything static, need static constructor
    /// </summary>
    static DragHelper()
    {
        //initialize our control
        InitCommonControls();
    }
    /// <summary>
    /// Need to initialize the comCtl32 library
    /// </summary>
    /// <returns></returns>
    [DllImport("comctl32.dll")]
    public static extern bool InitCommonControls();
    /// <summary>
    /// This tells the com control to begin duplicating a mouse cursor.
    /// In order to work correctly, we need to call "DragMove" every mouse move.
    /// </summary>
    /// <param name="himlTrack">Image List handle</param>
    /// <param name="iTrack">Image List index</param>
    /// <param name="dxHotspot">The x offset for the hotspot</param>
    /// <param name="dyHotspot">The y offset for the hotspot</param>
    /// <returns>True or False</returns>
    [DllImport("comctl32.dll", CharSet = CharSet.Auto)]
    public static extern bool ImageList_BeginDrag(
                    System.IntPtr himlTrack  // Handle to the drag image list
                    , int iTrack          // Index of the drag image
                    , int dxHotspot       // x-position of the cursor relative to the drag image
                    , int dyHotspot       // y-position of the cursor relative to the drag image
    );
    /// <summary>
    /// Tells the com control to move the duplicated cursor 
    /// </summary>
    /// <param name="x">X Point</param>
    /// <param name="y">Y Point</param>
    /// <returns></returns>
    [DllImport("comctl32.dll", CharSet = CharSet.Auto)]
    public static extern bool ImageList_DragMove(
                    int x,        // x-coordinate of the drag image
                    int y         // y-coordinate of the drag image
    );
    /// <summary>
    /// Tells the com control to destroy the image duplicated.
    /// </summary>
    [DllImport("comctl32.dll", CharSet = CharSet.Auto)]
    public static extern void ImageList_EndDrag();
    /// <summary>
    /// This tells the com control we want to take a picture of the screen.
    /// </summary>
    /// <param name="hwndLock">Handle to the Control</param>
    /// <param name="x">X Coordinate</param>
    /// <param name="y">Y Coordinate</param>
    /// <returns></returns>
    [DllImport("comctl32.dll", CharSet = CharSet.Auto)]
    public static extern bool ImageList_DragEnter(
                    IntPtr hwndLock,  // Handle to the window that owns the drag image
                    int x,          // x-coordinate where the drag image is to be displayed
                    int y           // y-coordinate where the drag image is to be displayed
        );
    /// <summary>
    /// Tell the com control to stop drawing whatever snapshot of the screen that was drawn.
    /// </summary>
    /// <param name="hwndLock">Handle to the Control</param>
    /// <returns></returns>
    [DllImport("comctl32.dll", CharSet = CharSet.Auto)]
    public static extern bool ImageList_DragLeave(
                    IntPtr hwndLock   // Handle to the window that owns the drag image
        );
    /// <summary>
    /// Merges two images of image lists into a new image list.
    /// </summary>
    /// <param name="hwndLock"></param>
    /// <param name="i1"></param>
    /// <param name="hwndLock1"></param>
    /// <param name="i2"></param>
    /// <param name="dx"></param>
    /// <param name="dy"></param>
    /// <returns></returns>
    [DllImport("comctl32.dll", CharSet = CharSet.Auto)]
    public static extern IntPtr ImageList_Merge(
           IntPtr hwndLock,  // Handle to the first image list
           int i1,        // Index of the first image
           IntPtr hwndLock1,  // Handle to the second image list
           int i2,        // Index of the second image
           int dx,        // x-offset of the second image relative to the first.
           int dy         // y-offset of the second image relative to the first.
    );
    /// <summary>
    /// Shows or hides the drag image.
    /// </summary>
    /// <param name="fShow">Show Image List</param>
    /// <returns></returns>
    [DllImport("comctl32.dll", CharSet = CharSet.Auto)]
    public static extern bool ImageList_DragShowNolock(Boolean fShow);
    /// <summary>
    /// This tell the com control to draw an image.
    /// </summary>
    /// <param name="HIMAGELIST">Image List</param>
    /// <param name="ImgIndex">Image to use for cursor</param>
    /// <param name="hDCDest">Image List Control Device Conext</param>
    /// <param name="xDest">X Coordinate To Place Cursor</param>
    /// <param name="yDest">Y Coordinate To Place Cursor</param>
    /// <param name="lStyle"></param>
    /// <returns></returns>
    [DllImport("comctl32.dll", CharSet = CharSet.Auto)]
    public static extern int ImageList_Draw(
           IntPtr HIMAGELIST,  // Handle to the image list
           int ImgIndex,           // Index of the image
           IntPtr hDCDest,     // Destination device context
           int xDest,          // x-coordinate
           int yDest,          // y-coordinate
           int lStyle          // Drawing style
    );
    /// <summary>
    /// This tell the com control to draw an image with some pretty blending tricks
    /// </summary>
    /// <param name="HIMAGELIST">Image List</param>
    /// <param name="ImgIndex">Image to use for cursor</param>
    /// <param name="hDCDest">Image List Control Device Conext</param>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <param name="dx"></param>
    /// <param name="dy"></param>
    /// <param name="rgbBk"></param>
    /// <param name="rgbFg"></param>
    /// <param name="lStyle"></param>
    /// <returns></returns>
    [DllImport("comctl32.dll", CharSet = CharSet.Auto)]
    public static extern int ImageList_DrawEx(
           IntPtr HIMAGELIST,  // Handle to the image list
           int ImgIndex,           // Index of the image
           IntPtr hDCDest,     // Destination device context
           int x,              // x-coordinate
           int y,              // y-coordinate
           int dx,
           int dy,
           int rgbBk,          // Background Color
           int rgbFg,          // Forground Color
           UInt32 lStyle         // Drawing style
    );
}

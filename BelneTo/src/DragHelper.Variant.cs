using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

/// <summary>
/// Marked serializable so an instance can be placed in drag/drop data. mColumn is the only state it
/// carries.
/// </summary>
[Serializable()]
class DragColumn
{
    private int mColumn;

    /// <summary>
    /// Define custom format to preserve the line number as drag/drop proceeds
    /// </summary>
    public static string DataFormat
    {
        get
        {
            // This string is only a key for drag data. The code that stores a DragColumn and the
            // code that reads it back must use this exact value, so renaming it breaks matching.
            return "Dragged column object";
        }
    }

    /// <summary>
    /// Create DragColum for passing in drag/drop operation
    /// </summary>
    /// <param name="colIdx">Line to drag</param>
    public DragColumn(int colIdx)
    {
        // Any int is accepted here, including negative values; no range check is made.
        mColumn = colIdx;
    }

    /// <summary>
    /// Line to be dragged
    /// </summary>
    public int Column
    {
        get
        {
            return mColumn;
        }
    }
}

/// <summary>
/// Stateless static wrappers over the comctl32 image-list drag and draw functions.
/// </summary>
public class DragHelper
{

    /// <summary>
    /// Initializes the common controls.
    /// </summary>
    /// <returns>True if successful, false otherwise</returns>
    [DllImport("comctl32.dll")]
    public static extern bool InitCommonControls();

    // Starts dragging
    [DllImport("comctl32.dll", CharSet=CharSet.Auto)]
    public static extern bool	ImageList_BeginDrag(
        IntPtr himlTrack,		// handle to image list
        int iTrack, // index of drag image
        int dxHotspot, // x-coordinatefor drag position
        int dyHotspot); // y- coordinate 

    // Moves the drag image
    [DllImport("comctl32.dll", CharSet=CharSet.Auto)]
    public static extern bool ImageList_DragMove(
        int x, // new x-coordinate 
        int y); // new y-coordinate 

    // Ends dragging
    [DllImport("comctl32.dll", CharSet=CharSet.Auto)]
    public static extern void ImageList_EndDrag();

    /// <summary>
    /// Locks updates to hwndLock and shows the drag image at x, y. A matching ImageList_DragLeave
    /// on the same window releases the lock.
    /// </summary>
    [DllImport("comctl32.dll", CharSet=CharSet.Auto)]
    public static extern bool ImageList_DragEnter(
        IntPtr hwndLock, // handle to control window 
        int x,	// x-coordinate for drag start 
        int y);	// y-coordinate for drag start 

    // Unlocks specified window and hides the drag image,
    // allowing the window to be updated
    [DllImport("comctl32.dll", CharSet=CharSet.Auto)]
    public static extern bool ImageList_DragLeave(
        IntPtr hwndLock // handle to control window
    );

    // Combines two images to produce a drag image
    [DllImport("comctl32.dll", CharSet=CharSet.Auto)]
    public static extern IntPtr ImageList_Merge(
        IntPtr hwndLock, // handle to image list
        int i1, // index of first image
        IntPtr hwndLock1, //handle to second image list
        int i2, // second image list index
        int dx, // x coordinate
        int dy	// y coordinate
    );

    // Displays or hides the drag image
    [DllImport("comctl32.dll", CharSet=CharSet.Auto)]
    public static extern bool ImageList_DragShowNolock(
        bool fShow	// show or hide drag image
    );

    [DllImport("comctl32.dll", CharSet=CharSet.Auto)]
    public static extern int ImageList_Draw(
        IntPtr HIMAGELIST,	//Image list handle
        int ImgIndex,		//Image Index in Image List
        IntPtr hDCDest,		//Destination Device Context
        int xDest,			//x coordinate to draw
        int yDest,			//y coordinate to draw
        int lStyle);		//Drawing Style

    [DllImport("comctl32.dll", CharSet=CharSet.Auto)]
    public static extern int ImageList_DrawEx(      
        IntPtr HIMAGELIST,	//Image list handle
        int   ImgIndex,		//Image Index in Image List
        IntPtr hDCDest,		//Destination Device Context
        int x,				//x coordinate to draw
        int y,				//y coordinate to draw
        int  dx,				//width
        int  dy,				//height
        int  rgbBk,			//backgournd color
        int  rgbFg,			//foreground color
        uint lStyle);		//Drawing Style
    
    /// <summary>
    /// A static constructor runs before the first call to any DragHelper member, so the common
    /// controls are initialized before any ImageList_* function is used. The result of
    /// InitCommonControls is not checked.
    /// </summary>
    static DragHelper()
    {
        // initialize the common controls
        DragHelper.InitCommonControls();
    }
}

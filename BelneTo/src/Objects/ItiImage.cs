/*
 * Represents a drawable picture object on a document. Its Bitmap comes from a file, from a fixed
 * table of embedded illustration resources, or from a spreadsheet link. When linked,
 * TableFieldIndex reads a file name from one cell of the table sheet (row TableRowIndex, column
 * TableFieldIndex), puts FolderPath in front of it and decodes that file. It keeps a copy of the
 * earlier bitmap in _oldImage, so unlinking or a missing file can put it back. Draw clips the
 * bitmap to a chosen shape, can keep its aspect ratio, keys out one transparent colour and applies
 * rotation, zoom and print scaling; with no image yet it draws a red-crossed placeholder instead.
 * ParsingItiXML reads a tagged text format, OnDeserialized repairs fields after binary
 * deserialization, and Clone copies the state including independent copies of both bitmaps.
 */
using System;
using System.Xml.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Drawing.Drawing2D;

using FarPoint.Win.Spread;
using BelneTo.Extension;
using BelneTo.MainClasses;

namespace BelneTo.Objects
{
	/// <summary>
	/// Represents an image object.
	/// </summary>
    [Serializable]
	internal class ItiImage : BelneTo.Objects.ItiDrawObject
    {
        /// <summary>
        /// Equals the number of cases, 0 through 130, that GetIllustImg maps to a resource.
        /// </summary>
        [NonSerialized]
        public static int nIllusImages = 131;


        /// <summary>
        /// Set by ParsingItiXML to the ImageFileName path it decoded; binary serialization does not
        /// keep it.
        /// </summary>
        [NonSerialized]
        public string m_szFileName = "";

        /// <summary>
        /// Copy of the bitmap taken when a table link is switched on. TableFieldIndex puts it back
        /// when the link is cleared, when the folder path is empty or when the linked file is
        /// missing. Before disposing, the live image is compared with it by reference, so this copy
        /// is not released along with it.
        /// </summary>
        [OptionalField(VersionAdded = 8)]
        private Bitmap _oldImage = null;
        /// <summary>
        /// The bitmap that Draw renders; released by Dispose and by the finalizer.
        /// </summary>
        private Bitmap _bmpImage = null;

        /// <summary>
        /// Backing field for IsInLabelTable; marked optional so streams that lack it still
        /// deserialize.
        /// </summary>
        [OptionalField(VersionAdded = 6)]
        private bool _bIsLabelImage = false;

        /// <summary>
        /// Kept in step with Image by its setter (true when null is assigned) and also settable
        /// through NoImage. When true, Draw shows the placeholder on screen and skips the object
        /// when printing.
        /// </summary>
        [OptionalField(VersionAdded = 8)]
        private bool m_bNoImage = false;

        /// <summary>
        /// Assigning also updates the no-image flag, so setting null makes Draw fall back to the
        /// placeholder. The previous bitmap is not disposed here, so code that replaces it must
        /// release it itself, as TableFieldIndex does.
        /// </summary>
        public Bitmap Image
        {
            get { return _bmpImage; }
            set
            {
                try
                {
                    m_bNoImage = (value == null);
                    _bmpImage = value;
                }
                catch (Exception ex)
                {
                    BelneTo.ItiApp.WriteBJYLogFile(ex.ToString());
                }
            }
        }


        public static void LoadListIllustImg()
        {
        }

        /// <summary>
        /// Maps a zero-based index onto embedded resources. Indexes 0 to 49 give the map_ bitmaps,
        /// where map_06 and map_16 have no case, so 5 returns map_07. Indexes 50 to 130 give
        /// road_01 to road_81 in order, so 50 returns road_01. Any other index, including a
        /// negative one, falls through to null.
        /// </summary>
        public static System.Drawing.Bitmap GetIllustImg(int i)
        {
            switch (i)
            {
                case 0:
                    return BelneTo.Properties.Resources.map_01;
                case 1:
                    return BelneTo.Properties.Resources.map_02;
                case 2:
                    return BelneTo.Properties.Resources.map_03;
                case 3:
                    return BelneTo.Properties.Resources.map_04;
                case 4:
                    return BelneTo.Properties.Resources.map_05;
                case 5:
                    return BelneTo.Properties.Resources.map_07;
                case 6:
                    return BelneTo.Properties.Resources.map_08;
                case 7:
                    return BelneTo.Properties.Resources.map_09;
                case 8:
                    return BelneTo.Properties.Resources.map_10;
                case 9:
                    return BelneTo.Properties.Resources.map_11;
                case 10:
                    return BelneTo.Properties.Resources.map_12;
                case 11:
                    return BelneTo.Properties.Resources.map_13;
                case 12:
                    return BelneTo.Properties.Resources.map_14;
                case 13:
                    return BelneTo.Properties.Resources.map_15;
                case 14:
                    return BelneTo.Properties.Resources.map_17;
                case 15:
                    return BelneTo.Properties.Resources.map_18;
                case 16:
                    return BelneTo.Properties.Resources.map_19;
                case 17:
                    return BelneTo.Properties.Resources.map_20;
                case 18:
                    return BelneTo.Properties.Resources.map_21;
                case 19:
                    return BelneTo.Properties.Resources.map_22;
                case 20:
                    return BelneTo.Properties.Resources.map_23;
                case 21:
                    return BelneTo.Properties.Resources.map_24;
                case 22:
                    return BelneTo.Properties.Resources.map_25;
                case 23:
                    return BelneTo.Properties.Resources.map_26;
                case 24:
                    return BelneTo.Properties.Resources.map_27;
                case 25:
                    return BelneTo.Properties.Resources.map_28;
                case 26:
                    return BelneTo.Properties.Resources.map_29;
                case 27:
                    return BelneTo.Properties.Resources.map_30;
                case 28:
                    return BelneTo.Properties.Resources.map_31;
                case 29:
                    return BelneTo.Properties.Resources.map_32;
                case 30:
                    return BelneTo.Properties.Resources.map_33;
                case 31:
                    return BelneTo.Properties.Resources.map_34;
                case 32:
                    return BelneTo.Properties.Resources.map_35;
                case 33:
                    return BelneTo.Properties.Resources.map_36;
                case 34:
                    return BelneTo.Properties.Resources.map_37;
                case 35:
                    return BelneTo.Properties.Resources.map_38;
                case 36:
                    return BelneTo.Properties.Resources.map_39;
                case 37:
                    return BelneTo.Properties.Resources.map_40;
                case 38:
                    return BelneTo.Properties.Resources.map_41;
                case 39:
                    return BelneTo.Properties.Resources.map_42;
                case 40:
                    return BelneTo.Properties.Resources.map_43;
                case 41:
                    return BelneTo.Properties.Resources.map_44;
                case 42:
                    return BelneTo.Properties.Resources.map_45;
                case 43:
                    return BelneTo.Properties.Resources.map_46;
                case 44:
                    return BelneTo.Properties.Resources.map_47;
                case 45:
                    return BelneTo.Properties.Resources.map_48;
                case 46:
                    return BelneTo.Properties.Resources.map_49;
                case 47:
                    return BelneTo.Properties.Resources.map_50;
                case 48:
                    return BelneTo.Properties.Resources.map_51;
                case 49:
                    return BelneTo.Properties.Resources.map_52;
                case 50:
                    return BelneTo.Properties.Resources.road_01;
                case 51:
                    return BelneTo.Properties.Resources.road_02;
                case 52:
                    return BelneTo.Properties.Resources.road_03;
                case 53:
                    return BelneTo.Properties.Resources.road_04;
                case 54:
                    return BelneTo.Properties.Resources.road_05;
                case 55:
                    return BelneTo.Properties.Resources.road_06;
                case 56:
                    return BelneTo.Properties.Resources.road_07;
                case 57:
                    return BelneTo.Properties.Resources.road_08;
                case 58:
                    return BelneTo.Properties.Resources.road_09;
                case 59:
                    return BelneTo.Properties.Resources.road_10;
                case 60:
                    return BelneTo.Properties.Resources.road_11;
                case 61:
                    return BelneTo.Properties.Resources.road_12;
                case 62:
                    return BelneTo.Properties.Resources.road_13;
                case 63:
                    return BelneTo.Properties.Resources.road_14;
                case 64:
                    return BelneTo.Properties.Resources.road_15;
                case 65:
                    return BelneTo.Properties.Resources.road_16;
                case 66:
                    return BelneTo.Properties.Resources.road_17;
                case 67:
                    return BelneTo.Properties.Resources.road_18;
                case 68:
                    return BelneTo.Properties.Resources.road_19;
                case 69:
                    return BelneTo.Properties.Resources.road_20;
                case 70:
                    return BelneTo.Properties.Resources.road_21;
                case 71:
                    return BelneTo.Properties.Resources.road_22;
                case 72:
                    return BelneTo.Properties.Resources.road_23;
                case 73:
                    return BelneTo.Properties.Resources.road_24;
                case 74:
                    return BelneTo.Properties.Resources.road_25;
                case 75:
                    return BelneTo.Properties.Resources.road_26;
                case 76:
                    return BelneTo.Properties.Resources.road_27;
                case 77:
                    return BelneTo.Properties.Resources.road_28;
                case 78:
                    return BelneTo.Properties.Resources.road_29;
                case 79:
                    return BelneTo.Properties.Resources.road_30;
                case 80:
                    return BelneTo.Properties.Resources.road_31;
                case 81:
                    return BelneTo.Properties.Resources.road_32;
                case 82:
                    return BelneTo.Properties.Resources.road_33;
                case 83:
                    return BelneTo.Properties.Resources.road_34;
                case 84:
                    return BelneTo.Properties.Resources.road_35;
                case 85:
                    return BelneTo.Properties.Resources.road_36;
                case 86:
                    return BelneTo.Properties.Resources.road_37;
                case 87:
                    return BelneTo.Properties.Resources.road_38;
                case 88:
                    return BelneTo.Properties.Resources.road_39;
                case 89:
                    return BelneTo.Properties.Resources.road_40;
                case 90:
                    return BelneTo.Properties.Resources.road_41;
                case 91:
                    return BelneTo.Properties.Resources.road_42;
                case 92:
                    return BelneTo.Properties.Resources.road_43;
                case 93:
                    return BelneTo.Properties.Resources.road_44;
                case 94:
                    return BelneTo.Properties.Resources.road_45;
                case 95:
                    return BelneTo.Properties.Resources.road_46;
                case 96:
                    return BelneTo.Properties.Resources.road_47;
                case 97:
                    return BelneTo.Properties.Resources.road_48;
                case 98:
                    return BelneTo.Properties.Resources.road_49;
                case 99:
                    return BelneTo.Properties.Resources.road_50;
                case 100:
                    return BelneTo.Properties.Resources.road_51;
                case 101:
                    return BelneTo.Properties.Resources.road_52;
                case 102:
                    return BelneTo.Properties.Resources.road_53;
                case 103:
                    return BelneTo.Properties.Resources.road_54;
                case 104:
                    return BelneTo.Properties.Resources.road_55;
                case 105:
                    return BelneTo.Properties.Resources.road_56;
                case 106:
                    return BelneTo.Properties.Resources.road_57;
                case 107:
                    return BelneTo.Properties.Resources.road_58;
                case 108:
                    return BelneTo.Properties.Resources.road_59;
                case 109:
                    return BelneTo.Properties.Resources.road_60;
                case 110:
                    return BelneTo.Properties.Resources.road_61;
                case 111:
                    return BelneTo.Properties.Resources.road_62;
                case 112:
                    return BelneTo.Properties.Resources.road_63;
                case 113:
                    return BelneTo.Properties.Resources.road_64;
                case 114:
                    return BelneTo.Properties.Resources.road_65;
                case 115:
                    return BelneTo.Properties.Resources.road_66;
                case 116:
                    return BelneTo.Properties.Resources.road_67;
                case 117:
                    return BelneTo.Properties.Resources.road_68;
                case 118:
                    return BelneTo.Properties.Resources.road_69;
                case 119:
                    return BelneTo.Properties.Resources.road_70;
                case 120:
                    return BelneTo.Properties.Resources.road_71;
                case 121:
                    return BelneTo.Properties.Resources.road_72;
                case 122:
                    return BelneTo.Properties.Resources.road_73;
                case 123:
                    return BelneTo.Properties.Resources.road_74;
                case 124:
                    return BelneTo.Properties.Resources.road_75;
                case 125:
                    return BelneTo.Properties.Resources.road_76;
                case 126:
                    return BelneTo.Properties.Resources.road_77;
                case 127:
                    return BelneTo.Properties.Resources.road_78;
                case 128:
                    return BelneTo.Properties.Resources.road_79;
                case 129:
                    return BelneTo.Properties.Resources.road_80;
                case 130:
                    return BelneTo.Properties.Resources.road_81;
            }
            // Reached for any index outside 0 to 130.
            return null;
        }

        /// <summary>
        /// Only stores the flag; within this class it is just copied by Clone.
        /// </summary>
        public bool IsInLabelTable
        {
            get { return _bIsLabelImage; }
            set { _bIsLabelImage = value; }
        }

        public bool NoImage
        {
            get { return m_bNoImage; }
            set { m_bNoImage = value; }
        }

        /// <summary>
        /// A link exists whenever the field index is zero or more. Turning it on copies the current
        /// bitmap into _oldImage, unless it already is that copy. It then restores the last
        /// remembered column, or column 0 when none is remembered. It writes the field directly, so
        /// no file is loaded until TableFieldIndex or Refresh runs. Turning it off goes through
        /// TableFieldIndex with -1, which clears the row and restores the copy.
        /// </summary>
        public bool IsLink
        {
            get { return _tablefieldindex >= 0; }
            set
            {
                if (value)
                {
                    // new Bitmap gives _oldImage its own pixel data, so disposing the live image
                    // later leaves this copy usable.
                    if (_bmpImage != _oldImage)
                        _oldImage = (_bmpImage == null) ? null : new Bitmap(_bmpImage);
                    if (_nold_table_field >= 0)
                        _tablefieldindex = _nold_table_field;
                    else
                        _tablefieldindex = 0;
                }
                else
                    TableFieldIndex = -1;
            }
        }

        /// <summary>
        /// Row of the table sheet that supplies the file name. -1 means none chosen yet, in which
        /// case TableFieldIndex uses the sheet's active row.
        /// </summary>
        [OptionalField(VersionAdded = 8)]
        private int _tablerowindex = -1;
        public int TableRowIndex
        {
            get { return _tablerowindex; }
            set { _tablerowindex = value; }
        }

        /// <summary>
        /// Column of the table sheet holding the file name; -1 means no link.
        /// </summary>
        [OptionalField(VersionAdded = 8)]
        private int _tablefieldindex = -1;

        /// <summary>
        /// Column held before the most recent relink that got past the sheet checks; IsLink uses it
        /// to restore a link. It is not serialized.
        /// </summary>
        [NonSerialized]
        protected int _nold_table_field = -1;

        /// <summary>
        /// Setting 0 or less unlinks: both indexes become -1 and the copy in _oldImage is put back.
        /// A positive value picks a column, settles the row, builds the file name from FolderPath
        /// and the cell text, and loads that file. Any exception is logged and shown in a message
        /// box rather than thrown.
        /// </summary>
        public int TableFieldIndex
        {
            get { return _tablefieldindex; }
            set
            {
                try
                {
                    if (value <= 0)
                    {
                        _tablefieldindex = -1;
                        _tablerowindex = -1;
                        Image = _oldImage;
                    }
                    else
                    {
                        int nOldTableField = _tablefieldindex;
                        // Cleared first, so each early return below leaves the object unlinked
                        // rather than pointing at a column that could not be used.
                        _tablefieldindex = -1;

                        // Get Current Table data -----------------------------
                        FpSpread spread
                            = ItiApp.IsProcessCommandLine
                            ? ItiApp.fpSpread
                            : ItiApp.MainFrame.GetSpread();

                        // Gives up when the spread has no sheets or the column lies past the first
                        // sheet's last column; with 5 columns, a value of 5 returns here.
                        if ((spread.Sheets.Count < 1) || (spread.Sheets[0].ColumnCount <= value))
                            return;

                        // The sheet read from can differ from the one just checked; on
                        // command-line runs GetTableSheet prefers the document's own table sheet.
                        SheetView sheet = GetTableSheet();

                        if (sheet == null)
                            return;

                        // A row not yet chosen defaults to the sheet's active row.
                        if (_tablerowindex < 0)
                            _tablerowindex = sheet.ActiveRowIndex;

                        // A stored row beyond the last row holding data also falls back to the
                        // active row, for example row 20 on a sheet whose data ends at row 9.
                        if (_tablerowindex > sheet.GetLastNonEmptyRow(NonEmptyItemFlag.Data))
                            _tablerowindex = sheet.ActiveRowIndex;

                        // 리본메뉴의 [표데이터 보기] 기능 수행시, 테이블셀의 포커스를 현재 클릭한 링크가 설정된 셀로 이동한다
                        // 현재 링크가 설정된 개체(그림/바코드/배경사진)의 row index를 전역변수에 임시로 저장하여, [표데이터 보기] 기능에서 이 값을 사용한다
                        ItiApp.m_nBeginRow = _tablerowindex;

                        // 이미지 링크가 설정된 셀의 인수값에 폴더 경로를 입력한 경우
                        string filename;
                        // With no folder path the file name stays empty, File.Exists rejects it,
                        // and the copy is shown.
                        if (m_folderPath == "")
                            filename = "";
                        else
                        {
                            // Adds a backslash only when the path does not already end with one.
                            // "photos" with cell text "a.png" gives "photos\a.png", and "photos\"
                            // gives the same result.
                            if (m_folderPath.LastIndexOf("\\") == (m_folderPath.Length - 1))
                                filename = m_folderPath + Convert.ToString(sheet.GetValue(_tablerowindex, value));
                            else
                                filename = m_folderPath + "\\" + Convert.ToString(sheet.GetValue(_tablerowindex, value));
                        }
                        //-----------------------------------------------------

                        _nold_table_field = nOldTableField;
                        // The link is recorded before the file check, so it survives a missing
                        // file and a later Refresh can try the same cell again.
                        _tablefieldindex = value;

                        // Missing file: show the copy and keep the link.
                        if (!File.Exists(filename))
                        {
                            Image = _oldImage;
                            return;
                        }

                        // The live bitmap is released only when it is a separate object from the
                        // copy, so _oldImage stays valid for later restores.
                        if ((Image != _oldImage) && (Image != null))
                        {
                            Image.Dispose();
                            Image = null;
                        }

                        // An exception while decoding is caught below and leaves Image as the step
                        // above set it.
                        Image = ImageCodec.Decode(filename);
                    }
                }
                catch (Exception ex)
                {
                    BelneTo.ItiApp.WriteBJYLogFile(ex.ToString());
                    // Errors go both to the log file and to the user.
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Folder put in front of the cell text to form the linked file path; when empty, nothing
        /// is loaded from the link.
        /// </summary>
        [OptionalField(VersionAdded = 8)]
        private string m_folderPath = "";
        public string FolderPath
        {
            get { return m_folderPath; }
            set { m_folderPath = value; }
        }

        /// <summary>
        /// When true, Draw shrinks the bitmap to fit inside the object's size while keeping the
        /// bitmap's width-to-height ratio.
        /// </summary>
        public bool m_bFixRate = false;

        /// <summary>
        /// Backing field of IsNoBackColor; when true, Draw makes pixels of m_colorTrans
        /// transparent.
        /// </summary>
        public bool m_bTransparent = false;
        public override bool IsNoBackColor
        {
            get { return m_bTransparent; }
            set { m_bTransparent = value; }
        }

        /// <summary>
        /// The single colour keyed out when IsNoBackColor is true; white unless set, for example
        /// from the m_TransColor tag.
        /// </summary>
        public Color m_colorTrans = Color.White;
        /// <summary>
        /// Shape the drawn bitmap is clipped to; rectangle unless set.
        /// </summary>
        public ItiKindShape m_shapClip = ItiKindShape.rectangle;
        /// <summary>
        /// Point count passed to the shape builder, used for the star clip shape.
        /// </summary>
        public int m_nNumStar = 5;

        /// <summary>
        /// Runs after binary deserialization, which runs neither constructors nor field
        /// initializers, so fields are repaired here. A missing document, index and name are filled
        /// in, and link data is dropped for versions before 8. Errors are only logged, so the
        /// object can be left partly repaired.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            try
            {
                // Command-line runs take the document from ItiApp.itiDoc; interactive runs take it
                // from the main frame.
                if (m_pDocument == null)
                    m_pDocument = ItiApp.IsProcessCommandLine ? ItiApp.itiDoc.TabDocument : ItiApp.MainFrame.Document;
                if (Index == -1)
                    Index = m_pDocument.GetAvailableObjectIndex(typeof(ItiImage));
                // The default name is entry 3 of the shared default-name table followed by the
                // index; index 4 gives that entry plus "4".
                if (Name == "")
                    Name = ItiDrawObject.ObjectDefaultNameArrray[3] + Index.ToString();
                // The link fields are marked as added in version 8. For earlier versions the link
                // and copy are cleared, rather than left at type defaults where a field index of 0
                // would read as a link.
                if ((int)ItiApp.TPVersion < 8)
                {
                    _tablefieldindex = -1;
                    _oldImage = null;
                }
                // TP4 objects are always marked as printed.
                if (ItiApp.TPVersion == ItiVersion.TP4)
                    _is_printed = true;
            }
            catch (Exception ex)
            {
                BelneTo.ItiApp.WriteBJYLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ItiImage"/> class with the specified
		/// ItiDocument object as its parent object.
		/// </summary>
		/// <param name="itiDoc">The ItiDocument object.</param>
		public ItiImage(ItiDocument itiDoc) : base(itiDoc)
        {
        }

        /// <summary>
        /// Releases all resources used by this ItiImage.
        /// </summary>
        ~ItiImage() 
        {
            // Only the live bitmap is released here.
            if (_bmpImage != null)
                _bmpImage.Dispose();
        }

        /// <summary>
        /// Re-applying the current column reloads the image from the current TableRowIndex; this is
        /// how Draw follows a new row in continuous mode. Does nothing when unlinked.
        /// </summary>
        public override void Refresh()
        {
            if (_tablefieldindex > -1)
                TableFieldIndex = _tablefieldindex;
        }

        protected override void  Dispose(bool disposing)
        {
 	        // The disposed flag makes repeated calls release the bitmap only once.
 	        if (!this.disposed)
            {
                if (_bmpImage != null)
                    _bmpImage.Dispose();
                
                disposed = true;
            }
        }

        /// <summary>
        /// Implements the drawing functionality for this object.
        /// </summary>
		/// <param name="sender">The object who raised this event.</param>
        /// <param name="graphics">The Graphics object to draw to.</param>
        /// <param name="bprint">true when it is printing mode, otherwise, false.</param>
        /// <param name="bPDF">If export to PDF</param>
        public override void Draw(object sender, Graphics graphics, bool bprint, bool bPDF, bool bSelfPrint)
        {
            // Nothing is drawn without a parent document, and an object with no image is left out
            // of printed output.
            if (this.m_pDocument == null) return;
            if (NoImage && bprint) return;

            // Save the current Graphics state and reset the transform matrix.
            GraphicsContainer g_state = graphics.BeginContainer();
            // The object's own transforms start from identity; EndContainer at each exit restores
            // the caller's state.
            graphics.ResetTransform();

            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            // Ratio from document units to page units. In point mode it is screen DPI over 72
            // times zoom, so 96 DPI at zoom 1 gives about 1.333; in pixel mode it is just the
            // zoom.
            SizeF dpi_ratio = new SizeF(1.0F, 1.0F);

			if (!ItiDocument.DisplaySystemPixelUnit)
			{
				if ((ItiApp.MainFrame != null) && (ItiApp.MainFrame.Document != null))
					dpi_ratio = new SizeF(ItiApp.ScreenResolution.X / 72.0F * ItiApp.MainFrame.Document.m_fZoom,
						ItiApp.ScreenResolution.Y / 72.0F * ItiApp.MainFrame.Document.m_fZoom);

				graphics.PageUnit = GraphicsUnit.Point;
			}
			else
			{
				if ((ItiApp.MainFrame != null) && (ItiApp.MainFrame.Document != null))
					dpi_ratio = new SizeF(
						ItiApp.MainFrame.Document.m_fZoom,
						ItiApp.MainFrame.Document.m_fZoom);

				graphics.PageUnit = GraphicsUnit.Pixel;
			}

			// Image 가 없으면 (막 생성할때만)
            if ((m_bIsCreating && !(ItiApp.bIllustSelect && (ItiApp.nIllustNum != -1))) || m_bNoImage)
            {
                // Placeholder path: a white box with a red border and red diagonals. It is used
                // while the object is being created, unless an illustration is selected
                // (bIllustSelect set and nIllustNum not -1), or when there is no image. The box is
                // the object's size around its centre, scaled by dpi_ratio. Centre (100, 50) and
                // size (40, 20) give (80, 40, 40, 20), which at a ratio of 1.333 becomes (107, 53,
                // 53, 27).
                RectangleF rf = new RectangleF(_ptfcenter.X - _szfsize.Width / 2, _ptfcenter.Y - _szfsize.Height / 2, _szfsize.Width, _szfsize.Height);
                Rectangle r_rect = new Rectangle(Convert.ToInt32(rf.Left * dpi_ratio.Width), Convert.ToInt32(rf.Top * dpi_ratio.Height), Convert.ToInt32(rf.Width * dpi_ratio.Width), Convert.ToInt32(rf.Height * dpi_ratio.Height));
                // Rotates by _fcurl degrees about the centre of _Position.
                if (_fcurl != 0.0f)
                {
                    graphics.TranslateTransform(_Position.X + _Position.Width / 2, _Position.Y + _Position.Height / 2);
                    graphics.RotateTransform(_fcurl);
                    graphics.TranslateTransform(-(_Position.X + _Position.Width / 2), -(_Position.Y + _Position.Height / 2));
                }

				// Scales by the inverse of the zoom that dpi_ratio already includes.
				if (!ItiDocument.DisplaySystemPixelUnit)
					graphics.ScaleTransform(1.0f / ItiApp.MainFrame.Document.m_fZoom, 1.0f / ItiApp.MainFrame.Document.m_fZoom);
				else
					graphics.ScaleTransform(1.0f / ItiApp.MainFrame.Document.m_fZoom, 1.0f / ItiApp.MainFrame.Document.m_fZoom);

				// Appended after the other transforms, so this shift by half the background image
				// size is in the page's units, placing object coordinates relative to the background
				// image's centre.
				graphics.AppendTranslate(ItiApp.MainFrame.Document.BackgroundImage.Width / 2, ItiApp.MainFrame.Document.BackgroundImage.Height / 2);
				// Opaque red for the border and diagonals, opaque white for the fill.
				Pen pen = new Pen(Color.FromArgb(255, 255, 0, 0));
                Brush bh = new SolidBrush(Color.FromArgb(255, 255, 255, 255));
                graphics.FillRectangle(bh, r_rect);
				graphics.DrawRectangle(pen, r_rect);
				graphics.DrawLine(pen, r_rect.Left, r_rect.Top, r_rect.Right, r_rect.Bottom);
				graphics.DrawLine(pen, r_rect.Right, r_rect.Top, r_rect.Left, r_rect.Bottom);

				if (!ItiDocument.DisplaySystemPixelUnit)
					graphics.ScaleTransform(ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.Document.m_fZoom);
				else
					graphics.ScaleTransform(ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.Document.m_fZoom);

				pen.Dispose();
                pen = null;
                // Restores the caller's graphics state before leaving the placeholder path.
                graphics.EndContainer(g_state);
                return;
            }

            // In continuous mode on screen, a row whose first column holds boolean true becomes
            // this object's row, and Refresh reloads the linked file for it. Rows holding any
            // other value keep the current image.
            if (m_pDocument.m_bIsContinueModeOn && !bprint)
            {
                if (ItiApp.MainFrame.Document.m_itiTable.m_sheet != null)
                if (true.Equals(ItiApp.MainFrame.Document.m_itiTable.m_sheet.GetValue(m_nCurrent_row_sheet, 0)))
                {
                    TableRowIndex = m_nCurrent_row_sheet;
                    Refresh();
                }
            }

            // Starts from Region but re-centres vertically on _ptfcenter.
            RectangleF bounds = Region;
            Bitmap bmp = _bmpImage;
            bounds.Y = _ptfcenter.Y - Region.Height / 2;
            // check if the aspect ratio can't be preserved
            if (m_bFixRate)
            {
                // Fits the bitmap inside the object's size, centred. A 100 by 50 box (ratio 0.5)
                // with a 200 by 200 bitmap (ratio 1.0) means the bitmap is relatively taller, so
                // height is kept and width becomes 200 × 50 / 200 = 50, giving a 50 by 50 area. A
                // relatively wider bitmap keeps the width instead.
                bounds.Width = _szfsize.Width;
                bounds.Height = _szfsize.Height;
                bounds.Location = new PointF(_ptfcenter.X - bounds.Width / 2, _ptfcenter.Y - bounds.Height / 2);
                float fBoundsRatio = (float)bounds.Height / (float)bounds.Width;
                float fImageRatio = (float)bmp.Height / (float)bmp.Width;
                if (fBoundsRatio < fImageRatio)
                {
                    SizeF new_size = new SizeF(bmp.Width * _szfsize.Height / bmp.Height, _szfsize.Height);
                    bounds = new RectangleF(new PointF(_ptfcenter.X - new_size.Width / 2, _ptfcenter.Y - _szfsize.Height / 2), new_size);
                }
                else
                {
                    SizeF new_size = new SizeF(_szfsize.Width, (float)bmp.Height * _szfsize.Width / bmp.Width);
                    bounds = new RectangleF(new PointF(_ptfcenter.X - _szfsize.Width / 2, _ptfcenter.Y - new_size.Height / 2), new_size);
                }
            }

            // gp is the clip shape, built at the size actually drawn; szf is that size when the
            // ratio is not kept.
            GraphicsPath gp = null;
            SizeF szf = new SizeF();
            szf = _szfsize;
            // Printing to a device (not PDF) appends the document's print scale.
            if (bprint && !bPDF)
            {
                graphics.ScaleTransform(ItiApp.MainFrame.Document.m_szfPrintScale.Width, ItiApp.MainFrame.Document.m_szfPrintScale.Height, MatrixOrder.Append);
                // Without the background image, bounds and size are multiplied by the print scale;
                // with it they are divided. A scale of 2 turns a width of 40 into 80 or 20. In
                // every case the third argument to the shape builder is a quarter of the smaller
                // side.
                if (!ItiApp.MainFrame.Document.m_bPrintBackImage)
                {
                    bounds.X = bounds.X * ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                    bounds.Y = bounds.Y * ItiApp.MainFrame.Document.m_szfPrintScale.Height;
                    bounds.Width = bounds.Width * ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                    bounds.Height = bounds.Height * ItiApp.MainFrame.Document.m_szfPrintScale.Height;
                    szf.Width = _szfsize.Width * ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                    szf.Height = _szfsize.Height * ItiApp.MainFrame.Document.m_szfPrintScale.Height;
                    gp = ItiShape.GetItiShapeGraphicsPath(m_shapClip, bounds.Size, Math.Min(bounds.Width, bounds.Height) / 4, m_nNumStar);
                }
                else
                {
                    bounds.X = bounds.X / ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                    bounds.Y = bounds.Y / ItiApp.MainFrame.Document.m_szfPrintScale.Height;
                    bounds.Width = bounds.Width / ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                    bounds.Height = bounds.Height / ItiApp.MainFrame.Document.m_szfPrintScale.Height;
                    szf.Width = _szfsize.Width / ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                    szf.Height = _szfsize.Height / ItiApp.MainFrame.Document.m_szfPrintScale.Height;
                    gp = ItiShape.GetItiShapeGraphicsPath(m_shapClip, bounds.Size, Math.Min(bounds.Width, bounds.Height) / 4f, m_nNumStar);
                }
            }
            else
            {
                // On screen or for PDF the clip uses the object size, or the fitted size when the
                // ratio is kept.
                if (!m_bFixRate)
                    gp = ItiShape.GetItiShapeGraphicsPath(m_shapClip, _szfsize, Math.Min(_szfsize.Width, _szfsize.Height) / 4, m_nNumStar);
                else
                    gp = ItiShape.GetItiShapeGraphicsPath(m_shapClip, bounds.Size, Math.Min(bounds.Width, bounds.Height) / 4, m_nNumStar);
            }

			if (!ItiDocument.DisplaySystemPixelUnit)
				graphics.PageUnit = GraphicsUnit.Point;
			else
				graphics.PageUnit = GraphicsUnit.Pixel;

			// Rotation is about the centre of the drawn bounds, not of _Position as in the
			// placeholder.
			if (_fcurl != 0.0f)
            {
                graphics.TranslateTransform(bounds.X + bounds.Width / 2, bounds.Y+ bounds.Height / 2);
                graphics.RotateTransform(_fcurl);
                graphics.TranslateTransform(-(bounds.X + bounds.Width / 2), -(bounds.Y + bounds.Height / 2));
            }
            // Moves the origin to the bounds centre. On screen it is also shifted by half the
            // background image size, appended so the shift is in page units.
            graphics.TranslateTransform(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
            if (!bprint)
                graphics.AppendTranslate(ItiApp.MainFrame.Document.BackgroundImage.Width / 2, ItiApp.MainFrame.Document.BackgroundImage.Height / 2);

            // From here bounds is centred on the origin, matching the translated coordinate
            // system.
            bounds.Location = new PointF(-bounds.Width / 2, -bounds.Height / 2);

            // 최종 인쇄일 경우
            if (bSelfPrint)
                graphics.AppendTranslate(-Region.Left, -Region.Top);
            // For self printing, the region's top-left was appended as a negative shift just
            // above, so output is placed relative to the object's own region. The clip confines
            // the bitmap to the shape in m_shapClip.
            graphics.SetClip(gp);
            ImageAttributes imageAttrs = new ImageAttributes();

            // Equal low and high bounds key out exactly one colour; otherwise any key on the
            // attributes is cleared.
            if (IsNoBackColor)
            {
                Color lowColor = m_colorTrans;
                Color highColor = m_colorTrans;
                imageAttrs.SetColorKey(lowColor, highColor);
            }
            else
                imageAttrs.ClearColorKey();

			// Rectangle 을 정수 폭을 가지도록 정비
			Rectangle r = new Rectangle(0, 0, 0, 0);
			// Destination rectangle centred on the origin with whole-pixel edges, using the
			// ceiling of minus half the size and the floor of the size. A width of 41.6 gives x =
			// -20 and width 41.
			if (bprint)
			{
				if (!m_bFixRate)
					r = new Rectangle(Convert.ToInt32(Math.Ceiling(-szf.Width / 2)), Convert.ToInt32(Math.Ceiling(-szf.Height / 2)), Convert.ToInt32(Math.Floor(szf.Width)), Convert.ToInt32(Math.Floor(szf.Height)));
				else
					r = new Rectangle(Convert.ToInt32(Math.Ceiling(-bounds.Width / 2)), Convert.ToInt32(Math.Ceiling(-bounds.Height / 2)), Convert.ToInt32(Math.Floor(bounds.Width)), Convert.ToInt32(Math.Floor(bounds.Height)));
			}
			else
			{
				// On screen the rectangle also grows by the zoom value on left, top, width and
				// height, and the source rectangle below starts at minus zoom and grows by zoom.
				// At zoom 1, x = -20 and width 41 become x = -21 and width 42.
				if (!m_bFixRate)
					r = new Rectangle(Convert.ToInt32(Math.Ceiling(-szf.Width / 2) - ItiApp.MainFrame.Document.m_fZoom), Convert.ToInt32(Math.Ceiling(-szf.Height / 2) - ItiApp.MainFrame.Document.m_fZoom), Convert.ToInt32(Math.Floor(szf.Width) + ItiApp.MainFrame.Document.m_fZoom), Convert.ToInt32(Math.Floor(szf.Height) + ItiApp.MainFrame.Document.m_fZoom));
				else
					r = new Rectangle(Convert.ToInt32(Math.Ceiling(-bounds.Width / 2) - ItiApp.MainFrame.Document.m_fZoom), Convert.ToInt32(Math.Ceiling(-bounds.Height / 2) - ItiApp.MainFrame.Document.m_fZoom), Convert.ToInt32(Math.Floor(bounds.Width) + ItiApp.MainFrame.Document.m_fZoom), Convert.ToInt32(Math.Floor(bounds.Height) + ItiApp.MainFrame.Document.m_fZoom));
			}


			// On screen the bitmap is always drawn; when printing, only objects marked as printed
			// are drawn.
			if (!bprint || IsPrinted)
            {
                if (bprint)
                    graphics.DrawImage(bmp, r, 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, imageAttrs);
                else
                    graphics.DrawImage(bmp, r, -ItiApp.MainFrame.Document.m_fZoom, -ItiApp.MainFrame.Document.m_fZoom, bmp.Width + ItiApp.MainFrame.Document.m_fZoom, bmp.Height + ItiApp.MainFrame.Document.m_fZoom, GraphicsUnit.Pixel, imageAttrs);
            }

            // On screen, an object excluded from printing gets a red cross over its rectangle.
            if (!_is_printed && !bprint)
            {
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.DrawLine(new Pen(Color.FromArgb(255, 255, 0, 0)), r.Left, r.Top, r.Right, r.Bottom);
                graphics.DrawLine(new Pen(Color.FromArgb(255, 255, 0, 0)), r.Right, r.Top, r.Left, r.Bottom);
            }

            graphics.EndContainer(g_state);
        }

		/// <summary>
		/// Reads the text line by line: the input is split on "\r\r\n", and each piece must start
		/// with &lt;tag&gt;, whose text runs up to "/tag". A closing tag on a later piece is looked
		/// up in the unread text, and those pieces are read again later as lines of their own. A
		/// piece with no tag ends parsing, and empty content is skipped. Returns false when a value
		/// fails to convert or when no image is set afterwards.
		/// </summary>
		public override bool ParsingItiXML(string strItiRect)
        {
            string sz = strItiRect;
            try {
            while (sz.Length > 0)
            {
                string sz_r;
                string sz_s;
                string sz_head;
                int n_firpos = sz.IndexOf("\r\r\n");
                if (n_firpos < 0) n_firpos = sz.Length;
                sz_s = sz.Substring(0, n_firpos);
                // Removes the piece plus its three-character separator; Math.Min stops the last
                // piece from running past the end.
                sz = sz.Remove(0, Math.Min(sz.Length, n_firpos + 3));
                n_firpos = sz_s.IndexOf("<");
                if (n_firpos < 0) break;
                int n_scndpos = sz_s.IndexOf(">", n_firpos);
                if (n_scndpos < 0) break;
                sz_r = sz_s.Substring(n_firpos + 1, n_scndpos - n_firpos - 1);

                // For "<m_nStarNum>6</m_nStarNum>" the content starts after "<m_nStarNum>" at 12
                // and the "/" is at 14. One more character is dropped for "<", which gives "6".
                n_firpos = sz_s.IndexOf("<" + sz_r + ">") + sz_r.Length + 2;
                n_scndpos = sz_s.IndexOf("/" + sz_r);
                if (n_scndpos < 0)
                {
                    if (sz.IndexOf("</" + sz_r) > -1)
                        sz_head = sz_s.Substring(n_firpos, sz_s.Length - n_firpos) + sz.Substring(0, sz.IndexOf("</" + sz_r));
                    else
                        continue;
                }
                else
                    sz_head = sz_s.Substring(n_firpos, n_scndpos - n_firpos - 1);

                if (sz_head == "") continue;

                switch (sz_r)
                {
                    // Reads "x,y,w,h" as integers and makes a negative width or height positive.
                    // The size is replaced only when not rotated, and the centre is x and y plus
                    // half the size. "10,20,-30,40" unrotated gives position (10, 20, 30, 40) and
                    // centre (25, 40).
                    case "m_curPos":
                        int n_1 = sz_head.IndexOf(",");
                        int n_2 = sz_head.IndexOf(",", n_1 + 1);
                        int n_3 = sz_head.IndexOf(",", n_2 + 1);
                        int n_x = System.Convert.ToInt32(sz_head.Substring(0, n_1));
                        int n_y = System.Convert.ToInt32(sz_head.Substring(n_1 + 1, n_2 - n_1 - 1));
                        int n_w = System.Convert.ToInt32(sz_head.Substring(n_2 + 1, n_3 - n_2 - 1));
                        int n_h = System.Convert.ToInt32(sz_head.Substring(n_3 + 1, sz_head.Length - n_3 - 1));
                        _Position = new Rectangle(new Point(n_x, n_y), new Size(Math.Abs(n_w), Math.Abs(n_h)));
                        if (_fcurl == 0) _szfsize = new SizeF(_Position.Width, _Position.Height);
                        _ptfcenter = new PointF(n_x + _szfsize.Width / 2, n_y + _szfsize.Height / 2);
                        break;
                    // 이전버전 호환성을 위해 남겨둠
                    case "m_nHor":
                    // These tags are recognised and their values discarded.
                    case "m_nVer":
                    case "m_nField":
                    case "m_nColor":
                    case "m_bSame":
                    case "m_bIsFix":
                    case "m_bVert":
                        break;
                    // "1" turns transparency on; any other text turns it off.
                    case "m_bTrans":
                        IsNoBackColor = sz_head == "1";
                        break;
                    // 이전버전 호환성을 위해 남겨둠
                    case "m_bAuto":
                    case "m_nLine":
                    case "m_nCharDis":
                    case "m_nLineDis":
                    case "m_nNumber":
                    case "m_strDisp":
                    case "m_strCalc":
                    case "m_nCutFormat":
                    case "m_bReplace":
                    case "lfFaceName":
                    case "lfHeight":
                    case "lfItalic":
                    case "lfUnderline":
                    case "lfOrientation":
                    case "lfWeight":
                    case "strEdit":
                        break;
                    case "m_bCheckRatio":
                        break;
                    case "m_nShape":
                        break;
                    // 1 to 4 choose diamond, heart, ellipse and star; any other number, including
                    // 0, gives a rectangle.
                    case "m_nTrim":
                        switch (Convert.ToInt32(sz_head))
                        {
                            case 1: m_shapClip = ItiKindShape.diamond; break;
                            case 2: m_shapClip = ItiKindShape.heart; break;
                            case 3: m_shapClip = ItiKindShape.ellipse; break;
                            case 4: m_shapClip = ItiKindShape.star; break;
                            default: m_shapClip = ItiKindShape.rectangle; break;
                        }
                        break;
                    case "m_nStarNum":
                        m_nNumStar = Convert.ToInt32(sz_head);
                        break;
                    // Reads "r,g,b" as integers; the colour is always fully opaque.
                    case "m_TransColor":
                        n_1 = sz_head.IndexOf(",");
                        n_2 = sz_head.IndexOf(",", n_1 + 1);
                        int n_red = System.Convert.ToInt32(sz_head.Substring(0, n_1));
                        int n_green = System.Convert.ToInt32(sz_head.Substring(n_1 + 1, n_2 - n_1 - 1));
                        int n_blue = System.Convert.ToInt32(sz_head.Substring(n_2 + 1, sz_head.Length - n_2 - 1));
                        m_colorTrans = Color.FromArgb(255, n_red, n_green, n_blue);
                        break;
                    // Any non-zero number keeps the aspect ratio.
                    case "m_bXYRatio":
                        m_bFixRate = (Convert.ToInt32(sz_head) == 0 ? false : true);
                        break;
                    // The path is decoded directly and also kept in m_szFileName.
                    case "ImageFileName":
                        Image = ImageCodec.Decode(sz_head);
                        m_szFileName = sz_head;
                        break;
                }
            }

            } catch (Exception ex) {
                BelneTo.ItiApp.WriteBJYLogFile(ex.ToString());
                return false;
            }

            // Succeeds only if an image ends up set, so text without an ImageFileName tag fails
            // unless an image was already assigned.
            if (this.Image == null) return false;
            return true;
        }

		/// <summary>
		/// Creates a new object that is a copy of the current ItiImage.
		/// </summary>
		/// <returns>A new object that is a copy of this ItiImage object</returns>
		public override object Clone()
        {
            // The clone belongs to m_pCloneDocument when one is set, otherwise to this object's
            // document. That target is cleared afterwards, so it applies to a single clone.
            ItiImage img_clone = null;
            try {
                if (m_pCloneDocument == null)
                    img_clone = new ItiImage(m_pDocument);
                else
                    img_clone = new ItiImage(m_pCloneDocument);
            
                // Index and ID are copied only when the global flag or m_bPreserveID asks for it;
                // m_bPreserveID is reset after each clone.
                if (BelneTo.ItiApp.bNoIncreaseIndex) img_clone.Index = this.Index;
                img_clone.Name = this.Name;
                m_pCloneDocument = null;

                if (m_bPreserveID) img_clone.ID = this.ID;
                img_clone.SetPreview = this.SetPreview;
				img_clone.m_bCopying = this.m_bCopying;
				img_clone.SetLockRate = this.SetLockRate;
                img_clone.m_bFixRate = this.m_bFixRate;
                img_clone.SetLockRegion = this.SetLockRegion;
                img_clone.fObjectHW = this.fObjectHW;
                img_clone.m_nNumStar = this.m_nNumStar;
                img_clone.m_shapClip = this.m_shapClip;
                img_clone.m_colorTrans = this.m_colorTrans;
                img_clone._Position = this._Position;
                img_clone._fcurl = this._fcurl;
                img_clone._ptfcenter = this._ptfcenter;
                img_clone._szfsize = this._szfsize;
                // Bitmaps are deep-copied only for a finished object with an image, so the clone's
                // bitmaps can be disposed separately.
                if (!m_bIsCreating && !m_bNoImage)
                {
                    if (_bmpImage != null)
                        img_clone._bmpImage = (Bitmap)_bmpImage.Clone();
                    if (_oldImage != null)
                        img_clone._oldImage = (Bitmap)_oldImage.Clone();
                }
                img_clone._bIsLabelImage = _bIsLabelImage;
                img_clone._tablefieldindex = _tablefieldindex;
                img_clone._tablerowindex = _tablerowindex;
                img_clone.m_nTransparent = this.m_nTransparent;
                img_clone.IsNoBackColor = this.IsNoBackColor;
                img_clone._is_printed = _is_printed;
                img_clone.SetSelection = this.SetSelection;
                img_clone.m_bNoImage = this.m_bNoImage;
                img_clone.m_folderPath = this.m_folderPath;
                img_clone.EndResize();
                m_bPreserveID = false;
            }
            catch (Exception)
            {
                // On failure, any bitmap already copied is released and the link, printing and
                // transparency fields are copied again, so the caller still receives a clone,
                // without a bitmap.
                if (img_clone._bmpImage != null)
                {
                    img_clone._bmpImage.Dispose();
                    img_clone._bmpImage = null;
                }
                img_clone._bIsLabelImage = _bIsLabelImage;
                img_clone.m_nTransparent = this.m_nTransparent;
                img_clone.IsNoBackColor = this.IsNoBackColor;
                img_clone._is_printed = _is_printed;
                img_clone.SetSelection = this.SetSelection;
                img_clone._tablefieldindex = _tablefieldindex;
                img_clone._tablerowindex = _tablerowindex;
                img_clone.EndResize();
                m_bPreserveID = false;
            }
            return img_clone;
        }

        /// <summary>
        /// Interactive runs use the main frame's spread only when it has exactly one sheet.
        /// Command-line runs prefer the document's own table sheet, then the first sheet of
        /// ItiApp.fpSpread, else null.
        /// </summary>
        private SheetView GetTableSheet()
        {
            if (!ItiApp.IsProcessCommandLine)
            {
                if (ItiApp.MainFrame.GetSpread().Sheets.Count != 1)
                    return null;
                else
                    return ItiApp.MainFrame.GetSpread().Sheets[0];
            }
            else
            {
                if (m_pDocument != null)
                    if (m_pDocument.m_itiTable != null)
                        if (m_pDocument.m_itiTable.m_sheet != null)
                            return m_pDocument.m_itiTable.m_sheet;

                if (ItiApp.fpSpread.Sheets.Count > 0)
                    return ItiApp.fpSpread.Sheets[0];

                return null;
            }
        }

        /// <summary>
        /// Type of the property panel used to edit this object.
        /// </summary>
        public override Type GetPropertyType()
        {
            return typeof(PropSheet.ItiPrpImage);
        }

        public override bool CanRotate
        {
            // Images can always be rotated.
            get { return true; }
        }

    }
}

/*
 * Models a page object as a center, an unrotated size and a rotation angle in degrees, and derives
 * its axis-aligned bounding box from them in ResetRegion. The Region, Size and Curl setters and
 * the mouse-driven Resize path all feed that recomputation. Resize snapshots the starting geometry
 * in rtOldPos and rtOldRegion, and the snapshot lasts until EndResize or CancelResize clears it.
 * DrawOutline and GetHandlePoint build the same nine rotated handle rectangles: the first in
 * screen pixels for painting, the second in document units for hit testing by IsMouseOnHandle.
 * Selection, lock and preview flags spread between group members and their group parent, and a
 * label table's lock follows its children. Construction assigns a chained pseudo-random ID and a
 * default name from ObjectDefaultNameArrray, suffixed by an index or by a free counter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Runtime.Serialization;

namespace BelneTo.Objects
{
	/// <summary>
	/// Marked serializable so documents can be saved by runtime serialization. Fields marked
	/// OptionalField let older streams that lack them still load. Such fields then keep their type
	/// default (false, zero or null) instead of their initializer value, which is why Name turns a
	/// null name into an empty one.
	/// </summary>
	[Serializable()]
    internal class ItiDrawObject: IDisposable, ICloneable {
		#region stuff

		/// <summary>
		/// Half the side of a drawn handle square in screen pixels: DrawOutline draws handles 2 * 3
		/// = 6 pixels wide and the rotation knob 3 * 3 = 9 pixels wide, each centered on the point
		/// it marks.
		/// </summary>
		public const int m_nTrackPointOffset = 3;
		/// <summary>
		/// Gap between the top edge and the rotation knob. Both DrawOutline and GetHandlePoint
		/// divide it by zoom, so the gap stays the same on screen at any zoom.
		/// </summary>
		public const float RotateHeight = 17f;
		protected const int m_nMovingClrTrans = 200;
		[NonSerialized]
		protected const float RegionMinSize = 2f;

		[OptionalField(VersionAdded = 5)]
		protected bool _is_printed = true;
		[OptionalField(VersionAdded = 5)]
		protected string _strName = "";
		[OptionalField(VersionAdded = 5)]
		protected int _nIndex = -1;
		[OptionalField(VersionAdded = 5)]
		protected internal System.Drawing.PointF _ptfcenter = new PointF();
		[OptionalField(VersionAdded = 5)]
		protected System.Drawing.SizeF _szfsize = new SizeF();

		[NonSerialized]
		[OptionalField(VersionAdded = 5)]
		private int m_nOldTransparent;
		[OptionalField(VersionAdded = 5)]
		public int m_nTransparent = 0;	//0:不透過，100：全透過

		[OptionalField(VersionAdded = 5)]
		protected float _fcurl = 0;
		protected bool _iscutten;
		// to draw the actual rectangle
		protected System.Drawing.RectangleF _Position = new System.Drawing.RectangleF();

		[NonSerialized]
		public bool m_bIsPreviewRect = false;
		[NonSerialized]
		protected bool m_bCopying = false;
		[NonSerialized]
		public bool m_bIsSelecting = false;
		private bool m_bLockRate = false;
		private bool m_bLockRegion = false;
		
		[OptionalField(VersionAdded = 6)]
		public int m_nIdentification;
		/// <summary>
		/// Height-to-width ratio maintained by CalcHW for ratio-constrained resizing. It is not
		/// serialized.
		/// </summary>
		[NonSerialized]
		public float fObjectHW;
		/// <summary>
		/// Bounding box at the start of the current resize. It stays empty outside a resize, and
		/// DrawOutline reads a non-empty value as a resize in progress.
		/// </summary>
		[NonSerialized]
		protected System.Drawing.RectangleF rtOldRegion = new Rectangle();
		/// <summary>
		/// SetSelection sets this whenever a parent exists and clears it otherwise. SetLockRate,
		/// SetLockRegion and SetPreview only reach the parent when it is already true.
		/// </summary>
		public bool m_bIsGroupMember= false;
		public ItiDrawObject m_itiGroupParent= null ;
		/// <summary>
		/// Snapshot taken by the first Resize call of a drag. Location holds the center, not the
		/// top-left corner, and Size holds the unrotated size. Location and size both zero mean no
		/// drag has started.
		/// </summary>
		[NonSerialized]
		protected System.Drawing.RectangleF rtOldPos = new Rectangle();

		[NonSerialized]
		public ItiDocument m_pDocument= null ;
		/// <summary>
		/// When set, Clone builds the copy in this document instead of m_pDocument and then clears
		/// it, so it applies to a single Clone call.
		/// </summary>
		[NonSerialized]
		public ItiDocument m_pCloneDocument= null ;
		[NonSerialized]
		protected bool disposed = false;
		enum Shape { none, text, image, shape, recog , book ,temptexts};
		enum TrackerState { normal, selected, active };

		[NonSerialized]
		protected float fOldAngle=0;

		/// <summary>
		/// Static and shared by all instances: each new ID becomes the seed for the next, so IDs
		/// follow one chain per process instead of coming from one long-lived Random.
		/// </summary>
		[NonSerialized]
		private static int m_RandomSeed;
		[NonSerialized]
		public bool m_bIsCreating;
		public bool m_bIsCreated;
		[NonSerialized]
		public bool m_bSnapOneself;
		/// <summary>The table row the object shows on the page being drawn in the continuous view.</summary>
		[NonSerialized]
		public int m_nCurrent_row_sheet;
		/// <summary>
		/// One-shot request for Clone to copy this ID into the copy. Clone resets it once the copy
		/// is made.
		/// </summary>
		public bool m_bPreserveID;

		/// <summary>
		/// Default names, indexed by EnumDefaultObjectName values plus the in-table offsets used in
		/// the Index setter. An index or counter is appended to the chosen entry to form an object
		/// name.
		/// </summary>
		public static string[] ObjectDefaultNameArrray = new string[] { "none", "文字", "図形", "画像", "表", "一括文字", "自動表認識", "グループ", "チェックマーク", "ラベル", "ラベルチェック", "ラベル図形", "ラベル画像", "QRコード", "ラベルQR", "バーコード" };

		/// <summary>
		/// Frame last drawn by DrawTrackline. Because it is static, all objects share it, and it
		/// has to match what is actually on screen for the reversible erase to work.
		/// </summary>
		[NonSerialized]
		public static System.Drawing.RectangleF rtLast = new System.Drawing.RectangleF();

		/// <summary>
		/// True exactly when m_nTransparent is 100. Setting it to true saves the current value and
		/// forces 100; setting it to false restores the saved value. Setting the state it already
		/// has does nothing, so 100 never overwrites the saved value. Example: 40, then true gives
		/// 100, then false gives 40 again.
		/// </summary>
		public virtual bool IsNoBackColor
		{
			get
			{
				return m_nTransparent == 100;
			}
			set
			{
				bool bValue = m_nTransparent == 100;

				if( bValue != value )
				{
					if( !bValue )
					{
						m_nOldTransparent = m_nTransparent;
						m_nTransparent = 100;
					}
					else
					{
						if( bValue )
							m_nTransparent = m_nOldTransparent;
					}
				}
			}
		}
		public virtual bool IsPrinted
		{
			get
			{
				return _is_printed;
			}
			set
			{
				_is_printed = value;
			}
		}

		public virtual float Curl
		{
			get
			{
				return _fcurl;
			}
			set
			{
				// For these five kinds, while a label table is being edited, the new angle is
				// applied on trial. If the rotated bounding box no longer fits in the edited cell,
				// the old angle and box are restored.
				if( this is ItiRect || this is ItiCheck || this is ItiImage
					|| this is ItiShape || this is ItiQRCode )
				{
					if( ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING )
					{
						float fOldValue = _fcurl;

						_fcurl = value;
						this.ResetRegion();

						ItiLabelTable itiTable	= ItiApp.MainFrame.ForcedEdit_LabelTable;
						// The cell is the table region divided evenly by columns and rows, with no
						// margins. For a table 200 wide with 4 columns and ForcedColIdx 1, the
						// cell spans Left + 50 to Left + 100.
						System.Drawing.RectangleF rt = new System.Drawing.RectangleF( itiTable.Region.Left + itiTable.Region.Width / itiTable.m_nNumColumns * itiTable.ForcedColIdx
							, itiTable.Region.Top + itiTable.Region.Height / itiTable.m_nNumRows * itiTable.ForcedRowIdx
							, itiTable.Region.Width / itiTable.m_nNumColumns
							, itiTable.Region.Height / itiTable.m_nNumRows	);

						// Intersecting the cell with the object's box and comparing the result to
						// the box tests containment: any part sticking out makes the intersection
						// smaller than the box.
						rt.Intersect( this.Region );

						if( rt != this.Region )
						{
							_fcurl = fOldValue;
							this.ResetRegion();
							return;
						}
					}
				}

				// When no table is being edited, or when the angle fits, the angle is stored and
				// the bounding box rebuilt around the unchanged center.
				_fcurl = value;
				this.ResetRegion();
			}
		}

		public	virtual string Name
		{
			// Returns an empty string for null, which covers streams that lacked the name field.
			get{	return (_strName == null)?"":_strName;		}
			set
			{
				 _strName = value;
			}
		}
		public bool CuttenObject
		{
			get
			{
				return _iscutten;
			}
			set
			{
				_iscutten=value;
			}
		}
		public virtual int Index
		{
			get
			{
				return _nIndex;
			}
			set
			{
				// Stores the index and may then rename the object. The value -1 means no index and
				// skips the renaming.
				_nIndex = value;

				if( _nIndex == -1 )
					return;

				// コマンドラインで実行中は削除や追加削除等を行わないためチェックしない。
				bool bIsCuttingInTable = false;
				// Outside command-line runs, any object other than a label table counts as in a
				// table while a label table is in forced edit.
				if( !ItiApp.IsProcessCommandLine &&
					!( this is ItiLabelTable ) && ItiApp.MainFrame.ForcedEdit_LabelTable != null )
					bIsCuttingInTable = true;

				// With no forced edit active, the five table-capable kinds count as in a table
				// when they report IsInLabelTable.
				if( !ItiApp.IsProcessCommandLine && ItiApp.MainFrame.ForcedEdit_LabelTable == null )
				{
					if(	this is ItiRect && ( this as ItiRect).IsInLabelTable	 )
						bIsCuttingInTable = true;
					if(	this is ItiCheck && ( this as ItiCheck).IsInLabelTable )
						bIsCuttingInTable = true;
					if(	this is ItiImage && ( this as ItiImage).IsInLabelTable	 )
						bIsCuttingInTable = true;
					if(	this is ItiShape && ( this as ItiShape).IsInLabelTable	 )
						bIsCuttingInTable = true;
					if(	this is ItiQRCode && ( this as ItiQRCode).IsInLabelTable	 )
						bIsCuttingInTable = true;
				}

				// Each offset moves from a kind's base entry to its in-table entry in
				// ObjectDefaultNameArrray, so the offsets depend on the enum and the array keeping
				// their current order. Kinds not listed keep -1 and are never renamed here.
				int nDefaultNameIndex = -1;
				if( this is ItiRect )
					nDefaultNameIndex = (int)EnumDefaultObjectName.textBox + ((bIsCuttingInTable)?8:0);
				else if( this is ItiShape )
					nDefaultNameIndex = (int)EnumDefaultObjectName.shape + ((bIsCuttingInTable)?9:0);
				else if( this is ItiImage )
					nDefaultNameIndex = (int)EnumDefaultObjectName.image + ((bIsCuttingInTable)?9:0);
				else if( this is ItiCheck )
					nDefaultNameIndex = (int)EnumDefaultObjectName.check + ((bIsCuttingInTable)?2:0);
				else if( this is ItiQRCode )
					nDefaultNameIndex = (int)EnumDefaultObjectName.qrcode + ((bIsCuttingInTable)?1:0);
				else if( this is ItiTableLink )
					nDefaultNameIndex = (int)EnumDefaultObjectName.tableLink;
				

				// Renaming needs the document to check for used names, so without one the name
				// stays as it is.
				if( nDefaultNameIndex == -1 || m_pDocument == null )
					return;

				// The name is replaced by the default name plus the new index only if the document
				// reports it as already used (check mode 0), or if a cut object sits in a table. A
				// unique custom name survives a change of index.
				string strObjAutoName = this.Name;
				int nTempIndex = -1;
				// 名前がオリジナルではない場合は、IDを加算する。
				if( m_pDocument.IsUsedName( strObjAutoName, ref nTempIndex, 0 ) ||
					( bIsCuttingInTable && this._iscutten ) )
					this.Name = ItiDrawObject.ObjectDefaultNameArrray[nDefaultNameIndex] + value.ToString();
			}
		}
		
		public	virtual System.Drawing.PointF Center
		{
			get{return _ptfcenter;}
			set
			{
				// Moves _Position so it stays centered on the new point with the same width and
				// height. Size and angle are untouched, and ResetRegion is not needed because a
				// pure move does not change the box's extent.
				_ptfcenter = value;
				this._Position = new System.Drawing.RectangleF( _ptfcenter.X - _Position.Width / 2, _ptfcenter.Y - _Position.Height / 2, _Position.Width, _Position.Height );
			}
		}

		public virtual System.Drawing.SizeF Size
		{
			get{return _szfsize;}
			set
			{
				// The value is the unrotated size; ResetRegion turns it into the rotated bounding
				// box around the current center.
				_szfsize = value;
				ResetRegion();
			}
		}
		/// <summary>
		/// When a subclass returns true, ResetRegion assigns through the Region property so the
		/// override's setter runs. Otherwise it writes _Position directly.
		/// </summary>
		public virtual bool MustGenerateRegionChange
		{
			get{ return false;}
		}
		public bool SetPreview
		{
			get{ return m_bIsPreviewRect;}
			set
			{
				m_bIsPreviewRect = value;
				// A group member spreads the flag to its parent and every sibling, so the whole
				// group previews together. The parent must be an ItiGroup for the cast to succeed.
				if( m_bIsGroupMember && m_itiGroupParent != null )
				{
					m_itiGroupParent.m_bIsPreviewRect = value;
					foreach( ItiDrawObject item in ((ItiGroup)m_itiGroupParent).m_listGroupObject )
					{
						if( item != this )
							item.m_bIsPreviewRect = value;
					}
				}
			}
		}
		
		public virtual System.Drawing.RectangleF Region
		{
			get
			{ //to read the private _Position variable
				return _Position;
			}
			set
			{
				//to write the private _Position Value
				// ItiShape.m_shape == ItiKindShape.line 
				// この場合、回転、拡大縮小した場合、元に戻らないため、下記の処理を実施する
				if ( this is ItiShape && ( ( ItiShape )this ).m_shape == ItiKindShape.line  )
				{
					// A line keeps the rectangle as given, even with a negative width or height,
					// and takes its size and center from the absolute extent. No rescaling or
					// angle handling happens for lines.
					_Position = value;
					_szfsize = new SizeF( Math.Abs( _Position.Width ), Math.Abs( _Position.Height ) );
					_ptfcenter =new PointF( Math.Min( _Position.Left, _Position.Right ) + Math.Abs( _szfsize.Width ) / 2 , 
									Math.Min( _Position.Top, _Position.Bottom ) + Math.Abs( _szfsize.Height ) / 2);
					return;
				}

				// Assigning the same rectangle changes nothing.
				if( _Position == value )
					return;
				// 主にスナップのグリット値をセットする場合処理。
				// 回転の処理を無しにすば良い
				if( _Position.Size == value.Size )
				{
					
					// A rectangle of the same size is a plain move: the box is taken as given and
					// the center recomputed, while size and angle stay as they are, so a rotated
					// object keeps its shape.
					_Position = value;
					
					_ptfcenter =new PointF( Math.Min( _Position.Left, _Position.Right ) + Math.Abs( _Position.Width ) / 2 , 
											Math.Min( _Position.Top, _Position.Bottom ) + Math.Abs( _Position.Height ) / 2);
					return;
				}

				// 幅、長を変更された場合はサイズを変更する
				float fWidthScaleFactor		= value.Width / _Position.Width;	// 幅拡大縮小率
				// The scale factors compare the new box with the old one, before _Position is
				// replaced. For example, old 40 x 20 and new 80 x 30 give 2 and 1.5.
				float fHeightScaleFactor	= value.Height / _Position.Height;	// 高さ拡大縮小率
				// The stored box is normalized to its minimum corner with positive extents, so a
				// drag past the opposite edge still yields a proper rectangle.
				_Position = new RectangleF(Math.Min( value.Left, value.Right ), Math.Min( value.Top, value.Bottom )
											, Math.Abs( value.Right - value.Left ), Math.Abs( value.Top - value.Bottom ));


				float fOldSizeHW	= _szfsize.Height / _szfsize.Width;	// H/W サイズ比
				float fOldRegionHW	= _Position.Height / _Position.Width;	// H/W 領域縮小率

				// Unrotated objects, and the degenerate cases where a ratio is zero or the size is
				// empty, take the box itself as their size and its middle as their center.
				if( _fcurl == 0 || _szfsize.IsEmpty || fOldSizeHW == 0 || fOldRegionHW == 0	)
				{	// nullObject or Rect
					this._szfsize = new SizeF( Math.Abs(_Position.Width), Math.Abs(_Position.Height) );
					_ptfcenter =new PointF( Math.Min( _Position.Left, _Position.Right )+ Math.Abs(_szfsize.Width)/2 , 
						Math.Min( _Position.Top, _Position.Bottom ) + Math.Abs(_szfsize.Height)/2);
					return;
				}

				// A rotated object scales its unrotated size by the same factors, recenters on the
				// new box and lets ResetRegion rebuild the box, which can differ from the value
				// passed in. Example: size 4 x 2 at 90 degrees has box 2 x 4. Setting box 4 x 8
				// gives factors 2 and 2, size 8 x 4, and a rebuilt box of 4 x 8.
				if( _fcurl != 0 )
				{
					// nullObject沖合いと同じ処理
					_szfsize = new SizeF(_szfsize.Width * fWidthScaleFactor, _szfsize.Height * fHeightScaleFactor);

					_ptfcenter = new PointF( Math.Min( _Position.Left, _Position.Right ) + Math.Abs(_Position.Width)/2 , 
											Math.Min( _Position.Top, _Position.Bottom ) + Math.Abs(_Position.Height)/2);					
					ResetRegion();
				}

			}
		}

		public virtual bool SetCopying
		{
			get{ return m_bCopying;	}
			set{ m_bCopying = value; }
		}

		public virtual bool SetSelection
		{
			get{return m_bIsSelecting;}
			set
			{
				// Group membership is derived here: having a parent marks the object as a member.
				// Selecting a member selects its group. Deselecting one deselects the group only
				// when no member is still selected and the group itself is not in the view's
				// selection list.
				m_bIsSelecting = value;
				if( m_itiGroupParent != null )
				{
					m_bIsGroupMember = true;
					if( value )
						m_itiGroupParent.SetSelection = true;
					else
					{
						ItiGroup itiGroup = m_itiGroupParent as ItiGroup;
						int nCount = 0;
						foreach( ItiDrawObject o in itiGroup.m_listGroupObject )
							if( o.SetSelection )
								nCount++;
						if( nCount == 0 && !ItiApp.MainFrame.View.SelctedObjectAll.Contains(m_itiGroupParent) )
							m_itiGroupParent.SetSelection = false;
					}
				}
				else
					m_bIsGroupMember = false;
			}
		}

		// リサイズ開始時の領域取得
		public System.Drawing.RectangleF OldRegion
		{
			get{ return rtOldRegion; }
		}

		public bool SetLockRate
		{
			get{return m_bLockRate;}
			set 
			{
				// Only objects already marked as group members reach the parent. Any locked member
				// locks the parent, and the parent unlocks only when no member remains locked.
				m_bLockRate = value;
				if(m_bIsGroupMember && m_itiGroupParent != null)
				{
					m_bIsGroupMember = true;
					if(value)
						m_itiGroupParent.SetLockRate = true;
					else
					{
						ItiGroup itiGroup = m_itiGroupParent as ItiGroup;
						int nCount = 0;
						foreach( ItiDrawObject o in itiGroup.m_listGroupObject )
						if( o.SetLockRate )
							nCount++;
						if( nCount == 0 )
							m_itiGroupParent.SetLockRate = false;
					}
				}
			}
		}
		public bool SetLockRegion
		{
			get
			{
				// A label table reports itself locked if its own flag is set or if any of its
				// text, check, image, shape or QR children is locked.
				if(this is ItiLabelTable && !m_bLockRegion)
				{
					//ラベル表の場合
					foreach( ItiRect item in ( this as ItiLabelTable ).m_listRects )
						if( item.SetLockRegion )	return true;

					foreach( ItiCheck item in ( this as ItiLabelTable ).m_listChecks )
						if( item.SetLockRegion )	return true;

					foreach( ItiImage item in ( this as ItiLabelTable ).m_listImages )
						if( item.SetLockRegion )	return true;

					foreach( ItiShape item in ( this as ItiLabelTable ).m_listShapes )
						if( item.SetLockRegion )	return true;

					foreach( ItiQRCode item in ( this as ItiLabelTable ).m_listQrcode )
						if( item.SetLockRegion )	return true;

				}

				return m_bLockRegion;
			}
			set
			{
				// Propagation to the group parent follows the same any-locked rule as SetLockRate.
				m_bLockRegion = value;
				if(m_bIsGroupMember && m_itiGroupParent != null)
				{
					m_bIsGroupMember = true;
					if(value)
						m_itiGroupParent.SetLockRegion = true;
					else
					{
						ItiGroup itiGroup = m_itiGroupParent as ItiGroup;
						int nCount = 0;
						foreach( ItiDrawObject o in itiGroup.m_listGroupObject )
							if( o.SetLockRegion )
								nCount++;
						if( nCount == 0 )
							m_itiGroupParent.SetLockRegion = false;
					}
				}


				// A label table then pushes the new value down to every child, so unlocking the
				// table also unlocks children that were locked individually.
				if( this is ItiLabelTable  )
				{
					//ラベル表の場合
					foreach( ItiRect item in ( this as ItiLabelTable ).m_listRects )
						item.SetLockRegion = value;

					foreach( ItiShape item in ( this as ItiLabelTable ).m_listShapes )
						item.SetLockRegion = value;

					foreach( ItiImage item in ( this as ItiLabelTable ).m_listImages )
						item.SetLockRegion = value;

					foreach( ItiCheck item in ( this as ItiLabelTable ).m_listChecks )
						item.SetLockRegion = value;

					foreach( ItiQRCode item in ( this as ItiLabelTable ).m_listQrcode )
						item.SetLockRegion = value;
				}
				
			}
		}
		public int ID
		{
			get{ return m_nIdentification;}
			set{m_nIdentification = value;}
		}
		#endregion

		#region Constructors & Destructor
		/// <summary>
		/// Seeds a Random with the previous ID, takes its first value as this object's ID, and
		/// stores that value as the next seed.
		/// </summary>
		private ItiDrawObject()
		{
			Random rdmGenerator = new Random(m_RandomSeed);
			m_nIdentification = rdmGenerator.Next();
			m_RandomSeed = m_nIdentification;
		}

		public void GenerateID()
		{
			Random rdmGenerator = new Random(m_RandomSeed);
			m_nIdentification = rdmGenerator.Next();
			m_RandomSeed = m_nIdentification;
		}

		/// <summary>
		/// With a null document only the ID is set. Otherwise the object gets an empty box, an
		/// index from the document and a default name. The name rules are tried in order: command
		/// line, label table in forced edit, duplicate names allowed, then a free counter.
		/// </summary>
		public ItiDrawObject( ItiDocument itiDoc ) : this()
		{
			if( itiDoc == null ) return;

			m_pDocument = itiDoc;
			// Goes through the virtual Region setter, so a subclass override of that setter runs
			// during base construction.
			this.Region = new System.Drawing.RectangleF();
			// デフォルト名
			// インデックスを昇順にしない場合　かつ　オブジェクト名を減らさない場合は、インデックスを増やさず、名前を使い回す
			if( ItiApp.bNoIncreaseIndex && ItiApp.bDuplicateName ) return;

			// Assigning Index may rename the object through the Index setter, but every path below
			// sets Name again.
			this.Index = m_pDocument.GetAvailableObjectIndex( this.GetType() );

			// Picks the base default-name entry for the object's kind; any kind not listed keeps
			// entry 0.
			int nIndex = 0; // ItiDrawObject.ObjectDefaultNameArrray の インデックス
			if( this is ItiRect ) nIndex = (int)EnumDefaultObjectName.textBox;
			else if ( this is ItiShape ) nIndex = (int)EnumDefaultObjectName.shape;
			else if ( this is ItiImage ) nIndex = (int)EnumDefaultObjectName.image;
			else if ( this is ItiTableLink ) nIndex = (int)EnumDefaultObjectName.tableLink;
			else if ( this is ItiRectSet ) nIndex = (int)EnumDefaultObjectName.setTexts;
			else if ( this is ItiRecogRegion ) nIndex = (int)EnumDefaultObjectName.recog;
			else if ( this is ItiGroup ) nIndex = (int)EnumDefaultObjectName.group;
			else if ( this is ItiCheck ) nIndex = (int)EnumDefaultObjectName.check;
			else if ( this is ItiLabelTable ) nIndex = (int)EnumDefaultObjectName.labelTable;
			else if ( this is ItiQRCode ) nIndex = (int)EnumDefaultObjectName.qrcode;
			else if ( this is ItiBarCode ) nIndex = (int)EnumDefaultObjectName.barcode;

			// In a command-line run the table and uniqueness checks are skipped, and the name is
			// the base name plus the index.
			if( ItiApp.IsProcessCommandLine )
			{
				this.Name = ObjectDefaultNameArrray[ nIndex ] + this.Index.ToString();
				return;
			}
			
			// While a label table is in forced edit, text boxes, checks, images and shapes switch
			// to their cut-line entries. Other kinds keep their base entry, and every kind takes
			// the index as suffix.
			ItiLabelTable itiTable = ItiApp.MainFrame.ForcedEdit_LabelTable;
			// キャッピング中は個別の名前を使う
			if( itiTable != null )
			{
				if( this is ItiRect ) nIndex = (int)EnumDefaultObjectName.cutLineTextBox;
				else if ( this is ItiCheck ) nIndex = (int)EnumDefaultObjectName.cutLineCheck;
				else if ( this is ItiImage ) nIndex = (int)EnumDefaultObjectName.cutLineImage;
				else if ( this is ItiShape ) nIndex = (int)EnumDefaultObjectName.cutLineShape;
			
				this.Name = ObjectDefaultNameArrray[ nIndex ] + this.Index.ToString();
				return;
			}

			// These five kinds get a name that is unused in the main frame's document, unless
			// duplicate names are allowed.
			if(	this is ItiRect ||
				this is ItiShape ||
				this is ItiImage ||
				this is ItiCheck ||
				this is ItiQRCode )
			{
				string strObjAutoName = ObjectDefaultNameArrray[ nIndex ] + this.Index.ToString();
				// 名前がオリジナルではなくても、
				// 重複可能の場合は、
				// オブジェクトIDを加算せず、同じ名前を使いまわす
				if( ItiApp.bDuplicateName == true )
				{
					this.Name = strObjAutoName;
					return;
				}

				// 名前がオリジナルではない場合は、自動的に加算する
				int nTempIndex = -1;

				// The suffix starts at 1 and climbs past every name the main frame's document
				// reports as used (check mode 2), independently of Index and of m_pDocument. If
				// the base name with 1 and with 2 is taken, the loop stops at 3.
				int nAdditonalNameSeed = 1;
	
				// 加算対象名前中、使用済み名を見つける
				while(true) 
				{ 
					strObjAutoName = ObjectDefaultNameArrray[ nIndex ] + nAdditonalNameSeed.ToString();
					if( ItiApp.MainFrame.Document.IsUsedName( strObjAutoName, ref nTempIndex ,2 ) )
						nAdditonalNameSeed++;
					else
						break;
				} 
				this.Name = strObjAutoName;
			}
			else
				this.Name = ObjectDefaultNameArrray[ nIndex ] + this.Index.ToString();
		}

		/// <summary>
		/// Runs only when Dispose was not called, because Dispose suppresses finalization.
		/// Following the standard pattern, it passes false.
		/// </summary>
		~ItiDrawObject()
		{
			Dispose(false);
			m_pDocument = null;
		}
		#endregion
		#region Dispose

		// インプリメンテーション IDisposable
		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize(this);
		}

		// オーバーロード
		public virtual void Refresh()
		{

		}

		/// <summary>
		/// Only marks the object as disposed, which makes repeated calls harmless here. Subclasses
		/// that hold resources override this method.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if(!this.disposed)
			{
				disposed=true;
			}
		}
		#endregion

 		#region DRAWING related Code
		// 「描画」
        public virtual void Draw(object sender, Graphics graphics, bool bprint, bool bPDF)
		{

		}
        // The workspace draws through this overload; objects that override only the one above draw there.
        public virtual void Draw(object sender, Graphics graphics, bool bprint, bool bPDF, bool bSelfPrint)
        {
            Draw(sender, graphics, bprint, bPDF);
        }
		// 白枠の「描画」
        public virtual void DrawOutline(object sender, Graphics graphics)
		{
			// While a resize is in progress, a selected object draws no frame unless it is being
			// shown as a copy.
			if (!(rtOldRegion.Location.IsEmpty && rtOldRegion.Size.IsEmpty))
			{	//サイズ調整中
				if( SetSelection && !SetCopying )
				{
					// コピー対象（青）の情報取得時以外は描画しない
					return;
				}
			}

			Pen discardedorangepen;
			discardedorangepen = new Pen( Color.FromArgb(255,  147, 147, 147), 1);
			
			SizeF szfPixelRealSize;
			// Converts document units to screen pixels: screen resolution over 72 times zoom, or
			// zoom alone when the document works in pixel units. can_reference_handle_of_arrange
			// and ClipRegion use the same factor.
			if( !ItiDocument.DisplaySystemPixelUnit )
				szfPixelRealSize = new SizeF( ItiApp.ScreenResolution.X / 72 * ItiApp.MainFrame.Document.m_fZoom, ItiApp.ScreenResolution.Y / 72 * ItiApp.MainFrame.Document.m_fZoom );
			else
				szfPixelRealSize = new SizeF( 1 * ItiApp.MainFrame.Document.m_fZoom,  1* ItiApp.MainFrame.Document.m_fZoom  );

            //Matrixを一時退避させる
            Matrix mxTemp = graphics.Transform;
			
            //原点を基準にMatrixを回転移動させる
            Point ptMainWndLoc = ItiApp.MainFrame.WorkspaceLocation;
			// Document coordinates have their origin at the background image's center, so the
			// transform shifts by half the image in pixels plus the workspace offset. Append
			// applies the shift after any existing transform, and mxTemp restores the caller's
			// transform on both exits.
			graphics.TranslateTransform( ItiApp.MainFrame.Document.BackgroundImage.Width / 2 * szfPixelRealSize.Width + ptMainWndLoc.X,
                ItiApp.MainFrame.Document.BackgroundImage.Height / 2 * szfPixelRealSize.Height + ptMainWndLoc.Y, MatrixOrder.Append );

            graphics.SmoothingMode = SmoothingMode.HighQuality;

			// Handles here are laid out in pixels, while GetHandlePoint builds the same layout in
			// document units for hit testing; both must keep the same handle order and formulas.
			PointF _real_ptfCenter = new PointF(_ptfcenter.X * szfPixelRealSize.Width, _ptfcenter.Y * szfPixelRealSize.Height);
			SizeF _real_szfSize = new SizeF( this._szfsize.Width * szfPixelRealSize.Width , this._szfsize.Height * szfPixelRealSize.Height );
			// オフセットをスクリーンの拡大率を考慮しないのは描画するポインタがスクリーンの拡大率をとっくに考慮している。
			float real_nTrackPointOffset = m_nTrackPointOffset;
			SizeF szfTrackPoint = new Size( (int)(2 * real_nTrackPointOffset),(int)( 2 * real_nTrackPointOffset ) );

			RectangleF[] trackpointRects = null;

			//4点幅の長い一半
			float fDialogLen = (float)Math.Sqrt( _real_szfSize.Width * _real_szfSize.Width / 4 + _real_szfSize.Height * _real_szfSize.Height / 4 );
			//4点幅の位置角度一半
			float fDialogAlpha = (float)Math.Atan2( (double)_szfsize.Height, (double)_szfsize.Width );
			// Corners come from the half-diagonal L and its angle alpha = atan2(h, w), shifted by
			// the rotation: top-left = center - L(cos(alpha + angle), sin(alpha + angle)). For 4 x
			// 2 unrotated, L = sqrt(5) and alpha is about 26.6 degrees, giving center - (2, 1).
			// Edge midpoints use half the width or height turned by the angle alone.
			float fDialogItemAlpha = (float)(this._fcurl * Math.PI/180.0 );


			// Indexes 0 to 7 run clockwise from top-left, with corners at even indexes and edge
			// midpoints at odd ones; index 8 is the larger rotation knob. The drawing loops below
			// and IsMouseOnHandle depend on this order.
			trackpointRects = new RectangleF[] 
			{
				// topLeft
				new RectangleF( new PointF( _real_ptfCenter.X - 
					(float)( fDialogLen * Math.Cos( fDialogAlpha + fDialogItemAlpha ) ) - real_nTrackPointOffset,
					_real_ptfCenter.Y - (float)( fDialogLen * Math.Sin( fDialogAlpha + fDialogItemAlpha ) ) - real_nTrackPointOffset ),szfTrackPoint ), 
				// topCenter
				new RectangleF( new PointF( _real_ptfCenter.X + 
					(float)( _real_szfSize.Height * Math.Sin( fDialogItemAlpha ) / 2 ) - real_nTrackPointOffset,
					_real_ptfCenter.Y - (float)( _real_szfSize.Height * Math.Cos( fDialogItemAlpha ) / 2 ) - real_nTrackPointOffset ),szfTrackPoint ),

				// topRight
				new RectangleF( new PointF( _real_ptfCenter.X + 
					(float)( fDialogLen * Math.Cos( fDialogAlpha - fDialogItemAlpha ) ) - real_nTrackPointOffset,
					_real_ptfCenter.Y - (float)( fDialogLen * Math.Sin( fDialogAlpha - fDialogItemAlpha ) ) - real_nTrackPointOffset ),szfTrackPoint ),
				// middleRight
				new RectangleF( new PointF( _real_ptfCenter.X + 
					(float)( _real_szfSize.Width * Math.Cos( fDialogItemAlpha ) / 2 ) - real_nTrackPointOffset,
					_real_ptfCenter.Y + (float)( _real_szfSize.Width * Math.Sin( fDialogItemAlpha ) / 2 ) - real_nTrackPointOffset ),szfTrackPoint ),

				// bottomRight
				new RectangleF( new PointF( _real_ptfCenter.X + 
					(float)( fDialogLen * Math.Cos( fDialogAlpha + fDialogItemAlpha ) ) - real_nTrackPointOffset,
					_real_ptfCenter.Y + (float)( fDialogLen * Math.Sin( fDialogAlpha + fDialogItemAlpha ) ) - real_nTrackPointOffset),szfTrackPoint ), 
				// bottomCenter
				new RectangleF( new PointF( _real_ptfCenter.X - 
					( float)( _real_szfSize.Height * Math.Sin( fDialogItemAlpha ) / 2 ) - real_nTrackPointOffset,
					_real_ptfCenter.Y + (float)( _real_szfSize.Height * Math.Cos( fDialogItemAlpha ) / 2 ) - real_nTrackPointOffset ),szfTrackPoint ),

				// bottomLeft
				new RectangleF( new PointF( _real_ptfCenter.X - 
					(float)( fDialogLen * Math.Cos( fDialogAlpha - fDialogItemAlpha ) ) - real_nTrackPointOffset,
					_real_ptfCenter.Y + (float)( fDialogLen * Math.Sin( fDialogAlpha - fDialogItemAlpha ) ) - real_nTrackPointOffset),szfTrackPoint ),
				// middleLeft
				new RectangleF( new PointF( _real_ptfCenter.X - 
					(float)( _real_szfSize.Width * Math.Cos( fDialogItemAlpha ) / 2 ) - real_nTrackPointOffset,
					_real_ptfCenter.Y - (float)( _real_szfSize.Width * Math.Sin( fDialogItemAlpha ) / 2 ) - real_nTrackPointOffset ),szfTrackPoint ),

				// rotator
				new RectangleF( new PointF( _real_ptfCenter.X + 
					(float)( ( _real_szfSize.Height / 2 + RotateHeight * szfPixelRealSize.Width / ItiApp.MainFrame.Document.m_fZoom ) * Math.Sin( fDialogItemAlpha ) ) - 1.5f * real_nTrackPointOffset,
					_real_ptfCenter.Y - (float)( ( _real_szfSize.Height / 2 + RotateHeight * szfPixelRealSize.Height / ItiApp.MainFrame.Document.m_fZoom ) * Math.Cos( fDialogItemAlpha ) ) - 1.5f * real_nTrackPointOffset),new SizeF( 3 * real_nTrackPointOffset, 3 * real_nTrackPointOffset))
				}; 

			// A copy preview draws only the rotated outline: corner i - 2 joins corner i % 8 for i
			// = 2, 4, 6 and 8, so the pairs are 0-2, 2-4, 4-6 and 6-0.
			if(SetCopying)
			{
				// サイズ調整中コピー状況を描画
				for( int i = 2; i <= 8; i += 2 )
				{
					PointF ptStart = new PointF( ( trackpointRects[i -2].Left + trackpointRects[i -2].Right ) / 2,
						( trackpointRects[i -2].Top + trackpointRects[i -2].Bottom ) / 2	) ;

					PointF ptEnd = new PointF( ( trackpointRects[i % 8].Left + trackpointRects[i % 8].Right ) / 2,
						( trackpointRects[i % 8].Top + trackpointRects[i % 8].Bottom ) / 2	);

					//切れる前の一端へ描き
					graphics.DrawLine( discardedorangepen, ptStart ,ptEnd );
				}
				graphics.Transform = mxTemp;
				return;
			}
			// サイズ調整中じゃない場合は白を描画
			if( this.CanRotate && ItiApp.MainFrame.View.SelctedObjectAll.Count == 1 )
			{
				// The knob and its stem from the top-center handle appear only for a rotatable
				// object that is the sole selection. Group members get a gray knob crossed by an X
				// instead of a yellow one.
				graphics.DrawLine( discardedorangepen, trackpointRects[1].Left + trackpointRects[1].Width / 2,
					trackpointRects[1].Top + trackpointRects[1].Height / 2,
					trackpointRects[trackpointRects.Length - 1].Left + trackpointRects[trackpointRects.Length - 1].Width / 2,
					trackpointRects[trackpointRects.Length - 1].Top + trackpointRects[trackpointRects.Length - 1].Height / 2);
				graphics.FillEllipse( m_bIsGroupMember?Brushes.LightGray:Brushes.Yellow, trackpointRects[trackpointRects.Length - 1] );
				graphics.DrawEllipse( discardedorangepen, trackpointRects[trackpointRects.Length - 1] );
				if( m_bIsGroupMember )
				{
					graphics.DrawLine( discardedorangepen
						, trackpointRects[trackpointRects.Length - 1].Left + 1.5f
						, trackpointRects[trackpointRects.Length - 1].Top + 1.5f
						, trackpointRects[trackpointRects.Length - 1].Right - 1.5f
						, trackpointRects[trackpointRects.Length - 1].Bottom - 1.5f );

					graphics.DrawLine( discardedorangepen
						, trackpointRects[trackpointRects.Length - 1].Right - 1.5f
						, trackpointRects[trackpointRects.Length - 1].Top + 1.5f
						, trackpointRects[trackpointRects.Length - 1].Left + 1.5f
						, trackpointRects[trackpointRects.Length - 1].Bottom - 1.5f );
				}

			}


			// Unrotated, only the edge-midpoint handles (odd indexes) can turn yellow as alignment
			// handles; rotated, any of the eight can. Other handles are white, or gray with an X
			// for group members, and every one gets a gray border.
			if( this._fcurl == 0 )
			{
				for( int i = 0; i < trackpointRects.Length - 1; i++ )
				{
					if( i % 2 != 0 && this.can_reference_handle_of_arrange( trackpointRects[i] ) && ItiRegistry.AutoValue.ItiShowAlignHandle)
						graphics.FillRectangle( Brushes.Yellow, trackpointRects[i] );//ソリッドイエロー
					else
					{
						graphics.FillRectangle( m_bIsGroupMember?Brushes.LightGray:Brushes.White, trackpointRects[i] );
						if( m_bIsGroupMember )
						{
							graphics.DrawLine( discardedorangepen
								, Convert.ToInt32( trackpointRects[i].Left )
								, Convert.ToInt32( trackpointRects[i].Top )
								, Convert.ToInt32( trackpointRects[i].Right )
								, Convert.ToInt32( trackpointRects[i].Bottom ) );
							graphics.DrawLine( discardedorangepen
								, Convert.ToInt32( trackpointRects[i].Right )
								, Convert.ToInt32( trackpointRects[i].Top )
								, Convert.ToInt32( trackpointRects[i].Left )
								, Convert.ToInt32( trackpointRects[i].Bottom ) );
						}
					}
					graphics.DrawRectangle( discardedorangepen, new Rectangle( Convert.ToInt32( trackpointRects[i].X ) , 
						Convert.ToInt32( trackpointRects[i].Y ), Convert.ToInt32( trackpointRects[i].Width ),
						Convert.ToInt32( trackpointRects[i].Height ) ) );
				}
			}
			else
			{
				for( int i = 0; i < trackpointRects.Length - 1; i++ )
				{
					if( this.can_reference_handle_of_arrange( trackpointRects[i] ) && ItiRegistry.AutoValue.ItiShowAlignHandle )
						graphics.FillRectangle( Brushes.Yellow, trackpointRects[i] );
					else
					{
						graphics.FillRectangle( m_bIsGroupMember?Brushes.LightGray:Brushes.White, trackpointRects[i] );
						if( m_bIsGroupMember )
						{
							graphics.DrawLine( discardedorangepen
								, Convert.ToInt32( trackpointRects[i].Left )
								, Convert.ToInt32( trackpointRects[i].Top )
								, Convert.ToInt32( trackpointRects[i].Right )
								, Convert.ToInt32( trackpointRects[i].Bottom ) );
							graphics.DrawLine( discardedorangepen
								, Convert.ToInt32( trackpointRects[i].Right )
								, Convert.ToInt32( trackpointRects[i].Top )
								, Convert.ToInt32( trackpointRects[i].Left )
								, Convert.ToInt32( trackpointRects[i].Bottom ) );
						}
					}
					graphics.DrawRectangle( discardedorangepen, new Rectangle( Convert.ToInt32( trackpointRects[i].X ) , Convert.ToInt32( trackpointRects[i].Y ), 
						Convert.ToInt32( trackpointRects[i].Width ), Convert.ToInt32( trackpointRects[i].Height ) ) );
				}
			}

			// The reference object for equal sizing is marked by a red square over its top-left
			// handle.
			if( this.can_reference_object_of_equal_size() && ItiRegistry.AutoValue.ItiShowSizeHandle )
			{
				graphics.DrawRectangle( Pens.Red
					, new Rectangle( Convert.ToInt32( trackpointRects[0].X )
					, Convert.ToInt32( trackpointRects[0].Y )
					, Convert.ToInt32( trackpointRects[0].Width )
					, Convert.ToInt32( trackpointRects[0].Height )) );
			}

			graphics.Transform = mxTemp;
		}
        // 直線の「描画」
        // rtRectangle:  pixel format on window client.
		public virtual void DrawTrackline(object sender, System.Drawing.Rectangle rtRectangle)
		{
			// 常にTrackerを描画するようにします。

			if( !rtLast.IsEmpty )
			{
				// DrawReversibleFrame inverts screen pixels, so drawing the previous frame again
				// erases it; the new frame is then drawn and remembered. An empty rectangle only
				// erases. sender must be a PictureBox, and each rectangle is converted to physical
				// pixels and then to screen coordinates.
				Rectangle rtRealScreen = ItiObjectView.ConvertToPhysicPixel( rtLast );
				rtRealScreen.Location = ((System.Windows.Forms.PictureBox)sender).PointToScreen( rtRealScreen.Location );
				ControlPaint.DrawReversibleFrame( rtRealScreen, ((System.Windows.Forms.PictureBox)sender).BackColor, FrameStyle.Dashed );	
			}
			if( !rtRectangle.IsEmpty )
			{
				Rectangle rt = ItiObjectView.ConvertToPhysicPixel( rtRectangle );
				rt.Location = ((System.Windows.Forms.PictureBox)sender).PointToScreen( rt.Location );
				ControlPaint.DrawReversibleFrame( rt, ((System.Windows.Forms.PictureBox)sender).BackColor, FrameStyle.Dashed );	
			}
			// Stored even when empty, which records that no frame is on screen.
			rtLast = rtRectangle;
		}

		#endregion

		#region Interactive
        public virtual bool IsMouseOnObject(PointF ptMouseLocation)
		{
			return false;
		}
        /// <summary>
        /// Tests a 1 x 1 rectangle at the mouse against the handles from GetHandlePoint. The first
        /// hit wins, and its array index plus one is cast to ItiEnumResize, so that enum's order
        /// must follow the handle array.
        /// </summary>
        public virtual BelneTo.ItiEnumResize IsMouseOnHandle(PointF ptMouseLocation, ref System.Windows.Forms.Cursor cursor)
		{
			RectangleF rectTestLegal = new RectangleF(ptMouseLocation, new Size(1, 1));

			RectangleF[] trackerRect	= this.GetHandlePoint();

			BelneTo.ItiEnumResize nResult = BelneTo.ItiEnumResize.none;
			// 角度を0～360の範囲に収める
			_fcurl = _fcurl < 0 ? _fcurl + 360 : _fcurl;
			_fcurl = _fcurl >= 360 ? _fcurl % 360 : _fcurl;

			// Counts the angle in 45-degree steps to the nearest step. Convert.ToInt32 rounds
			// halves to even, so 22.5 gives 0 and 67.5 gives 2.
			int nCurlDivide45 = Convert.ToInt32( _fcurl / 45 );
			for( int i = 0; i < trackerRect.GetLength( 0 ); i++ )
			{
				if( rectTestLegal.IntersectsWith( trackerRect[i] ) )
				{
					nResult = ( BelneTo.ItiEnumResize )( i + 1 );
					break;
				}
			}

			if( nResult == BelneTo.ItiEnumResize.none ){	cursor = Cursors.Default;	return BelneTo.ItiEnumResize.none;		}

			//図形回転用ハンドルの判定
			if( nResult == BelneTo.ItiEnumResize.resizeRotate )
			{
				// For the knob, the view's resize position is cleared. The knob is refused for
				// objects that cannot rotate, when several objects are selected, or while text is
				// being edited.
				ItiApp.MainFrame.View.m_itiRealResizePos = BelneTo.ItiEnumResize.none;
				//カーソル変更
				if( this.CanRotate == false || ItiApp.MainFrame.View.SelctedObjectAll.Count > 1 || 
					ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING )
				{
					cursor = Cursors.Default;//回転ハンドルが画像や円をつかんだ時用
					return BelneTo.ItiEnumResize.none;
				}
				cursor = MainFrame.m_cursorRotate != null ? MainFrame.m_cursorRotate : Cursors.SizeAll;
				return BelneTo.ItiEnumResize.resizeRotate;	//回転ハンドル番号を返す
			}

			// 加算単位は45度（0-7) nResult + nCurl(0- 7) スタートは 1でなければならないなので足す 
			int nDividedAngle = ( Convert.ToInt32( nResult ) + nCurlDivide45 ) % 8;
			// 元度に戻す
			nDividedAngle = nDividedAngle == 0 ? 8 : nDividedAngle;
			// The hit handle is shifted by the angle in 45-degree steps to find the screen
			// direction it now faces. At 90 degrees (2 steps), handle 1 maps to 3 and handle 7
			// maps to 9 % 8 = 1, and a result of 0 becomes 8. The view receives this rotated
			// position, while the caller gets the unrotated handle.
			ItiApp.MainFrame.View.m_itiRealResizePos = ( BelneTo.ItiEnumResize )nDividedAngle;

			// カーソルを変更
			switch( ( BelneTo.ItiEnumResize )nDividedAngle )
			{
				// The cursor follows the rotated direction, so a handle on a turned object shows
				// the cursor that belongs to the position it now occupies.
				case BelneTo.ItiEnumResize.resizeLeftTop:
				case BelneTo.ItiEnumResize.resizeRightBottom:
					cursor = Cursors.SizeNWSE;
					break;

				case BelneTo.ItiEnumResize.resizeRightTop:
				case BelneTo.ItiEnumResize.resizeLeftBottom:
					cursor = Cursors.SizeNESW;
					break;

				case BelneTo.ItiEnumResize.resizeTop:
				case BelneTo.ItiEnumResize.resizeBottom:
					cursor = Cursors.SizeNS;
					break;

				case BelneTo.ItiEnumResize.resizeRight:
				case BelneTo.ItiEnumResize.resizeLeft:
					cursor = Cursors.SizeWE;
					break;

				default:
					cursor = Cursors.Default;
					return BelneTo.ItiEnumResize.none;
			}

			return nResult; //8方向ハンドル番号を返す
		}

		public virtual bool IsEquals( ItiDrawObject itiObj )
		{
			return false;
		}
		#endregion

		#region virtual methods
        /// <summary>
        /// Same nine-handle layout as DrawOutline, but in document units around the object's own
        /// center, used for hit testing.
        /// </summary>
        public virtual RectangleF[] GetHandlePoint()
		{
			bool bIsRect = ( this is ItiRect );
			#region 回転オブジェクトトレーサーポイント取得
			PointF _real_ptfCenter = new PointF(_ptfcenter.X, _ptfcenter.Y);

			// オフセットをスクリーンの拡大率を考慮しないのは描画するポインタがスクリーンの拡大率をとっくに考慮している。
			float real_nTrackPointOffset = m_nTrackPointOffset / ItiApp.MainFrame.Document.m_fZoom;
			// The offset is divided by zoom and then doubled, so the hit area stays a fixed size
			// on screen at any zoom.
			real_nTrackPointOffset *= 2;
			SizeF szfTrackPoint = new SizeF( 2 * real_nTrackPointOffset, 2 * real_nTrackPointOffset );

			// Text boxes are padded by the offset on every side so their handles sit outside the
			// text; the corner angle still comes from the unpadded size.
			SizeF szfReaLSize = bIsRect ? new SizeF( _szfsize.Width + 2 * real_nTrackPointOffset, _szfsize.Height + 2 * real_nTrackPointOffset )
				: _szfsize;
			float fDialogLen = (float)Math.Sqrt( szfReaLSize.Width * szfReaLSize.Width / 4 + szfReaLSize.Height * szfReaLSize.Height / 4 );
			//4点幅の位置角度一半
			float fDialogAlpha = (float)Math.Atan2( (double)_szfsize.Height, (double)_szfsize.Width );
			float fDialogItemAlpha = (float)(this._fcurl * Math.PI/180.0 );

			return new RectangleF[] 
			{
				// topLeft
				new RectangleF( new PointF( _real_ptfCenter.X - 
					(float)( fDialogLen * Math.Cos( fDialogAlpha + fDialogItemAlpha ) ) - real_nTrackPointOffset,
					_real_ptfCenter.Y - (float)( fDialogLen * Math.Sin( fDialogAlpha + fDialogItemAlpha ) ) - real_nTrackPointOffset ),szfTrackPoint ), 
				// topCenter
				new RectangleF( new PointF( _real_ptfCenter.X + 
					(float)(szfReaLSize.Height * Math.Sin( fDialogItemAlpha ) / 2 ) - real_nTrackPointOffset,
					_real_ptfCenter.Y - (float)(szfReaLSize.Height * Math.Cos( fDialogItemAlpha ) / 2 ) - real_nTrackPointOffset ), szfTrackPoint),

				// topRight
				new RectangleF( new PointF( _real_ptfCenter.X + 
					(float)( fDialogLen * Math.Cos( fDialogAlpha - fDialogItemAlpha ) ) - real_nTrackPointOffset,
					_real_ptfCenter.Y - (float)( fDialogLen * Math.Sin( fDialogAlpha - fDialogItemAlpha ) ) - real_nTrackPointOffset ), szfTrackPoint),
				// middleRight
				new RectangleF( new PointF( _real_ptfCenter.X + 
					(float)(szfReaLSize.Width * Math.Cos( fDialogItemAlpha ) / 2 ) - real_nTrackPointOffset,
					_real_ptfCenter.Y + (float)(szfReaLSize.Width * Math.Sin( fDialogItemAlpha ) / 2 ) - real_nTrackPointOffset ), szfTrackPoint),

				// bottomRight
				new RectangleF( new PointF(  _real_ptfCenter.X  + (float)( fDialogLen * Math.Cos( fDialogAlpha + fDialogItemAlpha ) ) - real_nTrackPointOffset,
					_real_ptfCenter.Y + (float)( fDialogLen * Math.Sin( fDialogAlpha + fDialogItemAlpha ) ) - real_nTrackPointOffset), szfTrackPoint), 
				// bottomCenter
				new RectangleF( new PointF( _real_ptfCenter.X -
					(float)(szfReaLSize.Height * Math.Sin( fDialogItemAlpha ) / 2 ) - real_nTrackPointOffset,
					_real_ptfCenter.Y + (float)(szfReaLSize.Height * Math.Cos( fDialogItemAlpha ) / 2 ) - real_nTrackPointOffset), szfTrackPoint),

				// bottomLeft
				new RectangleF( new PointF( _real_ptfCenter.X -
					(float)( fDialogLen * Math.Cos( fDialogAlpha - fDialogItemAlpha ) ) - real_nTrackPointOffset,
					_real_ptfCenter.Y + (float)( fDialogLen * Math.Sin( fDialogAlpha - fDialogItemAlpha ) ) - real_nTrackPointOffset), szfTrackPoint),
				// middleLeft
				new RectangleF( new PointF( _real_ptfCenter.X - 
					(float)(szfReaLSize.Width * Math.Cos( fDialogItemAlpha ) / 2 ) - real_nTrackPointOffset,
					_real_ptfCenter.Y - (float)(szfReaLSize.Width * Math.Sin( fDialogItemAlpha ) / 2 ) - real_nTrackPointOffset ), szfTrackPoint),

				// rotator
				new RectangleF( new PointF( _real_ptfCenter.X + 
					(float)( ( szfReaLSize.Height / 2 + RotateHeight / ItiApp.MainFrame.Document.m_fZoom) * Math.Sin( fDialogItemAlpha ) ) - 1.5f * real_nTrackPointOffset,
					_real_ptfCenter.Y - (float)( ( szfReaLSize.Height / 2 + RotateHeight / ItiApp.MainFrame.Document.m_fZoom) * Math.Cos( fDialogItemAlpha ) ) - 1.5f * real_nTrackPointOffset),
					new SizeF( 3 * real_nTrackPointOffset, 3 * real_nTrackPointOffset))
			}; 
			#endregion
		}

		/// <summary>
		/// オブジェクトの８点方向
		/// enumSnapDirection :左 左上 上 右上 右 右下 下 左下の何れか
		/// return : 指定方向の座標を返す
		/// </summary>
		/// <param name="enumSnapDirection"></param>
		/// <returns></returns>
		public virtual PointF GetCornerPoint(ItiGridSnapDirection enumSnapDirection)
		{
			// Uses the same formulas as ResetRegion without handle offsets, returning the rotated
			// corner or edge midpoint in document units; an unlisted direction returns
			// PointF.Empty. For a 4 x 2 object turned 90 degrees, Right is center + (0, 2).
			PointF ptfCenter = new PointF( _ptfcenter.X, _ptfcenter.Y );
			SizeF szfSize = this._szfsize;
			float fDialogLen = (float)Math.Sqrt( szfSize.Width * szfSize.Width / 4 + szfSize.Height * szfSize.Height / 4);
			//4点幅の位置角度一半
			float fDialogAlpha = (float)Math.Atan2( (double)_szfsize.Height, (double)_szfsize.Width );
			float fDialogItemAlpha = (float)(this._fcurl * Math.PI/180.0 );

			PointF ptfResult = PointF.Empty;

			switch( enumSnapDirection )
			{
				case ItiGridSnapDirection.LeftTop:
					ptfResult = new PointF( ptfCenter.X - (float)( fDialogLen * Math.Cos( fDialogAlpha + fDialogItemAlpha ) ) ,
						ptfCenter.Y - (float)( fDialogLen * Math.Sin( fDialogAlpha + fDialogItemAlpha ) ));
					break;

				case ItiGridSnapDirection.RightTop:
					ptfResult = new PointF( ptfCenter.X + (float)( fDialogLen * Math.Cos( fDialogAlpha - fDialogItemAlpha ) ),
						ptfCenter.Y - (float)( fDialogLen * Math.Sin( fDialogAlpha - fDialogItemAlpha ) ) );
					break;

				case ItiGridSnapDirection.LeftBottom:
					ptfResult = new PointF( ptfCenter.X - (float)( fDialogLen * Math.Cos( fDialogAlpha - fDialogItemAlpha ) ),
						ptfCenter.Y + (float)( fDialogLen * Math.Sin( fDialogAlpha - fDialogItemAlpha ) ) );
					break;

				case ItiGridSnapDirection.RightBottom:
					ptfResult = new PointF( ptfCenter.X + (float)( fDialogLen * Math.Cos( fDialogAlpha + fDialogItemAlpha ) ),
						ptfCenter.Y + (float)( fDialogLen * Math.Sin( fDialogAlpha + fDialogItemAlpha ) ) );
					break;

				case ItiGridSnapDirection.Left:
					ptfResult = new PointF( ptfCenter.X - (float)( _szfsize.Width / 2 * Math.Cos( fDialogItemAlpha ) ),
						ptfCenter.Y - (float)( _szfsize.Width / 2 * Math.Sin( fDialogItemAlpha ) ) );
					break;

				case ItiGridSnapDirection.Right:
					ptfResult = new PointF( ptfCenter.X + (float)( _szfsize.Width / 2 * Math.Cos( fDialogItemAlpha ) ),
						ptfCenter.Y + (float)( _szfsize.Width / 2 * Math.Sin( fDialogItemAlpha ) ) );
					break;

				case ItiGridSnapDirection.Top:
					ptfResult = new PointF( ptfCenter.X + (float)( _szfsize.Height / 2 * Math.Sin( fDialogItemAlpha ) ),
						ptfCenter.Y - (float)( _szfsize.Height / 2 * Math.Cos( fDialogItemAlpha ) ) );
					break;

				case ItiGridSnapDirection.Bottom:
					ptfResult = new PointF( ptfCenter.X - (float)( _szfsize.Height / 2 * Math.Sin( fDialogItemAlpha ) ),
						ptfCenter.Y + (float)( _szfsize.Height / 2 * Math.Cos( fDialogItemAlpha ) ) );
					break;
			}

			return ptfResult;
		}
		public virtual bool ParsingItiXML( string strValue )
		{
			return false;
		}
		public virtual Type GetPropertyType()
		{
			return typeof(BelneTo.PropSheet.Commons.ItiFixSubTab);
		}

		//グループ化用
		public virtual bool CanRotate { get { return true; } }
		#endregion

        
		#region Moving/Resizing

		/// <summary>
		/// Handles one step of a mouse drag, always measured from the mouse-down point rather than
		/// from the previous step. The first call snapshots center, size, angle and box, and each
		/// later call rebuilds the geometry from that snapshot plus the total offset. It does
		/// nothing without a document or unless nIsMovingMode is 2, and EndResize or CancelResize
		/// must follow so the next drag takes a fresh snapshot.
		/// </summary>
		public virtual void Resize(BelneTo.ItiEnumResize m_itiResizeState, PointF ptMouseDown, PointF ptMousePoint, int nIsMovingMode)
		{
			if( m_pDocument == null ) return;
			if( nIsMovingMode != 2 ) return;

			// 移動の座標
			PointF ptDistanceMove = new PointF( ptMousePoint.X - ptMouseDown.X,
				ptMousePoint.Y - ptMouseDown.Y );

			float fUserSetNotUpdateCurl = 0;
			PointF ptTransformed = new PointF();
			RectangleF rtSourceBound				= new RectangleF();

			// リサイズ開始時の状態を記憶
			if( rtOldPos.Location.IsEmpty && rtOldPos.Size.IsEmpty )
			{
				rtOldPos = new RectangleF( new PointF( _ptfcenter.X, _ptfcenter.Y ), _szfsize );
				fOldAngle = _fcurl;
				rtOldRegion = _Position;
			}

			// 移動量を回転前の座標系に変換
			ptTransformed.X = (float)( Math.Sqrt( ptDistanceMove.X * ptDistanceMove.X + ptDistanceMove.Y * ptDistanceMove.Y )
									* Math.Cos( Math.Atan2( ptDistanceMove.Y, ptDistanceMove.X ) - ( _fcurl * Math.PI / 180 ) ) );
			// With the line above, this turns the drag vector by minus the angle, expressing it in
			// the object's own axes. At 90 degrees, a drag of (0, 10) becomes (10, 0), a pure
			// widening.
			ptTransformed.Y = (float)( Math.Sqrt( ptDistanceMove.X * ptDistanceMove.X + ptDistanceMove.Y * ptDistanceMove.Y )
									* Math.Sin( Math.Atan2( ptDistanceMove.Y, ptDistanceMove.X ) - ( _fcurl * Math.PI / 180 ) ) );

			// rtSourceBound starts as the snapshot, so its Location is a center. The cases below
			// move that center by half the drag so the opposite side stays put.
			rtSourceBound.Location = new PointF( rtOldPos.X, rtOldPos.Y );
			rtSourceBound.Size = rtOldPos.Size; //移動前の長方形の範囲

			fUserSetNotUpdateCurl				= _fcurl;
			float fSourceBoundHW					= ( rtOldPos.Height / rtOldPos.Width ); //長方形の高/幅比を求める。
			float fSourceDiscardedRectangleHW		= 1;
			// シフトキーだけがダウンされた時は比率を固定する
			bool bIsLockRateWhenReszie				= ( Control.ModifierKeys == Keys.Shift );
			int nAlreadyChangedFlag					= 0; // 0 変更してない 1 角度だけ変更した 2 移動しか処理なかった
			switch( m_itiResizeState )
			{
				case BelneTo.ItiEnumResize.resizeRotate:	// Rotate all
					nAlreadyChangedFlag = 1;
					// Angle of the mouse around the center, measured clockwise from straight up: a
					// mouse directly right of the center gives 90, directly below gives 180. With
					// Shift it snaps to 15 degrees, so 37 becomes 30.
					fUserSetNotUpdateCurl = (float)( Math.Atan2( ( ptMousePoint.X - _ptfcenter.X), _ptfcenter.Y - ptMousePoint.Y ) * 180 / Math.PI );
					if( Control.ModifierKeys == Keys.Shift )
						fUserSetNotUpdateCurl = Convert.ToInt32( fUserSetNotUpdateCurl / 15 ) * 15;
					break;

				case BelneTo.ItiEnumResize.resizeLeftTop:	// resize left-top.
					// Corner drag: the center moves by half the raw drag, and the size changes by
					// the drag in object axes, minus for left or top and plus for right or bottom.
					rtSourceBound.Location = new PointF( rtSourceBound.X + ptDistanceMove.X / 2,
						rtSourceBound.Y + ptDistanceMove.Y / 2 );
					SizeF sizeTmp = rtSourceBound.Size;
					rtSourceBound.Size = new SizeF( sizeTmp.Width - ptTransformed.X, rtSourceBound.Size.Height - ptTransformed.Y );

					// With the ratio locked, the size is pulled back to the snapshot's
					// height-to-width ratio by trimming the side that overshoots. Example: a 100 x
					// 50 snapshot (ratio 0.5) dragged to 140 x 90 has ratio about 0.64, so the
					// height becomes 140 * 0.5 = 70.
					if( SetLockRate || bIsLockRateWhenReszie )
					{
						if( rtSourceBound.Width != 0 && rtOldPos.Width != 0)
						{
							fSourceDiscardedRectangleHW = Math.Abs(rtSourceBound.Height/rtSourceBound.Width );

							if( fSourceDiscardedRectangleHW < fSourceBoundHW )
							{
								if( fSourceBoundHW != 0 ){ rtSourceBound.Width = (float)(rtSourceBound.Height/fSourceBoundHW );}
							}
							else
								rtSourceBound.Height = rtSourceBound.Width * fSourceBoundHW;

							#region 角度取得
							// The center is then recomputed from the snapshot: the length of the
							// size change is laid along a direction built from the snapshot's
							// aspect and the angle, and half of it is applied with signs set by
							// whether each side grew or shrank.
							double fMouseAngle = ( Math.PI / 2 - ( -_fcurl * Math.PI / 180 + 
								Math.Atan2( (double)rtOldPos.Width, (double)rtOldPos.Height ) ) );
							// 対角線の長さ
							double fLength = Math.Sqrt( ( rtSourceBound.Width - rtOldPos.Width ) * ( rtSourceBound.Width - rtOldPos.Width ) + ( rtSourceBound.Height - rtOldPos.Height ) * ( rtSourceBound.Height - rtOldPos.Height ) );
							ptDistanceMove.X = (float)(fLength * Math.Cos( fMouseAngle ));
							ptDistanceMove.Y = (float)(fLength * Math.Sin( fMouseAngle ));
							rtSourceBound.Location = new PointF( rtOldPos.X + Math.Sign( rtOldPos.Width - rtSourceBound.Width ) * ptDistanceMove.X / 2 , 
								rtOldPos.Y + Math.Sign( rtOldPos.Height - rtSourceBound.Height ) * ptDistanceMove.Y / 2);
							#endregion
						}

					}
					break;
				
				case BelneTo.ItiEnumResize.resizeRightBottom:	// resize right-bottom.
					rtSourceBound.Location = new PointF( rtSourceBound.Location.X + ptDistanceMove.X / 2,
						rtSourceBound.Location.Y + ptDistanceMove.Y / 2 );
					rtSourceBound.Size = new SizeF( rtSourceBound.Size.Width + ptTransformed.X, rtSourceBound.Size.Height + ptTransformed.Y );

					if( SetLockRate ||  bIsLockRateWhenReszie )
					{
						if( rtSourceBound.Width != 0 && rtOldPos.Width != 0)
						{
							fSourceDiscardedRectangleHW = Math.Abs(rtSourceBound.Height/rtSourceBound.Width );

							if( fSourceDiscardedRectangleHW < fSourceBoundHW )
							{
								if( fSourceBoundHW != 0 ){ rtSourceBound.Width = (float)(rtSourceBound.Height/fSourceBoundHW );}
							}
							else
								rtSourceBound.Height = rtSourceBound.Width * fSourceBoundHW;

							#region 角度取得
							double fMouseAngle = ( Math.PI / 2 - ( -_fcurl * Math.PI / 180 + 
								Math.Atan2( (double)rtOldPos.Width, (double)rtOldPos.Height ) ) );
							// 対角線の長さ
							double fLength = Math.Sqrt( ( rtSourceBound.Width - rtOldPos.Width ) * ( rtSourceBound.Width - rtOldPos.Width ) + ( rtSourceBound.Height - rtOldPos.Height ) * ( rtSourceBound.Height - rtOldPos.Height ) );
							ptDistanceMove.X = (float)(fLength * Math.Cos( fMouseAngle ));
							ptDistanceMove.Y = (float)(fLength * Math.Sin( fMouseAngle ));
							rtSourceBound.Location = new PointF( rtOldPos.X - Math.Sign( rtOldPos.Width - rtSourceBound.Width ) * ptDistanceMove.X / 2, 
								rtOldPos.Y - Math.Sign( rtOldPos.Height - rtSourceBound.Height ) * ptDistanceMove.Y / 2);
							#endregion
						}


					}
					break;

				// The two mixed corners repeat these steps, differing from the first two in the
				// sign the angle takes when building the direction for the center.
				case BelneTo.ItiEnumResize.resizeLeftBottom:	// resize left-bottom.
					rtSourceBound.Location = new PointF( rtSourceBound.Location.X + ptDistanceMove.X / 2, 
						rtSourceBound.Location.Y + ptDistanceMove.Y / 2 );
					rtSourceBound.Size = new SizeF( rtSourceBound.Size.Width - ptTransformed.X, rtSourceBound.Size.Height 
						+ ptTransformed.Y );

					if( SetLockRate || bIsLockRateWhenReszie )
					{
						if( rtSourceBound.Width != 0 && rtOldPos.Width != 0)
						{
							fSourceDiscardedRectangleHW = Math.Abs(rtSourceBound.Height/rtSourceBound.Width );

							if( fSourceDiscardedRectangleHW < fSourceBoundHW )
							{
								if( fSourceBoundHW != 0 ){ rtSourceBound.Width = (float)(rtSourceBound.Height/fSourceBoundHW );}
							}
							else
								rtSourceBound.Height = rtSourceBound.Width * fSourceBoundHW;

							#region 角度取得
							double fMouseAngle = ( Math.PI / 2 - Math.Atan2( (double)rtOldPos.Width, (double)rtOldPos.Height )
								+ ( - _fcurl* Math.PI / 180 ) );
							// 対角線の長さ
							double fLength = Math.Sqrt( ( rtSourceBound.Width - rtOldPos.Width ) * ( rtSourceBound.Width - rtOldPos.Width ) + ( rtSourceBound.Height - rtOldPos.Height ) * ( rtSourceBound.Height - rtOldPos.Height ) );
							ptDistanceMove.X = (float)(fLength * Math.Cos( fMouseAngle ));
							ptDistanceMove.Y = (float)(fLength * Math.Sin( fMouseAngle ));
							rtSourceBound.Location = new PointF( rtOldPos.X + Math.Sign( rtOldPos.Width - rtSourceBound.Width ) * ptDistanceMove.X / 2 , rtOldPos.Y - Math.Sign( rtOldPos.Height - rtSourceBound.Height ) * ptDistanceMove.Y / 2);
							#endregion
						}
					}
					break;

				case BelneTo.ItiEnumResize.resizeRightTop:	// resize right-top.
					rtSourceBound.Location = new PointF( rtSourceBound.Location.X + ptDistanceMove.X / 2, 
						rtSourceBound.Location.Y + ptDistanceMove.Y / 2 );
					rtSourceBound.Size = new SizeF( rtSourceBound.Size.Width + ptTransformed.X, rtSourceBound.Size.Height - ptTransformed.Y );


					if( SetLockRate || bIsLockRateWhenReszie )
					{
						if( rtSourceBound.Width != 0 && rtOldPos.Width != 0)
						{
							fSourceDiscardedRectangleHW = Math.Abs(rtSourceBound.Height/rtSourceBound.Width );

							if( fSourceDiscardedRectangleHW < fSourceBoundHW )
							{
								if( fSourceBoundHW != 0 ){ rtSourceBound.Width = (float)(rtSourceBound.Height/fSourceBoundHW );}
							}
							else
								rtSourceBound.Height = rtSourceBound.Width * fSourceBoundHW;

							#region 角度取得
							double fMouseAngle = ( Math.PI / 2 - Math.Atan2( (double)rtOldPos.Width, (double)rtOldPos.Height )
								+ ( - _fcurl* Math.PI / 180 ) );
							// 対角線の長さ
							double fLength = Math.Sqrt( ( rtSourceBound.Width - rtOldPos.Width ) * ( rtSourceBound.Width - rtOldPos.Width ) + ( rtSourceBound.Height - rtOldPos.Height ) * ( rtSourceBound.Height - rtOldPos.Height ) );
							ptDistanceMove.X = (float)(fLength * Math.Cos( fMouseAngle ));
							ptDistanceMove.Y = (float)(fLength * Math.Sin( fMouseAngle ));
							rtSourceBound.Location = new PointF( rtOldPos.X - Math.Sign( rtOldPos.Width - rtSourceBound.Width ) * ptDistanceMove.X / 2 , rtOldPos.Y + Math.Sign( rtOldPos.Height - rtSourceBound.Height ) * ptDistanceMove.Y / 2);
							#endregion
						}
					}
					break;

				case BelneTo.ItiEnumResize.resizeTop:	// resize top
					// Edge drags use only the drag component across that edge. The center shifts
					// by half of it, turned back into page axes, so at angle 0 a top drag of -10
					// moves the center up 5 and adds 10 to the height.
					rtSourceBound.Location = new PointF( rtSourceBound.Location.X - (float)( Math.Sin( _fcurl * Math.PI / 180 ) * ptTransformed.Y / 2 ),
						rtSourceBound.Location.Y +  (float)( Math.Cos( _fcurl * Math.PI / 180 ) * ptTransformed.Y / 2 ) );
					rtSourceBound.Size = new SizeF( rtSourceBound.Size.Width, rtSourceBound.Size.Height - ptTransformed.Y );
					break;

				case BelneTo.ItiEnumResize.resizeBottom:	// resize bottom.
					rtSourceBound.Location = new PointF( rtSourceBound.Location.X - (float)( Math.Sin( _fcurl * Math.PI / 180 ) * ptTransformed.Y / 2 ),
						rtSourceBound.Location.Y + (float) ( Math.Cos( _fcurl * Math.PI / 180 ) * ptTransformed.Y / 2 )  );
					rtSourceBound.Size = new SizeF( rtSourceBound.Size.Width , rtSourceBound.Size.Height + ptTransformed.Y );
					break;

				case BelneTo.ItiEnumResize.resizeLeft:	// resize left.
					rtSourceBound.Location = new PointF( rtSourceBound.Location.X + (float)( Math.Cos( _fcurl* Math.PI / 180 ) * ptTransformed.X / 2 ),
						rtSourceBound.Location.Y + (float) ( Math.Sin( _fcurl * Math.PI / 180 ) * ptTransformed.X / 2 ) );
					rtSourceBound.Size = new SizeF( rtSourceBound.Size.Width - ptTransformed.X, rtSourceBound.Size.Height );
					break;

				case BelneTo.ItiEnumResize.resizeRight:	// resize right.
					rtSourceBound.Location = new PointF( rtSourceBound.Location.X + (float) ( Math.Cos( _fcurl* Math.PI / 180 ) * ptTransformed.X / 2 ),
						rtSourceBound.Location.Y + (float) ( Math.Sin( _fcurl * Math.PI / 180 ) * ptTransformed.X / 2 )  );
					rtSourceBound.Size = new SizeF( rtSourceBound.Size.Width + ptTransformed.X, rtSourceBound.Size.Height );
					break;
				default:	// move.
				{
					// A move keeps size and angle and shifts the snapshot center by the drag. With
					// Shift only the larger component survives: (5, 3) becomes (5, 0) and (3, 5)
					// becomes (0, 5). Equal components end up vertical, because Y is compared with
					// X after X has been zeroed.
					nAlreadyChangedFlag = 2;
					// シフトキー押下時は水平または垂直にだけ移動する
					if( ( Control.ModifierKeys & Keys.Shift ) == Keys.Shift )
					{
						ptDistanceMove.X = Math.Abs( ptDistanceMove.X ) > Math.Abs( ptDistanceMove.Y ) ? ptDistanceMove.X : 0;
						ptDistanceMove.Y = Math.Abs( ptDistanceMove.Y ) > Math.Abs( ptDistanceMove.X ) ? ptDistanceMove.Y : 0;
					}
					rtSourceBound.Location = new PointF( rtSourceBound.X + ptDistanceMove.X
						, rtSourceBound.Y + ptDistanceMove.Y );
					
					break;
				}
			}
			// A width or height whose magnitude is below 1 becomes 1, so the object cannot
			// collapse. Larger negative values from dragging past the opposite edge pass through
			// and are made positive below.
			if( System.Math.Abs(rtSourceBound.Width) < 1 )
				rtSourceBound.Width	= 1;
			if( System.Math.Abs(rtSourceBound.Height) < 1 )
				rtSourceBound.Height = 1;

            //退避
            PointF ptfOldCenter	= new PointF( _ptfcenter.X, _ptfcenter.Y );
			// The current values, not the snapshot, are kept, so an out-of-bounds step falls back
			// to the last accepted state.
			SizeF _backup_szfOldSize	= new SizeF( _szfsize.Width, _szfsize.Height );
			float fOldCurl	= _fcurl;

            _ptfcenter			= rtSourceBound.Location;
            _szfsize					= new SizeF(Math.Abs(rtSourceBound.Width), Math.Abs(rtSourceBound.Height));
            _fcurl			= fUserSetNotUpdateCurl;
			// The angle becomes a whole number of degrees from 0 up to 360: -30.4 becomes
			// floor(329.6) = 329.
			_fcurl			= Convert.ToSingle( Math.Floor( ( _fcurl + 360f )% 360 ) );

            // The box is rebuilt so the bounds check below can read it through Region. The allowed
            // area normally runs from minus half the background image to one and a half times it
            // on each axis, in coordinates centered on the image.
            ResetRegion();

			// _real_rtBackGroundImage は　図形移動領域を制約するパラメータ
			RectangleF _real_rtBackGroundImage = new RectangleF( -m_pDocument.BackgroundImage.Width / 2,  -m_pDocument.BackgroundImage.Height / 2,
				m_pDocument.BackgroundImage.Width * 2, m_pDocument.BackgroundImage.Height * 2 );
			// ラベル表編集中はラベルのセル内に制限する
			if( ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING )
			{
				// While a label table is being edited, the allowed area is the edited cell, with
				// margins between cells. For a 210-wide table with 2 columns and a margin of 10,
				// each cell is 100 wide and column 1 starts at X + 110.
				ItiLabelTable itiTable	= ItiApp.MainFrame.ForcedEdit_LabelTable;
				SizeF _real_szfLabelCell = new SizeF( ( itiTable.Region.Width - itiTable.m_hMargin * ( itiTable.m_nNumColumns - 1 ) ) / itiTable.m_nNumColumns,
					( itiTable.Region.Height - itiTable.m_vMargin * ( itiTable.m_nNumRows - 1 ) ) / itiTable.m_nNumRows	);

				float realY = itiTable.Region.Y + ( _real_szfLabelCell.Height + itiTable.m_vMargin ) * itiTable.ForcedRowIdx;
				float realX = itiTable.Region.X + ( _real_szfLabelCell.Width + itiTable.m_hMargin ) * itiTable.ForcedColIdx;

				_real_rtBackGroundImage = new RectangleF( realX, realY, _real_szfLabelCell.Width, _real_szfLabelCell.Height	);
			}
			if( Region.Left < _real_rtBackGroundImage.Left 
				|| Region.Right > _real_rtBackGroundImage.Right 
				|| Region.Top < _real_rtBackGroundImage.Top 
				|| Region.Bottom > _real_rtBackGroundImage.Bottom )
			{
				// Rotations and resizes that leave the area are undone to the last accepted step.
				// A move is instead pushed back inside one axis at a time, so only the offending
				// axis is corrected.
				if( nAlreadyChangedFlag == 1 )	//Curve changed
				{
					_ptfcenter			= ptfOldCenter;
					_szfsize					= _backup_szfOldSize;
					_fcurl			= fOldCurl;
				}
				else if( nAlreadyChangedFlag == 2 )	// Moving
				{
					// Every correction reads the box from before any correction, which is still
					// consistent because _Position only changes in the ResetRegion call that
					// follows.
					if(Region.Left < _real_rtBackGroundImage.Left )
						_ptfcenter.X +=_real_rtBackGroundImage.Left - Region.Left;
					if(Region.Top < _real_rtBackGroundImage.Top )
						_ptfcenter.Y += _real_rtBackGroundImage.Top - Region.Top;
					if(Region.Right > _real_rtBackGroundImage.Right )
						_ptfcenter.X -= ( Region.Right - _real_rtBackGroundImage.Right );
					if(Region.Bottom > _real_rtBackGroundImage.Bottom )
						_ptfcenter.Y -= ( Region.Bottom - _real_rtBackGroundImage.Bottom );
				}
				else	// Resizing
				{
					_ptfcenter			= ptfOldCenter;
					_szfsize					= _backup_szfOldSize;
					_fcurl			= fOldCurl;
				}
				ResetRegion();	
			}
		}
        public virtual SizeF MinimumSize()
        {
            return new SizeF(1, 1);
        }

		/// <summary>
		/// Clearing both snapshots ends the drag: the next Resize takes a fresh snapshot, and
		/// DrawOutline stops treating the object as being resized.
		/// </summary>
		internal virtual void EndResize()
		{
			this.rtOldPos		= new Rectangle();
			this.rtOldRegion	= new Rectangle();
		}
		internal virtual void CancelResize()
		{

			// rtOldPos stores the center in its location, so it is restored as the center. The
			// bounds are then recomputed from the restored values.
			this._ptfcenter			= new PointF( this.rtOldPos.Left, this.rtOldPos.Top);
			this._szfsize					=this.rtOldPos.Size;
			this._fcurl			= this.fOldAngle;
			ResetRegion();

			this.rtOldPos		= new Rectangle();

			EndResize();
		}
		/// <summary>
		/// Mode 2 computes the ratio only when the field is 0, which mode 1 sets, so the ratio is
		/// taken once and then kept. Any mode outside 0 to 2 recomputes it on every call from the
		/// bounding box; a 100 x 50 box gives 0.5.
		/// </summary>
		public void CalcHW( int nIsMovingMode )
		{
			if( nIsMovingMode == 0 ) // ctrl but no shift
				fObjectHW = 1.0f;
			else if( nIsMovingMode == 1 ) // shift
				fObjectHW = 0;
			else if( nIsMovingMode == 2 ) //ctrl and shift
			{
				if( fObjectHW == 0 )
					// リサイズ開始時点で比率を算出
					fObjectHW = _Position.Height/_Position.Width;
			}
			else
				fObjectHW = _Position.Height/_Position.Width;
		}
        // この領域を見えるの全部算定計算
		public void ResetRegion()
		{
			// Rebuilds the bounding box from center, unrotated size and angle by rotating the four
			// corners and taking their extremes. Example: 4 x 2 at 90 degrees puts the corners at
			// center plus or minus (1, 2), so the box is 2 x 4.
			PointF ptMainCenter = _ptfcenter;
			SizeF szfMainSize = _szfsize;
			float fMainRadian = (float)(_fcurl*Math.PI/180.0);

			//4点幅の長い一半
			float fx = (float)Math.Sqrt( szfMainSize.Width * szfMainSize.Width / 4 + szfMainSize.Height * szfMainSize.Height / 4 );

			//4点幅の位置角度一半
			float falpha = (float)Math.Atan2( (double)szfMainSize.Height, (double)szfMainSize.Width );

			PointF[] ptf = new PointF[]
			{
				// 左上
				new PointF(ptMainCenter.X - (float)(fx*Math.Cos(falpha+fMainRadian)),
				ptMainCenter.Y - (float)(fx*Math.Sin(falpha+fMainRadian))),
			
				// 右上
				new PointF(ptMainCenter.X+(float)(fx*Math.Cos(falpha-fMainRadian)),
				ptMainCenter.Y - (float)(fx*Math.Sin(falpha-fMainRadian))),
			
				// 右下
				new PointF(ptMainCenter.X+(float)(fx*Math.Cos(falpha+fMainRadian)),
				ptMainCenter.Y + (float)(fx*Math.Sin(falpha+fMainRadian))),
			
				// 左下
				new PointF(ptMainCenter.X - (float)(fx*Math.Cos(falpha-fMainRadian)),
				ptMainCenter.Y +(float)(fx*Math.Sin(falpha-fMainRadian)))
			};

			// 取得した4点から矩形を算定
			RectangleF rt = new RectangleF( Math.Min(Math.Min(ptf[0].X,ptf[2].X)
											,Math.Min(ptf[1].X,ptf[3].X))
										,Math.Min(Math.Min(ptf[0].Y,ptf[2].Y)
											,Math.Min(ptf[1].Y,ptf[3].Y))
										,Math.Max(Math.Max(ptf[0].X,ptf[2].X)
											,Math.Max(ptf[1].X,ptf[3].X))
										,Math.Max(Math.Max(ptf[0].Y,ptf[2].Y)
											,Math.Max(ptf[1].Y,ptf[3].Y)));
			// The constructor above received the maxima in the width and height slots, so
			// subtracting left and top turns them into sizes; corners spanning x from 3 to 7 give
			// a width of 4.
			rt.Size = new SizeF( rt.Width - rt.Left, rt.Height - rt.Top );
			if(MustGenerateRegionChange)
			{
				Region = rt;
			}
			else
			{
				this._Position = rt;
			} 
		}

		#endregion
		#region rtOperation

		/// <summary>
		/// Returns the reference box for alignment according to the AlignLocation setting: the
		/// first or last object's box, or the union of every box for Most; any other setting falls
		/// back to the first. The list must not be empty.
		/// </summary>
		internal static RectangleF GetStandRegion( List<ItiDrawObject> list  )
		{
			ItiAlignLocatin nSrc = (ItiAlignLocatin)ItiRegistry.AutoValue.AlignLocation;

			switch( nSrc )
			{
				case ItiAlignLocatin.First:
					return list[0].Region;
				case ItiAlignLocatin.Last:
					return list[list.Count - 1].Region;
				case ItiAlignLocatin.Most:
				{
					RectangleF rt = new RectangleF( 0, 0, 0, 0);
					// An all-zero accumulator means nothing has been taken yet, so the first box
					// is copied. Union example: (0, 0, 10, 10) and (5, -5, 10, 10) give (0, -5,
					// 15, 15), with the top edge moving first and the right edge growing after.
					foreach ( ItiDrawObject o in list )
					{
						//Region属性は回転しても長方形なので、大丈夫です。
						RectangleF rtCurObj = new RectangleF(new PointF( Math.Min( o.Region.Left, o.Region.Right ), Math.Min( o.Region.Top, o.Region.Bottom )),
							new SizeF( Math.Abs(o.Region.Width), Math.Abs(o.Region.Height)) );

						if( rt.IsEmpty )
						{
							rt = rtCurObj;
							continue;
						}
						if( rtCurObj.Left < rt.Left )
							rt = new RectangleF( rtCurObj.Left, rt.Top, rt.Right - rtCurObj.Left, rt.Bottom - rt.Top );
						if( rtCurObj.Top < rt.Top )
							rt = new RectangleF( rt.Left, rtCurObj.Top, rt.Right - rt.Left, rt.Bottom - rtCurObj.Top );
						if( rtCurObj.Right > rt.Right )
							rt.Width = rtCurObj.Right - rt.Left;
						if( rtCurObj.Bottom > rt.Bottom )
							rt.Height = rtCurObj.Bottom - rt.Top;
					}
					return rt;
				}
				default:
					return list[0].Region;
			}
		}
	
		// 基準サイズ取得

		internal static SizeF GetStandSize( List<ItiDrawObject> list  )
		{
			// Only the First setting picks the first object; every other EqualSize setting picks
			// the last. The list must not be empty.
			ItiEqualSize nSrc = (ItiEqualSize)ItiRegistry.AutoValue.EqualSize;

			switch( nSrc )
			{
				case ItiEqualSize.First:
					return list[0].Size;
				default:
					return list[list.Count - 1].Size;

			}
		}
        public static BelneTo.Extension.ItiDataGrid.ItiDataGridLabelBCell.OBJECT_TYPE GetObjectType(System.Type objType)
        {
			// Matches exact types only, so subclasses of these types and kinds not listed, such as
			// ItiBarCode, map to NONE.
			if ( objType == typeof( ItiRect ) )
                return BelneTo.Extension.ItiDataGrid.ItiDataGridLabelBCell.OBJECT_TYPE.TEXT;
			else if ( objType == typeof( ItiShape ) )
                return BelneTo.Extension.ItiDataGrid.ItiDataGridLabelBCell.OBJECT_TYPE.SHAPE;
			else if ( objType == typeof( ItiImage ) )
                return BelneTo.Extension.ItiDataGrid.ItiDataGridLabelBCell.OBJECT_TYPE.IMAGE;
			else if ( objType == typeof( ItiQRCode ) )
                return BelneTo.Extension.ItiDataGrid.ItiDataGridLabelBCell.OBJECT_TYPE.QR;
			else if ( objType == typeof( ItiTableLink ) )
                return BelneTo.Extension.ItiDataGrid.ItiDataGridLabelBCell.OBJECT_TYPE.TABLELINK;
			else if ( objType == typeof( ItiRectSet ) )
                return BelneTo.Extension.ItiDataGrid.ItiDataGridLabelBCell.OBJECT_TYPE.SETTEXTS;
			else if ( objType == typeof( ItiRecogRegion ) )
                return BelneTo.Extension.ItiDataGrid.ItiDataGridLabelBCell.OBJECT_TYPE.RECOG;
			else if ( objType == typeof( ItiGroup ) )
                return BelneTo.Extension.ItiDataGrid.ItiDataGridLabelBCell.OBJECT_TYPE.GROUP;
			else if ( objType == typeof( ItiCheck ) )
                return BelneTo.Extension.ItiDataGrid.ItiDataGridLabelBCell.OBJECT_TYPE.CHECK;
			else if ( objType == typeof( ItiLabelTable ) )
                return BelneTo.Extension.ItiDataGrid.ItiDataGridLabelBCell.OBJECT_TYPE.LABELTABLE;
			else
                return BelneTo.Extension.ItiDataGrid.ItiDataGridLabelBCell.OBJECT_TYPE.NONE;
        }

		#endregion

		#region can_reference_method
		/// -----------------------------------------------------------------------------
		///  アラインハンドルを表示するかどうか
		///  
		///  @returns BOOL<br>
		/// -----------------------------------------------------------------------------
		protected bool can_reference_handle_of_arrange( RectangleF rtf_handle )
		{
			// A handle is an alignment handle when at least two objects are selected, this object
			// is the reference one (for Most, any selected object), and the handle reaches outside
			// the reference box. The box is scaled to pixels without the workspace offset, the
			// same space in which DrawOutline builds its handles.
			List<ItiDrawObject> lstSelectedObj = ItiApp.MainFrame.View.SelctedObjectAll ;

			if( lstSelectedObj.Count < 2 ) return false;

			SizeF szfPixelRealSize;
			if( !ItiDocument.DisplaySystemPixelUnit )
				szfPixelRealSize = new SizeF( ItiApp.ScreenResolution.X / 72 * ItiApp.MainFrame.Document.m_fZoom, ItiApp.ScreenResolution.Y / 72 * ItiApp.MainFrame.Document.m_fZoom );
			else
				szfPixelRealSize = new SizeF( 1 * ItiApp.MainFrame.Document.m_fZoom,1* ItiApp.MainFrame.Document.m_fZoom  );

			RectangleF rtf_bounds = new RectangleF ( this._Position.Left * szfPixelRealSize.Width, this._Position.Top * szfPixelRealSize.Height
				, this._Position.Width * szfPixelRealSize.Width, this._Position.Height * szfPixelRealSize.Height ) ;

			ItiAlignLocatin nSrc = ( ItiAlignLocatin )ItiRegistry.AutoValue.AlignLocation;

			switch( nSrc )
			{
				case ItiAlignLocatin.First:
					if( lstSelectedObj[0] == this ) //基準
						if( rtf_bounds.Top > rtf_handle.Top || rtf_bounds.Left > rtf_handle.Left || rtf_bounds.Right < rtf_handle.Right || rtf_bounds.Bottom < rtf_handle.Bottom )
							return true;
					break;
				case ItiAlignLocatin.Last:
					if( lstSelectedObj[lstSelectedObj.Count - 1] == this )
						if( rtf_bounds.Top > rtf_handle.Top || rtf_bounds.Left > rtf_handle.Left || rtf_bounds.Right < rtf_handle.Right || rtf_bounds.Bottom < rtf_handle.Bottom )
							return true;
					break;
				case ItiAlignLocatin.Most:
				{
					RectangleF rt = new RectangleF( 0, 0, 0, 0);
					foreach ( ItiDrawObject o in lstSelectedObj )
					{
						//Region属性は回転しても長方形なので、そのまま使います。
						RectangleF rtCurObj = new RectangleF(new PointF( Math.Min( o.Region.Left, o.Region.Right ), Math.Min( o.Region.Top, o.Region.Bottom )),
							new SizeF( Math.Abs(o.Region.Width), Math.Abs(o.Region.Height)) );

						if( rt.IsEmpty )
						{
							rt = rtCurObj;
							continue;
						}
						if( rtCurObj.Left < rt.Left )
							rt = new RectangleF( rtCurObj.Left, rt.Top, rt.Right - rtCurObj.Left, rt.Bottom - rt.Top );
						if( rtCurObj.Top < rt.Top )
							rt = new RectangleF( rt.Left, rtCurObj.Top, rt.Right - rt.Left, rt.Bottom - rtCurObj.Top );
						if( rtCurObj.Right > rt.Right )
							rt.Width = rtCurObj.Right - rt.Left;
						if( rtCurObj.Bottom > rt.Bottom )
							rt.Height = rtCurObj.Bottom - rt.Top;

					}
					rtf_bounds = new RectangleF( rt.Left * szfPixelRealSize.Width, rt.Top * szfPixelRealSize.Height
						, rt.Width * szfPixelRealSize.Width, rt.Height * szfPixelRealSize.Height  );

					// The handle counts if any of its edges lies outside the union box, so a
					// handle straddling an outer edge qualifies.
					if( rtf_bounds.Top > rtf_handle.Top || rtf_bounds.Left > rtf_handle.Left || rtf_bounds.Right  < rtf_handle.Right || rtf_bounds.Bottom  < rtf_handle.Bottom )
						return true;
				}
					break;
				default:
					return false;
			}
			return false;
		}

		/// <summary>
		/// サイズを同じにする基準オブジェクトかどうか
		/// </summary>
		/// <returns></returns>                         
		protected bool can_reference_object_of_equal_size()
		{
			// True only for the reference object, which is the first or last selected one
			// depending on the EqualSize setting, and only when at least two objects are selected.
			List<ItiDrawObject> lstSelectedObj = ItiApp.MainFrame.View.SelctedObjectAll ;

			if( lstSelectedObj.Count < 2 ) return false;

			ItiEqualSize nSrc = ( ItiEqualSize )ItiRegistry.AutoValue.EqualSize;

			switch( nSrc )
			{
				case ItiEqualSize.First:
					return lstSelectedObj[0] == this;
				default:
					return lstSelectedObj[lstSelectedObj.Count-1] == this;
			}
		}
		#endregion

		/// <summary>
		/// オブジェクトの占有領域を無効化して再描画させる。
		/// </summary>
		public virtual void Invalidate()
		{
			// Skipped in command-line runs and when no document is open; otherwise only the area
			// ClipRegion covers is repainted.
			if( !ItiApp.IsProcessCommandLine && ItiApp.MainFrame.Document != null )
				ItiApp.MainFrame.Workspace.Invalidate( this.ClipRegion() );
		}

		/// <summary>
		/// ハンドルと枠線を含めたオブジェクトの再描画領域を取得する。
		/// </summary>
		/// <returns></returns>
		public virtual System.Drawing.Region ClipRegion()
		{
			// Uses the same pixel scale and translation as DrawOutline, with the box grown by 7
			// pixels on each side to take in handles and border. With scale 1, box (10, 20, 30,
			// 40), a 200 x 100 background and the workspace at (5, 5), the result is (108, 68, 44,
			// 54).
			SizeF szfPixelRealSize;
			if( !ItiDocument.DisplaySystemPixelUnit )
				szfPixelRealSize = new SizeF( ItiApp.ScreenResolution.X / 72 * ItiApp.MainFrame.Document.m_fZoom, 
					ItiApp.ScreenResolution.Y / 72 * ItiApp.MainFrame.Document.m_fZoom );
			else
				szfPixelRealSize = new SizeF( ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.Document.m_fZoom );

			RectangleF rtSource = new RectangleF( Math.Min( Region.Left, Region.Right ), Math.Min( Region.Top, Region.Bottom ),
				Math.Abs( Region.Width ), Math.Abs( Region.Height ) );

			// 占有領域はハンドルと枠線を入る。
			RectangleF rtClip = new RectangleF( szfPixelRealSize.Width * rtSource.Left - 6 - 1,
				szfPixelRealSize.Width * rtSource.Top - 6 - 1,
				szfPixelRealSize.Width * rtSource.Width + 12 + 2,
				szfPixelRealSize.Width * rtSource.Height + 12 + 2 );
			rtClip.X += szfPixelRealSize.Width * ItiApp.MainFrame.Document.BackgroundImage.Width / 2f + ItiApp.MainFrame.WorkspaceLocation.X;
			rtClip.Y += szfPixelRealSize.Height * ItiApp.MainFrame.Document.BackgroundImage.Height / 2f + ItiApp.MainFrame.WorkspaceLocation.Y;

			return new System.Drawing.Region( rtClip );
		}

		/// <summary>
		/// Builds a plain ItiDrawObject, so the copy is of the base type. Its constructor gives it
		/// a new ID and default name, and flags and geometry are then copied field by field.
		/// </summary>
		public virtual object Clone()
		{
			ItiDrawObject itiClone = null;
			if( m_pCloneDocument == null )
				itiClone = new ItiDrawObject( m_pDocument );
			else
				itiClone = new ItiDrawObject( m_pCloneDocument );
			// The alternate target document applies to this one call only.
			m_pCloneDocument = null;

			// The ID is carried over only when requested, and the request is cleared before
			// returning.
			if( m_bPreserveID )
				itiClone.ID = this.ID;

			itiClone.CuttenObject = _iscutten;
			itiClone.SetPreview = SetPreview;
			itiClone.m_bCopying = m_bCopying;
			itiClone.SetLockRate = SetLockRate;
			itiClone.SetLockRegion = SetLockRegion;
			itiClone.fObjectHW = fObjectHW;
			// The copy has no group parent, so the setters above propagate nothing. Geometry goes
			// straight into the fields to bypass the Region setter's rescaling, and EndResize
			// leaves the copy with no drag in progress.
			itiClone._Position = _Position;
			itiClone._fcurl = _fcurl;
			itiClone._ptfcenter = _ptfcenter;
			itiClone._szfsize = _szfsize;
			itiClone.EndResize();

			m_bPreserveID = false;
			return itiClone;
		}
	}
}

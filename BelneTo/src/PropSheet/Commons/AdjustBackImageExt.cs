/*
 * Shows a background bitmap in a zoomable, scrollable view with rulers, and lets the user shift it
 * against the page origin and overlay a dotted grid and two blue guide lines. Offset, SizeGuide
 * and SizeGrid are held in points (1/72 inch); load_data and cmb_unit_SelectedIndexChanged turn
 * them into the selected unit through GetValueInCurrentUnit for the numeric boxes, and the
 * ValueChanged handlers turn box values back through GetValueInPoint. The IsLoading flag stops
 * those handlers from firing while code itself writes the controls. Image must be set before the
 * form loads, because load_data returns false without a bitmap and the Load handler then closes
 * the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Jalrelin.dialogs;
using Jalrelin.resources.Properties;
using BelneTo.Extension;
using ItiUnit=BelneTo.ItiUnit;
using BelneTo.MainClasses;

namespace BelneTo.PropSheet.Commons
{
	public partial class AdjustBackImageExt : System.Windows.Forms.Form
	{
		#region Constant

		//プロットの単位（pt,mm,inch etc)の文字定数
		internal static string[] UNIT_TEXT_JAPAN ={
													  "ミリメートル",
													  "インチ",
													  "ポイント",
													  "センチメートル",
													  "ピクセル"
												  };

		internal static string[] UNIT_TEXT_ENGLISH ={
														"mm",
														"Inch",
														"pt",
														"cm",
														"px"
													};
		#endregion

		#region Enums..
		/// <summary>
		/// Direction held while an arrow button is pressed; timer_value_Tick reads it to repeat the
		/// step, and NONE makes a tick do nothing.
		/// </summary>
		public enum PAGE_OFFSET_MOUSE_DOWN_EVENT
		{
			NONE = 0,
			UP = 1,
			DOWN,
			RIGHT,
			LEFT,
		}
		
		#endregion

		#region プロパティ

		/// <summary>
		/// Both cursors are created in load_data; picture_MouseMove treats the picture as being
		/// dragged only while its Cursor is this hold instance.
		/// </summary>
		System.Windows.Forms.Cursor m_cursorHandHold;
		System.Windows.Forms.Cursor m_cursorHandUnhold;
		/// <summary>
		/// Index into zoom_list; 4 selects 100 in the zoom combo.
		/// </summary>
		int m_nindexZoom = 4;
		/// <summary>
		/// Zoom percentages; the first and last entries also bound the track bar and any typed
		/// zoom, so zoom stays within 5 to 200 percent.
		/// </summary>
		private int[] zoom_list = new int[] { 5, 12, 25, 50, 100, 150, 200 };
		// Back Image
		public System.Drawing.PointF GuidPosition
		{
			// The value is in points; load_data converts it through the current unit for the guide
			// boxes and writes it back after rounding through them.
			get { return SizeGuide; }
			set { SizeGuide = value; }
		}

		// フォームの読み込み時にイベントをＯＦＦするフラグ
		private bool IsLoading = false;

		//ガイド線の間隔
		System.Drawing.PointF SizeGuide = new PointF(0, 0);
		//グリッドの間隔
		System.Drawing.PointF SizeGrid = new PointF(0, 0);

		//グリッドの色
		System.Drawing.Color colGrid = Color.Pink;
		/// <summary>
		/// Keeps the label colour while the grid is switched off, so chk_grid_on_CheckedChanged can
		/// restore it.
		/// </summary>
		System.Drawing.Color colPrevGrid = Color.Pink;

		// 背景写真
		private System.Drawing.Bitmap _back_bmp = null;

		//ズーム倍率
		private float _fZoom = 1.0f;

		/// <summary>
		/// Selects the branch in all three unit converters; it is cast to and from the unit combo
		/// index, so item i of the combo list stands for ItiUnit value i.
		/// </summary>
		private ItiUnit _unit = ItiUnit.Centimeter;

		#endregion

		// カーソルの方向
		private PAGE_OFFSET_MOUSE_DOWN_EVENT m_enum_direction = PAGE_OFFSET_MOUSE_DOWN_EVENT.NONE;
		
		// pictureの左上ポイントを保存する。
		private System.Drawing.Point ptPicLoc = System.Drawing.Point.Empty;

		// Lボタンを押させた時のポイント
		private System.Drawing.Point ptLBtn = System.Drawing.Point.Empty;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AdjustBackImageExt()
		{
			// Controls exist only after InitializeComponent, so the font reset must follow it.
			InitializeComponent();
			BelneToLib.ResetControlFont(this);
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		~AdjustBackImageExt()
		{
			// Releases the bitmap made by the Image setter when the form is finalized.
			if (_back_bmp != null)
			{
				_back_bmp.Dispose();
				_back_bmp = null;
			}
		}

		/// <summary>
		/// 背景写真を設定する。
		/// </summary>
		public Bitmap Image
		{
			set 
			{
				// new Bitmap(value) draws the source into a new bitmap, so the caller keeps
				// ownership of the one it passed in.
				this._back_bmp = new Bitmap(value);
				// Copies the source DPI onto the new bitmap; picture_Paint reads
				// HorizontalResolution and VerticalResolution in its point-unit branch.
				this._back_bmp.SetResolution(value.HorizontalResolution, value.VerticalResolution);
			}
		}
		/// <summary>
		/// 印刷用紙の原点のオフセットポイント
		/// </summary>
		public PointF Offset
		{
			// Held in points; picture_Paint turns it into screen pixels by ScreenResolution / 72,
			// so 72 pt at 96 dpi shifts the image by 96 px.
			get;
			set;
		}
		/// <summary>
		/// オブジェクトにも調整を適用するかどうか
		/// </summary>		
		public bool IsAppliedObjects
		{
			// Reads and writes the checkbox directly, so the value lives only in the control.
			get { return chk_adj_object.Checked; }
			set { chk_adj_object.Checked = value; }
		}

		/// <summary>
		/// ＨRuler
		/// </summary>　
		/// 
		private void pic_HRuler_Paint(object sender, PaintEventArgs e)
		{
			// 写真のスクロール位置
			var nPicScroll = -this.picture.Location.X;

			// 画面の解像度
			PointF ptResolution;

			// ピクセル→画面表示単位倍率
			float fPixelToCurrentRatio = 1.0f;

			// モニタの解像度やズーム倍率を指定できるときは解像度とZoom解像度を作る
			if ( this.DisplaySystemPixelUnit == true )
			{
				// ピクセルに対する解像度を算出...
				ptResolution = this.GetValueInPixel( new PointF( 1, 1 ) );
				// Screen pixels per one display unit at the current zoom; with mm at 96 dpi,
				// GetValueInPixel(1,1).X is 96/25.4, about 3.78, and zoom 0.5 gives about 1.89.
				fPixelToCurrentRatio = ptResolution.X * this._fZoom;	//原寸で１表示単位(mm,inchなど）に対する倍率
			}

			// Rulerのデバイスのインチあたりのドット数
			float fRulerDpix = e.Graphics.DpiX;

			// Rulerのデバイスの1センチメートルあたりのドット数
			float fRulerCPix = fRulerDpix / 2.54f;

			// 最小目盛り
			float fRulerSmallScale = fRulerCPix / 5.0f;

			// 表示単位(mm,inchなど)のルーラでの１mmあたりのドット数 
			float fWorldRuler1mmPix = fPixelToCurrentRatio;

			// Rulerの目盛りの間隔、最初は最小倍率として１ミリメートルの間隔で目盛をつくってみる。
			float fRulerScale = fWorldRuler1mmPix;

			// 目もりの倍率はデフォルトで原寸１倍 
			float fScaleMag = 1.0f;

			// ルーラの表示領域
			Size szRuler = ( ( Control )sender ).ClientSize;

			// 描画の変数
			PointF ptDraw = new PointF( 0, 3 * szRuler.Height / 4 );
			// Major ticks run from the top (ptDraw.Y is reset to 0 in the loop) to the bottom
			// edge; minor ticks start three quarters down.
			PointF ptEnd = new PointF( 0, szRuler.Height );
			string value = null;

			// もし、Rulerの目盛りの間隔が、１センチメートルより小さい場合は１センチメートルの倍率を算出する
			if ( fWorldRuler1mmPix < Convert.ToInt32( fRulerCPix ) )
			{
				// How many display units one centimetre of ruler would span; with 3.78 px per mm
				// and 37.8 px per cm at 96 dpi this gives 10.
				fScaleMag = fRulerCPix / fWorldRuler1mmPix;	//１センチメートルの倍率

				// ルーラを１センチメートルの倍数で１，２，５の値に変えてみる
				{
					// The search below snaps fScaleMag to the nearest value in the series 1, 2, 5,
					// 10, 20, 50, 100 and so on, so labels step in round numbers.
					int nMagnify = 1;
					int fPrevMag = 1;
					int[] magnifies = new int[] { 1, 2, 5 };
					int fPrevValue = 1;
					bool isFound = false;

					while ( !isFound )
					{
						foreach ( var nValue in magnifies )
						{
							nMagnify = nValue * fPrevMag;
							// First candidate at or above the target ends the search; for a target
							// of 7 the candidates run 1, 2, 5, 10 and stop at 10.
							if ( nMagnify >= fScaleMag )
							{
								// Keeps whichever of this candidate and the one before lies
								// nearer; a target of 7 is 3 from 10 and 2 from 5, so it picks 5,
								// and ties go to the larger.
								if ( Math.Abs( fScaleMag - nMagnify ) > Math.Abs( fScaleMag - fPrevValue ) )
									fScaleMag = fPrevValue;
								else
									fScaleMag = nMagnify;
								isFound = true;
								break;
							}
							fPrevValue = nMagnify;
						}
						// Moves to the next decade of 1, 2, 5 after each full pass.
						fPrevMag *= 10;
					}
				}
			}
			// １センチメートルの倍率に合わせてルーラの１倍率あたりのドット数を増やす。
			fRulerScale = fWorldRuler1mmPix * ( float )fScaleMag;

			//　最初の目盛りの間隔の倍数で、最小目盛りとなるようにする。
			float fSmallScale;

			// Picks the finest split of a major step (tenths, fifths, halves) whose minor step is
			// still at least fRulerSmallScale, one fifth of a screen centimetre; with a 37.8 px
			// major step and 7.56 px minimum, tenths are 3.78 px, too small, so fifths of 7.56 px
			// are used, and 0 means no minor ticks.
			if ( ( fRulerScale / 10.0f ) < fRulerSmallScale )
				if ( ( fRulerScale / 5.0f ) < fRulerSmallScale )
					if ( ( fRulerScale / 2.0f ) < fRulerSmallScale )
						fSmallScale = 0;         //倍率は変わらず表示
					else
						fSmallScale = ( fRulerScale / 2.0f );  // 倍率１／２表示
				else
					fSmallScale = ( fRulerScale / 5.0f );	//倍率１／５表示
			else
				fSmallScale = ( fRulerScale / 10.0f );		//倍率１／１０表示

			// スクロール位置に合わせてルーラを描画する
			for ( int nIndex = -2; Convert.ToInt32( ( nIndex - 1 ) * fRulerScale ) < szRuler.Width; nIndex++ )
			{
				// Loop starts at nIndex -2 so ticks left of the visible edge are still drawn and
				// labels cut at the edge appear in part; it stops once a tick would lie past the
				// ruler width.
				ptDraw.Y = 0;
				// Places each major tick on a multiple of fRulerScale in picture coordinates,
				// shifted by the scroll; with a 37.8 px step and scroll 50, 50 % 37.8 is 12.2, so
				// nIndex 0 lands at 37.8 - 12.2 - 1 = 24.6, which is picture pixel 74.6.
				ptDraw.X = fRulerScale - nPicScroll % fRulerScale + nIndex * fRulerScale - 1f;
				ptEnd.X = ptDraw.X;

				// Label is the tick number times fScaleMag; in the example above (0 + 1 + 1) * 10
				// gives 20, in display units.
				value = String.Format( "{0}", Convert.ToInt16( ( nIndex + 1 + ( int )( nPicScroll / fRulerScale ) ) * fScaleMag ) );
				e.Graphics.DrawString( value, Control.DefaultFont, System.Drawing.Brushes.Black, ptDraw );
				e.Graphics.DrawLine( System.Drawing.Pens.Black, ptDraw, ptEnd );

				if ( fSmallScale != 0 )
				{
					// Runs k up to the number of minor steps per major step, so the last minor
					// tick falls on the next major tick.
					for ( int k = 1; k <= Convert.ToInt32( fRulerScale / fSmallScale ); k++ )
					{
						ptDraw.Y = 3 * szRuler.Height / 4;
						ptDraw.X = fRulerScale - nPicScroll % fRulerScale + nIndex * fRulerScale + k * fSmallScale - 1f;
						ptEnd.X = ptDraw.X;
						e.Graphics.DrawLine( System.Drawing.Pens.Black, ptDraw, ptEnd );
					}
				}
			}
			// Bottom border line drawn over the ticks, along the edge next to the picture.
			e.Graphics.DrawLine( System.Drawing.Pens.Black, 0, pic_HRuler.Height - 1,
																	pic_HRuler.Width, pic_HRuler.Height - 1 );
		}

		/// <summary>
		/// データをロードする
		/// </summary>
		/// <returns></returns>
		public bool load_data()
		{
			// Set before any control is written, so the SelectedIndex and Value assignments below
			// do not run their change handlers.
			IsLoading = true;
			if (this._back_bmp == null)
				return false;
			// Sizes the picture box from the bitmap at the current _fZoom before anything is
			// painted.
			ResizeBackScreen();

			// ZOOM最新値を変更する
			this.cmb_zoom.Items.Clear();
			foreach (int n1 in zoom_list)
			{
				this.cmb_zoom.Items.Add(Convert.ToString(n1) + "%");
			}
			this.cmb_zoom.SelectedIndex = m_nindexZoom;

			// track zoomを制御する
			this.track_zoom.Minimum = zoom_list[0];
			// Track bar range follows the first and last zoom_list entries.
			this.track_zoom.Maximum = zoom_list[zoom_list.Length - 1];
			this.track_zoom.LargeChange = 50;

			//プロットの単位（pt,mm,inch etc)変更する
			this.cmb_unit.Items.Clear();
			for (int o = 0; o < UNIT_TEXT_JAPAN.Length; o++)
			{
				this.cmb_unit.Items.Add(UNIT_TEXT_JAPAN[o]);
			}
			// The combo is filled in enum order, so the current unit's value is its item index.
			this.cmb_unit.SelectedIndex = (int)_unit;

			//印刷用紙の原点のオフセットポイント
			PointF ptOffsetCurrUnit;
			// Points are first turned into screen pixels (times dpi / 72) because
			// GetValueInCurrentUnit takes pixels; 72 pt at 96 dpi becomes 96 px, then 2.54 in
			// centimetres.
			if ( this.DisplaySystemPixelUnit == true )
				ptOffsetCurrUnit = this.GetValueInCurrentUnit(new PointF(ScreenResolution.X * Offset.X / 72.0f, ScreenResolution.Y * Offset.Y / 72.0f));
			else
				ptOffsetCurrUnit = this.GetValueInCurrentUnit(this.Offset);    //ポイントからcm or inch or mmの単位に直す

			//印刷用紙の原点のオフセットポイント
			this.num_offset_h.Value = Convert.ToDecimal(ptOffsetCurrUnit.X);
			this.num_offset_v.Value = Convert.ToDecimal(ptOffsetCurrUnit.Y);

			// Offset is read back from the boxes, so it matches the values they hold.
			Offset = this.GetValueInPoint(new PointF(Convert.ToSingle(this.num_offset_h.Value), Convert.ToSingle(this.num_offset_v.Value)));

			// ガイドポイントをcm or inch or mmの単位に直す
			if ( this.DisplaySystemPixelUnit == true )
				ptOffsetCurrUnit = this.GetValueInCurrentUnit(new PointF(ScreenResolution.X * this.SizeGuide.X / 72.0f, ScreenResolution.Y * this.SizeGuide.Y / 72.0f));
			else
				ptOffsetCurrUnit = this.GetValueInCurrentUnit(SizeGuide);

			//ガイドの位置
			this.num_guide_v.Value = Convert.ToDecimal(ptOffsetCurrUnit.Y);
			this.num_guide_h.Value = Convert.ToDecimal(ptOffsetCurrUnit.X);
			this.SizeGuide = this.GetValueInPoint(new PointF(Convert.ToSingle(this.num_guide_h.Value), Convert.ToSingle(this.num_guide_v.Value)));


			// グリッドを10mmにセットする
			if (this.SizeGrid.IsEmpty == true)
			{
				// No grid spacing was supplied, so a 10 mm default is made with the unit switched
				// to millimetres for one call and then restored.
				var ut = _unit;
				_unit = ItiUnit.Milimeter;
				// (72 / dpi) * 10 mm times dpi / 25.4 gives 720 / 25.4, about 28.35, which is 10
				// mm in points at any screen dpi.
				SizeGrid = GetValueInPixel(new PointF((72.0f/ScreenResolution.X) * 10.0f, (72.0f/ScreenResolution.Y) * 10.0f));
				_unit = ut;
			}

			// グリッドポイントをcm or inch or mmの単位に直す
			if ( this.DisplaySystemPixelUnit == true )
				ptOffsetCurrUnit = this.GetValueInCurrentUnit(new PointF(ScreenResolution.X * this.SizeGrid.X / 72.0f, ScreenResolution.Y * this.SizeGrid.Y / 72.0f));
			else
				ptOffsetCurrUnit = this.GetValueInCurrentUnit(this.SizeGrid);

			//グリッドの間隔
			this.num_grid_dis_h.Value = Convert.ToDecimal(ptOffsetCurrUnit.X);
			this.num_grid_dis_v.Value = Convert.ToDecimal(ptOffsetCurrUnit.Y);
			this.SizeGrid = this.GetValueInPoint(new PointF(Convert.ToSingle(this.num_grid_dis_h.Value), Convert.ToSingle(this.num_grid_dis_v.Value)));
			// Resets the view to 100 percent; the Zoom setter also writes the combo text and track
			// bar and repaints.
			Zoom = 1.0f;
			// Both checkboxes start unchecked in the designer, so setting true runs their
			// CheckedChanged handlers, which are not guarded by IsLoading and enable the matching
			// boxes.
			this.chk_grid_on.Checked = true;
			this.chk_guid_on.Checked = true;

			// Cursor files are loaded from a Resources folder under the application's startup
			// path.
			this.m_cursorHandHold = new Cursor(Application.StartupPath + @"\Resources\cursor_hand_hold.cur");
			this.m_cursorHandUnhold = new Cursor(Application.StartupPath + @"\Resources\cursor_hand_unhold.cur");
			this.picture.Cursor = m_cursorHandUnhold;

			IsLoading = false;
			return true;
		}

		/// <summary>
		/// ＶRuler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pic_VRuler_Paint( object sender, PaintEventArgs e )
		{
			// 写真のスクロール位置
			var nPicScroll = -this.picture.Location.Y;

			// 画面の解像度
			PointF ptResolution;

			// モニタの解像度やズーム倍率を指定できるときは解像度とZoom解像度を作る
			float fPixelToCurrentRatio = 1.0f;
			
			// Same scale computation as pic_HRuler_Paint, applied along the vertical axis with the
			// vertical DPI of the ruler graphics.
			if ( this.DisplaySystemPixelUnit == true )
			{
				// ピクセルに対する解像度を算出...
				ptResolution = this.GetValueInPixel( new PointF( 1, 1 ) );
				fPixelToCurrentRatio = ptResolution.X * this._fZoom;	//原寸で１表示単位(mm,inchなど）に対する倍率
			}

			// Rulerのデバイスのインチあたりのドット数
			float fRulerDpix = e.Graphics.DpiY;

			// Rulerのデバイスの1センチメートルあたりのドット数
			float fRulerCPix = fRulerDpix / 2.54f;

			// 最小目盛り
			float fRulerSmallScale = fRulerCPix / 5.0f;

			// 表示単位(mm,inchなど)のルーラでの１mmあたりのドット数 
			float fWorldRuler1mmPix = ( float )fPixelToCurrentRatio;

			// Rulerの目盛りの間隔、最初は最小倍率として１ミリメートルの間隔で目盛をつくってみる。
			float fRulerScale = fWorldRuler1mmPix;

			// 目もりの倍率はデフォルトで原寸１倍 
			float fScaleMag = 1.0f;

			// ルーラの表示領域
			Size szRuler = ( ( Control )sender ).ClientSize;

			// 描画の変数
			PointF ptDraw = new PointF( 3 * szRuler.Width / 4, 0 );
			PointF ptEnd = new PointF( szRuler.Width, 0 );
			string value = null;
			SizeF szStr;
			// A large layout box, so MeasureString measures the label on one line without
			// wrapping.
			Size szWork = new Size( Int16.MaxValue, Int16.MaxValue );
			PointF ptDraw2;

			// もし、Rulerの目盛りの間隔が、１センチメートルより小さい場合は１センチメートルの倍率を算出する
			if ( fWorldRuler1mmPix < fRulerCPix )
			{
				// 1 cm of ruler in display units, snapped below to a 1, 2, 5 series exactly as in
				// pic_HRuler_Paint.
				fScaleMag = fRulerCPix / fWorldRuler1mmPix;	//１センチメートルの倍率

				// ルーラを１センチメートルの倍数で１，２，５の値に変えてみる
				{
					int nMagnify = 1;
					int fPrevMag = 1;
					int[] magnifies = new int[] { 1, 2, 5 };
					int fPrevValue = 1;
					bool isFound = false;

					while ( !isFound )
					{
						foreach ( var nValue in magnifies )
						{
							nMagnify = nValue * fPrevMag;
							if ( nMagnify >= fScaleMag )
							{
								if ( Math.Abs( fScaleMag - nMagnify ) > Math.Abs( fScaleMag - fPrevValue ) )
									fScaleMag = fPrevValue;
								else
									fScaleMag = nMagnify;
								isFound = true;
								break;
							}
							fPrevValue = nMagnify;
						}
						fPrevMag *= 10;
					}
				}
			}
			// １センチメートルの倍率に合わせてルーラの１倍率あたりのドット数を増やす。
			fRulerScale = fWorldRuler1mmPix * ( float )fScaleMag;

			//　最初の目盛りの間隔の倍数で、最小目盛りとなるようにする。
			float fSmallScale;

			// Same minor-tick choice as the horizontal ruler.
			if ( ( fRulerScale / 10.0f ) < fRulerSmallScale )
				if ( ( fRulerScale / 5.0f ) < fRulerSmallScale )
					if ( ( fRulerScale / 2.0f ) < fRulerSmallScale )
						fSmallScale = 0;            //倍率は変わらず表示
					else
						fSmallScale = ( fRulerScale / 2.0f );  // 倍率１／２表示
				else
					fSmallScale = ( fRulerScale / 5.0f );	//倍率１／５表示
			else
				fSmallScale = ( fRulerScale / 10.0f );		//倍率１／１０表示

			// ルーラを描画する
			for ( int nIndex = -2; Convert.ToInt32( ( nIndex - 1 ) * fRulerScale ) < szRuler.Height; nIndex++ )
			{
				ptDraw.X = 0;
				// Same placement as the horizontal ruler, using the vertical scroll taken from
				// picture.Location.Y.
				ptDraw.Y = fRulerScale - nPicScroll % fRulerScale + nIndex * fRulerScale - 1f;
				ptEnd.Y = ptDraw.Y;

				value = string.Format( "{0}", Convert.ToInt16( ( nIndex + 1 + ( int )( nPicScroll / fRulerScale ) ) * fScaleMag ) );
				szStr = e.Graphics.MeasureString( value, Control.DefaultFont, ( SizeF )szWork );
				// After the -90 degree rotation text runs upward from its origin, so the origin is
				// moved down by the text width and the label ends at the tick.
				ptDraw2 = new PointF( ptDraw.X, ( ptDraw.Y + szStr.Width ) );

				// The container keeps the rotation and translation to this label; the tick line
				// drawn after EndContainer uses the plain transform.
				System.Drawing.Drawing2D.GraphicsContainer container = e.Graphics.BeginContainer( );
				e.Graphics.RotateTransform( -90.0f, System.Drawing.Drawing2D.MatrixOrder.Append );
				e.Graphics.TranslateTransform( ptDraw2.X, ptDraw2.Y, System.Drawing.Drawing2D.MatrixOrder.Append );
				e.Graphics.DrawString( value, Control.DefaultFont, System.Drawing.Brushes.Black, new PointF( 0.0f, 0.0f ) );
				e.Graphics.EndContainer( container );
				e.Graphics.DrawLine( System.Drawing.Pens.Black, ptDraw, ptEnd );

				if ( fSmallScale != 0 )
				{
					for ( int k = 1; k <= Convert.ToInt32( fRulerScale / fSmallScale ); k++ )
					{
						ptDraw.X = 3 * szRuler.Width / 4;
						ptDraw.Y = fRulerScale - nPicScroll % fRulerScale + nIndex * fRulerScale + k * fSmallScale - 1f;
						ptEnd.Y = ptDraw.Y;
						e.Graphics.DrawLine( System.Drawing.Pens.Black, ptDraw, ptEnd );
					}
				}
			}
			// Right border line drawn along the edge next to the picture.
			e.Graphics.DrawLine( System.Drawing.Pens.Black, pic_VRuler.Width - 1, 0,
																	pic_VRuler.Width - 1, pic_VRuler.Height );
		}

		private void AdjustBackImageExt_Load(object sender, EventArgs e)
		{
			// Rescales control fonts before load_data fills the controls.
			Program.RescaleControlFont(this);
			// Without a bitmap load_data returns false and the form closes right away.
			if (! this.load_data())
				this.Close();
		}

		/// <summary>
		/// メッセージを表示する
		/// </summary>
		/// <param name="str_message">表示メッセージ</param>
		public void show_message(string str_message)
		{
			// Appends a fixed second line after the given message.
			MessageBox.Show(str_message + Environment.NewLine + "不便をおよぼして,すみません。 開発者に問い合わせして下さい。");
		}

		/// <summary>
		/// 各単位からPoint(表示単位はピクセル)へ変換.
		/// </summary>
		/// <param name="pointUnit"></param>
		/// <returns></returns>
		internal PointF GetValueInPixel(PointF pointUnit)
		{
			// Converts from the current unit to screen pixels using ScreenResolution, read again
			// on each use; 1 cm at 96 dpi gives 96 / 2.54, about 37.8 px, and a unit outside the
			// five cases returns (0,0).
			var retval = new PointF(0.0f, 0.0f);
			switch (this._unit)
			{
				case ItiUnit.Centimeter:
					retval = new PointF(pointUnit.X * ScreenResolution.X / 2.54f, pointUnit.Y * ScreenResolution.Y / 2.54f);
					break;
				case ItiUnit.Inch:
					retval = new PointF(pointUnit.X * ScreenResolution.X, pointUnit.Y * ScreenResolution.Y);
					break;
				case ItiUnit.Milimeter:
					retval = new PointF(pointUnit.X * ScreenResolution.X / 25.4f, pointUnit.Y * ScreenResolution.Y / 25.4f);
					break;
				case ItiUnit.Pixel:
					retval = pointUnit;
					break;
				case ItiUnit.Point:
					retval = new PointF(pointUnit.X * ScreenResolution.X / 72.0f, pointUnit.Y * ScreenResolution.Y / 72.0f);
					break;
			}
			return retval;
		}

		#region イベントハンドラ

		/// <summary>
		/// ズーム値の変更
		/// </summary>
		private float Zoom
		{
			get { return _fZoom; }
			set
			{
				// Writing the combo text and track bar would raise their change handlers, so
				// IsLoading is held while they are set.
				_fZoom = value;
				//ZOOM値変更
				IsLoading = true;
				this.cmb_zoom.Text = (Convert.ToInt32(_fZoom * 100).ToString()) + "%";
				this.cmb_zoom.Invalidate();
				this.cmb_zoom.Update();
				// TrackBar.Value throws when outside Minimum and Maximum, so callers pass zoom
				// values clamped to the zoom_list range.
				track_zoom.Value = Convert.ToInt32(_fZoom * 100);

				//再描画
				ResizeBackScreen();
				// Update paints at once, so the rulers follow the new picture size without waiting
				// for the message queue.
				pic_VRuler.Invalidate();
				pic_VRuler.Update();
				pic_HRuler.Invalidate();
				pic_HRuler.Update();
				picture.Invalidate();
				IsLoading = false;
			}
		}

		/// <summary>
		/// 単位変更
		/// </summary>
		public int Unit
		{
			set
			{
				// Only stored; load_data selects the combo item from it and uses it for the
				// conversions, so it must be set before the form loads.
				this._unit = (ItiUnit)value;
			}
		}

		/// <summary>
		/// ＺＯＯＭ値変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmb_zoom_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (IsLoading == true) return;

			// Picks a preset from zoom_list by combo index; the clamp keeps it within the list's
			// bounds.
			m_nindexZoom = this.cmb_zoom.SelectedIndex;
			// zoom_list
			float f_zoom = Convert.ToSingle(zoom_list[m_nindexZoom]);
			f_zoom = (float) Math.Min(zoom_list[zoom_list.Length-1], Math.Max(zoom_list[0], f_zoom));
			this.Zoom = f_zoom/100.0f;
			
		}

		/// <summary>
		/// 背景スクリーンを大きくする
		/// </summary>
		private void ResizeBackScreen()
		{
			var ap_size = new System.Drawing.Size(0,0);
			if (this.DisplaySystemPixelUnit == true)
			{
				// Picture box size is the bitmap size times the zoom, so 800 by 600 at 50 percent
				// becomes 400 by 300 and the panel scrolls only when the result is larger than the
				// panel.
				ap_size = new Size(Convert.ToInt32(_fZoom * _back_bmp.Width), Convert.ToInt32(_fZoom * _back_bmp.Height));
			}
			this.picture.Size = ap_size;
		}

		/// <summary>
		/// Zoom値直接入力
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmb_zoom_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter applies typed text: the percent sign is stripped and the number parsed; text
			// that does not parse is replaced by the current zoom.
			if (e.KeyData == Keys.Enter)
			{
				//数値以外は入力させない
				this.cmb_zoom.Text = this.cmb_zoom.Text.Replace("%", "");
				float f_zoom;
				bool isOk = float.TryParse(this.cmb_zoom.Text, out f_zoom);
				if (! isOk)
				{
					this.cmb_zoom.Text = Convert.ToString(Convert.ToInt32(_fZoom*100.0f)) + "%";
				}
				else
				{
					// Clamps to 5 through 200 and rounds to a whole percent, so typing 300 gives
					// 200 and 37.6 gives 38.
					f_zoom = (float) Math.Min(zoom_list[zoom_list.Length-1], Math.Max(zoom_list[0], f_zoom));
					f_zoom = Convert.ToInt32(f_zoom);
					this.cmb_zoom.Text = Convert.ToString(f_zoom) + "%";
					// Sets the field directly and resizes the picture; the picture box repaints at
					// the new size.
					this._fZoom = f_zoom/100.0f;
					ResizeBackScreen();
				}
			}
		}

		/// <summary>
		/// 背景描画
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void picture_Paint(object sender, PaintEventArgs e)
		{
			Graphics gr = e.Graphics;

			//最初に原点を計算し、印刷用紙を描く
			System.Drawing.Drawing2D.GraphicsContainer gContainer = gr.BeginContainer();

			// Scales every drawing call in this container by the zoom, so image size and offset
			// are given below in unzoomed pixels.
			gr.ScaleTransform(_fZoom, _fZoom, System.Drawing.Drawing2D.MatrixOrder.Append);

			System.Drawing.SizeF imageSize;
			if (! this.DisplaySystemPixelUnit) //モニタの拡大で（指定ドットが画面ピッタリ）
			{
				gr.PageUnit = System.Drawing.GraphicsUnit.Point;
				imageSize = new SizeF(_back_bmp.Width / _back_bmp.HorizontalResolution, _back_bmp.Height / _back_bmp.VerticalResolution);
				imageSize = new SizeF(imageSize.Width * 72.0f / 2, imageSize.Height * 72.0f / 2);
			}
			else
			{
				// In pixel mode the image is drawn at its pixel size, which the zoom transform
				// turns into the picture box size set by ResizeBackScreen.
				gr.PageUnit = System.Drawing.GraphicsUnit.Pixel;
				imageSize = new SizeF(_back_bmp.Width, _back_bmp.Height);
			}

			// Clips to the image area, so the shifted image is cut at the page edge instead of
			// spilling past it.
			gr.SetClip(new RectangleF(0, 0, imageSize.Width, imageSize.Height));
			gr.FillRectangle(System.Drawing.Brushes.White, new RectangleF(0, 0, imageSize.Width, imageSize.Height));

			// Offset points to screen pixels; inside the zoom transform 72 pt at 96 dpi moves the
			// image 96 px at 100 percent and 48 px at 50 percent.
			PointF ptOffset = new PointF(Offset.X * ScreenResolution.X / 72.0f, Offset.Y * ScreenResolution.Y / 72.0f);
			gr.DrawImage(_back_bmp, new RectangleF(ptOffset.X, ptOffset.Y, imageSize.Width, imageSize.Height));
			gr.EndContainer(gContainer);

			//ガイドをグリッドと画面拡大率も考慮して倍率を計算する。
			gContainer = gr.BeginContainer();
			
			//画面の拡大率も考慮して計算する。
			if (!DisplaySystemPixelUnit) 
			{
				gr.PageUnit = System.Drawing.GraphicsUnit.Point;
				imageSize = new SizeF(_back_bmp.Width / _back_bmp.HorizontalResolution, _back_bmp.Height / _back_bmp.VerticalResolution);
				imageSize = new SizeF(_fZoom*imageSize.Width * 72.0f / 2, _fZoom*imageSize.Height * 72.0f / 2);
			}
			else
			{
				gr.PageUnit = System.Drawing.GraphicsUnit.Pixel;
				// This container has no scale transform, so sizes and spacings below are
				// multiplied by the zoom by hand.
				imageSize = new SizeF(_fZoom*_back_bmp.Width, _fZoom*_back_bmp.Height);
			}

			//グリッドを描画する
			float fGrid = this.SizeGrid.X * this._fZoom * ScreenResolution.X / 72.0f;
			if (this.chk_grid_on.Checked == true)
			{
				var objPen = new Pen(this.colGrid);
				objPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
				// Vertical grid lines start at the image's left edge and step by fGrid to its
				// right edge.
				for (float f = 0; f <= imageSize.Width; f += fGrid)
				{
					gr.DrawLine(objPen, f, 0, f, imageSize.Height);
				}
				fGrid = this.SizeGrid.Y * this._fZoom * ScreenResolution.Y / 72.0f;
				for (float f1 = 0; f1 <= imageSize.Height; f1 += fGrid)
				{
					gr.DrawLine(objPen, 0, f1, imageSize.Width, f1);
				}
				objPen.Dispose();
			}

			// A guide is a single vertical and a single horizontal blue line at the SizeGuide
			// position, scaled the same way as the grid.
			if (this.chk_guid_on.Checked == true)
			{
				//ガイドを書く
				fGrid = this.SizeGuide.X * this._fZoom * ScreenResolution.X / 72.0f;
				gr.DrawLine(Pens.Blue, fGrid, 0, fGrid, imageSize.Height);
				fGrid = this.SizeGuide.Y * this._fZoom * ScreenResolution.Y / 72.0f;
				gr.DrawLine(Pens.Blue, 0, fGrid, imageSize.Width, fGrid);
			}
			gr.EndContainer(gContainer);

		}

		/// <summary>
		/// オフセットポイント変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void num_offset_h_ValueChanged(object sender, EventArgs e)
		{
			// Shared by both offset boxes; Offset is rebuilt from both values whichever one
			// changed.
			if (IsLoading == true) return;
			//小数点以下の桁数設定
			this.num_offset_h.DecimalPlaces = (this.num_offset_h.Value == decimal.Zero) ? 0 : 1;
			this.num_offset_v.DecimalPlaces = (this.num_offset_v.Value == decimal.Zero) ? 0 : 1;
			//座標設定
			this.Offset = this.GetValueInPoint(new PointF(Convert.ToSingle(this.num_offset_h.Value), Convert.ToSingle(this.num_offset_v.Value)));
			this.picture.Invalidate();
		}

		/// <summary>
		/// 上下左右のボタンを押したときのアクション
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_ajd_up_Click(object sender, EventArgs e)
		{
			// Up lowers the vertical offset by one Increment, down raises it, and right and left
			// raise and lower the horizontal one.
			this.num_offset_v.DownButton();
		}

		private void btn_adj_down_Click(object sender, EventArgs e)
		{
			this.num_offset_v.UpButton();
		}

		private void btn_adj_right_Click(object sender, EventArgs e)
		{
			this.num_offset_h.UpButton();
		}

		private void btn_adj_left_Click(object sender, EventArgs e)
		{
			this.num_offset_h.DownButton();
		}

		private void btn_ajd_up_MouseDown(object sender, MouseEventArgs e)
		{
			// Pressing starts auto-repeat after one second; the Click on release adds one more
			// step.
			this.timer_value.Enabled = true;
			this.timer_value.Interval = 1000;
			this.m_enum_direction = PAGE_OFFSET_MOUSE_DOWN_EVENT.DOWN;
		}
		/// <summary>
		/// Shared MouseUp for all four arrow buttons; stops the repeat and restores the one-second
		/// start interval.
		/// </summary>
		private void btn_ajd_up_MouseUp(object sender, MouseEventArgs e)
		{
			this.timer_value.Enabled = false;
			this.timer_value.Interval = 1000;
			this.m_enum_direction = PAGE_OFFSET_MOUSE_DOWN_EVENT.NONE;		
		}
		private void btn_adj_down_MouseDown(object sender, MouseEventArgs e)
		{
			this.timer_value.Enabled = true;
			this.timer_value.Interval = 1000;
			// The down button maps to UP because the tick calls UpButton for UP, which raises the
			// vertical offset as the down button's Click does.
			this.m_enum_direction = PAGE_OFFSET_MOUSE_DOWN_EVENT.UP;			
		}
		private void btn_adj_right_MouseDown(object sender, MouseEventArgs e)
		{
			this.timer_value.Enabled = true;
			this.timer_value.Interval = 1000;
			this.m_enum_direction = PAGE_OFFSET_MOUSE_DOWN_EVENT.RIGHT;			
		}
		private void btn_adj_left_MouseDown(object sender, MouseEventArgs e)
		{
			this.timer_value.Enabled = true;
			this.timer_value.Interval = 1000;
			this.m_enum_direction = PAGE_OFFSET_MOUSE_DOWN_EVENT.LEFT;			
		}
		private void timer_value_Tick(object sender, EventArgs e)
		{
			// Repeats the same box step that the pressed button's Click performs.
			switch (m_enum_direction)
			{
				case PAGE_OFFSET_MOUSE_DOWN_EVENT.UP:
					this.num_offset_v.UpButton();
					break;
				case PAGE_OFFSET_MOUSE_DOWN_EVENT.DOWN:
					this.num_offset_v.DownButton();
					break;
				case PAGE_OFFSET_MOUSE_DOWN_EVENT.RIGHT:
					this.num_offset_h.UpButton();
					break;
				case PAGE_OFFSET_MOUSE_DOWN_EVENT.LEFT:
					this.num_offset_h.DownButton();
					break;
			}

			// 間隔を半分ずつ短くする（最短50ms）
			timer_value.Interval = Math.Max(50, timer_value.Interval / 2);
		}

		/// <summary>
		/// 単位の変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmb_unit_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (IsLoading == true) return;
			
			// Values are rewritten with handlers suppressed, so Offset, SizeGuide and SizeGrid
			// keep their point values and only the shown numbers change; 72 pt at 96 dpi shows as
			// 2.54 cm, 25.4 mm, 1 inch, 96 px or 72 pt.
			IsLoading = true;
			this._unit = (ItiUnit)this.cmb_unit.SelectedIndex;
			//座標値をcm or mm or inch or pixelの単位に直す
			PointF ptNowUnit;

			if ( this.DisplaySystemPixelUnit == true )
				ptNowUnit = this.GetValueInCurrentUnit( new PointF( ScreenResolution.X * this.Offset.X / 72.0f, ScreenResolution.Y * this.Offset.Y / 72.0f ) );
			else
				ptNowUnit = this.GetValueInCurrentUnit( this.Offset );

			//印刷用紙の原点のオフセットポイント
			this.num_offset_h.Value = Convert.ToDecimal(ptNowUnit.X);
			this.num_offset_v.Value = Convert.ToDecimal(ptNowUnit.Y);

			if ( this.DisplaySystemPixelUnit == true )
				ptNowUnit = this.GetValueInCurrentUnit( new PointF( ScreenResolution.X * this.SizeGuide.X / 72.0f, ScreenResolution.Y * this.SizeGuide.Y / 72.0f ) );
			else
				ptNowUnit = this.GetValueInCurrentUnit( SizeGuide );

			//ガイドの位置
			this.num_guide_h.Value = Convert.ToDecimal(ptNowUnit.X);
			this.num_guide_v.Value = Convert.ToDecimal(ptNowUnit.Y);

			if ( this.DisplaySystemPixelUnit == true )
				ptNowUnit = this.GetValueInCurrentUnit( new PointF( ScreenResolution.X * this.SizeGrid.X / 72.0f, ScreenResolution.Y * this.SizeGrid.Y / 72.0f ) );
			else
				ptNowUnit = this.GetValueInCurrentUnit( SizeGrid );

			//グリッドの間隔
			this.num_grid_dis_h.Value = Convert.ToDecimal(ptNowUnit.X);
			this.num_grid_dis_v.Value = Convert.ToDecimal(ptNowUnit.Y);

			//ルーラの再描画
			this.pic_HRuler.Invalidate();
			this.pic_VRuler.Invalidate();		
			
			IsLoading = false;
		}

		/// <summary>
		/// ポイントから現在の単位に変換
		/// </summary>
		/// <param name="ptPointUnit">解像度による単位</param>
		/// <returns></returns>
		internal PointF GetValueInCurrentUnit(PointF ptPointUnit)
		{
			// Takes screen pixels and returns the current unit; callers turn points into pixels
			// first, and 96 px at 96 dpi gives 1 inch or 2.54 cm.
			var retval = new PointF(0.0f, 0.0f);
			switch (_unit)
			{
				case ItiUnit.Centimeter:
					retval = new PointF(ptPointUnit.X * 2.54f / ScreenResolution.X, ptPointUnit.Y * 2.54f / ScreenResolution.Y);
					break;
				case ItiUnit.Inch:
					retval = new PointF(ptPointUnit.X / ScreenResolution.X, ptPointUnit.Y / ScreenResolution.Y);
					break;
				case ItiUnit.Milimeter:
					retval = new PointF(ptPointUnit.X * 25.4f / ScreenResolution.X, ptPointUnit.Y * 25.4f / ScreenResolution.Y);
					break;
				// Pixel returns the input unchanged, because the callers pass in device pixels.
				case ItiUnit.Pixel:
					retval = ptPointUnit;
					break;
				case ItiUnit.Point:
					retval = new PointF(ptPointUnit.X * 72.0f / ScreenResolution.X, ptPointUnit.Y * 72.0f / ScreenResolution.Y);
					break;
			}
			return retval;
		}

		/// <summary>
		/// 現在単位からポイントに変換
		/// </summary>
		/// <param name="ptNowUnit">表示単位</param>
		/// <returns></returns>
		internal PointF GetValueInPoint(PointF ptNowUnit)
		{
			// Turns the current unit into points; only the pixel case depends on screen DPI, so
			// 2.54 cm always gives 72 pt and 96 px at 96 dpi gives 72 pt.
			var retval = new PointF(0.0f, 0.0f);
			switch (_unit)
			{
				case ItiUnit.Centimeter:
					retval = new PointF(ptNowUnit.X * 72.0f / 2.54f, ptNowUnit.Y * 72.0f / 2.54f);
					break;
				case ItiUnit.Inch:
					retval = new PointF(ptNowUnit.X * 72.0f, ptNowUnit.Y * 72.0f);
					break;
				case ItiUnit.Milimeter:
					retval = new PointF(ptNowUnit.X * 72.0f / 25.4f, ptNowUnit.Y * 72.0f / 25.4f);
					break;
				case ItiUnit.Pixel:
					retval = new PointF(ptNowUnit.X * 72.0f / ScreenResolution.X, ptNowUnit.Y * 72.0f / ScreenResolution.Y);
					break;
				case ItiUnit.Point:
					retval = ptNowUnit;
					break;
			}
			return retval;
		}

		/// <summary>
		/// 表示ズーム倍率の変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void track_zoom_ValueChanged(object sender, EventArgs e)
		{
			if (IsLoading == true) return;
			// Track value is a percent, so 150 gives a zoom of 1.5; the Zoom setter then writes
			// the combo and repaints.
			this.Zoom = this.track_zoom.Value / 100.0f;
		}
		private void panel_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// Rulers take their scroll from picture.Location, which scrolling changes, so both are
			// repainted at once.
			this.pic_HRuler.Invalidate();
			this.pic_HRuler.Update();
			this.pic_VRuler.Invalidate();
			this.pic_VRuler.Update();
		}


		/// <summary>
		/// グリッドの設定入力
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void num_grid_dis_h_ValueChanged(object sender, EventArgs e)
		{
			// Shared by both grid boxes; SizeGrid is rebuilt in points from both values.
			if (IsLoading == true) return;
			this.SizeGrid = this.GetValueInPoint(new PointF(Convert.ToSingle(this.num_grid_dis_h.Value), Convert.ToSingle(this.num_grid_dis_v.Value)));
			this.picture.Invalidate();
		}

		/// <summary>
		/// ガイドの設定入力
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void num_guide_h_ValueChanged(object sender, EventArgs e)
		{
			// Shared by both guide boxes; SizeGuide is rebuilt in points from both values.
			if (IsLoading == true) return;
			this.SizeGuide = this.GetValueInPoint(new PointF(Convert.ToSingle(this.num_guide_h.Value), Convert.ToSingle(this.num_guide_v.Value)));
			this.picture.Invalidate();
		}

		/// <summary>
		/// 格子のチェックボックスを押した時の動き
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chk_grid_on_CheckedChanged(object sender, EventArgs e)
		{
			// Spacing boxes and the colour label are usable only while the grid is on.
			this.num_grid_dis_h.Enabled = this.num_grid_dis_v.Enabled=this.lbl_GridColor.Enabled=this.chk_grid_on.Checked;
			if (chk_grid_on.Checked == true)
			{
				this.lbl_GridColor.BackColor = this.colPrevGrid;
			}
			else
			{
				// colGrid itself is kept, and the label is blanked to show the grid is off.
				colPrevGrid = this.lbl_GridColor.BackColor;
				this.lbl_GridColor.BackColor = Color.Empty;
			}
			this.picture.Invalidate();
		}

		/// <summary>
		/// リセットボタンを押した時の動き
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_reset_Click(object sender, EventArgs e)
		{
			// Setting the boxes to zero also runs num_offset_h_ValueChanged, which rebuilds Offset
			// as zero and drops the decimal places.
			Offset = new PointF(0, 0);
			this.num_offset_h.Value = this.num_offset_v.Value = decimal.Zero;
			this.picture.Invalidate();
		}

		/// <summary>
		/// ヘルプボタンを押した時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_help_Click(object sender, EventArgs e)
		{
			// The help window gets three resource images and is shown modeless, owned by this
			// form.
			JalrelinHelpWnd wnd = new JalrelinHelpWnd(this);
			var at_list = new List<System.Drawing.Image>();
			System.Drawing.Image imgHelp1 = Resources.Help_1;
			at_list.Add(imgHelp1);
			System.Drawing.Image imgHelp2 = Resources.Help_2;
			at_list.Add(imgHelp2);
			System.Drawing.Image imgHelp3 = Resources.Help_3;
			at_list.Add(imgHelp3);
			wnd.ImageList = at_list;
			wnd.Show(this);

		}

		/// <summary>
		/// GridColorLabelのLeftClick
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lbl_GridColor_Click(object sender, EventArgs e)
		{
			ColorDialog dlg = new ColorDialog();
			dlg.AllowFullOpen = true;
			dlg.Color = this.colGrid;
			// Colour changes only on OK; colGrid is what picture_Paint uses for the grid pen.
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				this.colGrid = dlg.Color;
				this.lbl_GridColor.BackColor = this.colGrid;
				this.picture.Invalidate();
			}
		}

		private void chk_guid_on_CheckedChanged(object sender, EventArgs e)
		{
			// Guide boxes are usable only while guides are on.
			this.num_guide_h.Enabled = this.num_guide_v.Enabled = this.chk_guid_on.Checked;
			this.picture.Invalidate();
		}

		private void picture_MouseDown(object sender, MouseEventArgs e)
		{
			this.picture.Cursor = this.m_cursorHandHold;
			// Saves the picture's position, the negative of the scroll, and the press point in
			// screen coordinates, since the picture moves during the drag and its client
			// coordinates would shift.
			this.ptPicLoc = this.picture.Location;
			this.ptLBtn = this.picture.PointToScreen(e.Location);
		}

		private void picture_MouseUp(object sender, MouseEventArgs e)
		{
			this.picture.Cursor = this.m_cursorHandUnhold;
		}

		private void picture_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && this.picture.Cursor == m_cursorHandHold)
			{
				// 位置を調整する。
				var ptScreen = this.picture.PointToScreen(e.Location);
				// Drag distance as the press point minus the current point, so moving the mouse
				// left gives a positive X.
				var ptDelta = new Point(-ptScreen.X+ this.ptLBtn.X, -ptScreen.Y + ptLBtn.Y);

				var ptScroll = new Point();
				if (this.panel.HorizontalScroll.Visible) 
					ptScroll.X = Math.Min(this.panel.HorizontalScroll.Maximum- this.panel.HorizontalScroll.LargeChange, Math.Max(0, -(ptPicLoc.X - ptDelta.X)));
				else
				    ptScroll.X = 0;

				if (this.panel.VerticalScroll.Visible) 
					ptScroll.Y = Math.Min(this.panel.VerticalScroll.Maximum - this.panel.VerticalScroll.LargeChange, Math.Max(0, -(ptPicLoc.Y - ptDelta.Y)));
				else
					ptScroll.Y = 0;
				
				// Setting AutoScrollPosition with positive values scrolls the panel, which moves
				// the picture box.
				this.panel.AutoScrollPosition = ptScroll;
				this.picture.Invalidate();
				// Rulers are repainted here because they follow picture.Location, which the scroll
				// just changed.
				this.pic_HRuler.Invalidate();
				this.pic_HRuler.Update();
				this.pic_VRuler.Invalidate();
				this.pic_VRuler.Update();
			}
		}
		#endregion		
	}
}

/*
 * Implements the setup and configuration side of a Windows Forms text-editing control that draws
 * its own caret, talks to the IME through imm32, and offers a cut/copy/paste context menu.
 * Formatting fields start from ItiRegistry.Default values when each instance is created. Most
 * layout property setters store the value and then re-run layout: with automatic font sizing on,
 * AutoSizingFont then ArrangeText; otherwise MeasureFontSize, ConfirmRegion, then ArrangeText.
 * Several then refresh the prompt font and caret. Many setters silently ignore the change unless
 * State is EDITING. CalcCaretSize measures a single character through GDI at the document zoom.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.ComponentModel;

using Itipro;
using FarPoint.Win.Spread;

using BelneTo.MainClasses;
using BelneTo.Dialogs;
using ItiProLib.Types;

namespace BelneTo.Objects
{	
	// 文章とその属性、edit インターフェイスの塊
	internal partial class ItiEditBox : Control, ICloneable
	{		
        private IContainer components;
		private System.Windows.Forms.Timer timerCaret;
		private System.Windows.Forms.ContextMenuStrip contextMenu;
		private System.Windows.Forms.ToolStripMenuItem contextCut;
		private System.Windows.Forms.ToolStripMenuItem contextCopy;
		private System.Windows.Forms.ToolStripMenuItem contextPaste;
		private System.Windows.Forms.ToolStripMenuItem contextDel;
		private System.Windows.Forms.ToolStripMenuItem contextAll;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		
		#region P/Invoke TSF Members
		
		[DllImport("imm32.dll")]
		private static extern IntPtr ImmCreateContext();
		[DllImport("imm32.dll")] 
		private static extern int ImmDestroyContext(IntPtr hIMC); 
		[DllImport("Imm32.dll")] 
		private static extern IntPtr ImmGetContext(IntPtr hWnd); 
		[DllImport("imm32.dll", CharSet=CharSet.Unicode)] 
		private static extern int ImmGetCompositionString(IntPtr hIMC, int dwIndex, ref char[] buf, int dwBufLen);
		
		[DllImport("Imm32.dll")]
		private static extern int ImmAssociateContextEx(IntPtr hWnd, IntPtr hIMC, uint dwFlags);
		[DllImport("Imm32.dll")]
		private static extern int ImmReleaseContext(IntPtr hWnd, IntPtr hIMC);
		[DllImport("imm32.dll")]
		private static extern uint ImmGetProperty(IntPtr HLK, uint IGP_UI);
		[DllImport("user32.dll")]
		private static extern IntPtr GetKeyboardLayout(uint idThread);
		
		[DllImport("imm32.dll")]
		private static extern uint ImmSetCompositionFont(IntPtr hIMC, IntPtr lpLogFont);

		[DllImport("imm32.dll")]
		private static extern int ImmGetCompositionWindow(IntPtr hIMC, IntPtr lpcf);
		[DllImport("imm32.dll")]
		private static extern int ImmSetCompositionWindow(IntPtr hIMC, IntPtr lpcf);

		[DllImport("imm32.dll")]
		private static extern int ImmGetCandidateWindow(IntPtr hIMC, uint dwIndex, IntPtr lpCandidate);
		[DllImport("imm32.dll")]
		private static extern int ImmSetCandidateWindow(IntPtr hIMC, IntPtr lpCandidate);
		[DllImport("imm32.dll")]
		private static extern IntPtr ImmGetDefaultIMEWnd(IntPtr hIMC);
		[DllImport("imm32.dll")]
		private static extern int ImmNotifyIME(IntPtr hIMC, uint dwAction, uint dwIndex, uint dwValue);
		
		[DllImport("user32.dll")] 
		static extern int CreateCaret(IntPtr hWnd, IntPtr hBitmap, int nWidth, int nHeight); 
		[DllImport("user32.dll")] 
		static extern int DestroyCaret(); 
		[DllImport("user32.dll")] 
		static extern int GetCaretPos(IntPtr lpPoint); 
		[DllImport("user32.dll")] 
		static extern int HideCaret(IntPtr hWnd); 
		[DllImport("user32.dll")] 
		static extern int SetCaretPos(int X, int Y); 
		[DllImport("user32.dll")] 
		static extern int ShowCaret(IntPtr hWnd); 
		#endregion
				
		#region BITMAP
		/// <summary>
		/// Standard Windows message IDs for the IME context and composition lifecycle, matched
		/// against incoming messages.
		/// </summary>
		private const int WM_IME_SETCONTEXT = 0x0281;
		private const int WM_IME_COMPOSITION = 0x010f;		
		private const int WM_IME_STARTCOMPOSITION = 0x010D;		
		private const int WM_IME_ENDCOMPOSITION = 0x010E;		

		/// <summary>
		/// Passed to ImmNotifyIME together: NI_COMPOSITIONSTR with CPS_COMPLETE asks the IME to
		/// commit its pending composition string.
		/// </summary>
		private const uint NI_COMPOSITIONSTR = 0x0015;
		private const uint CPS_COMPLETE = 0x0001;
		#endregion
		
		#region Font Size Range
		/// <summary>
		/// Public bounds for font sizes in points, exposed so other code can clamp against the same
		/// range.
		/// </summary>
		public const float fMinFontSize = 1.0f;
		public const float fMaxFontSize = 1000.0f;
		#endregion

    	public ItiEditBox() : base()
    	{      	
    		// Designer setup must run first so the timer and menu exist before the font reset and
    		// the interval assignment below touch the control.
    		InitializeComponent();
    		BelneToLib.ResetControlFont(this as Control);
    		
    		try{
    			// The vertical cursor file is loaded from the Resources folder next to the
    			// executable; if loading fails the error is only logged and m_cursorVertical stays
    			// null, so users of it must tolerate null.
    			m_cursorVertical = new Cursor(Application.StartupPath + @"\Resources\cursor_v.cur");
    		}
    		catch (Exception ex) {
    			ItiApp.WriteEVNETECLogFile(ex.ToString());
    		}    		
			// Caret timer ticks every 500 ms; timerCaret_Tick is wired in InitializeComponent.
			timerCaret.Interval = 500;
    	}

    	~ItiEditBox()
    	{
			// Stops the caret timer and hides the caret flag when the object is finalized.
			timerCaret.Stop();
			m_bShowCaret = false;
			this.Invalidate();
    	}


        private void InitializeComponent()
        {
        	this.components = new System.ComponentModel.Container();
        	this.timerCaret = new System.Windows.Forms.Timer(this.components);
        	this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        	this.contextCut = new System.Windows.Forms.ToolStripMenuItem();
        	this.contextCopy = new System.Windows.Forms.ToolStripMenuItem();
        	this.contextPaste = new System.Windows.Forms.ToolStripMenuItem();
        	this.contextDel = new System.Windows.Forms.ToolStripMenuItem();
        	this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        	this.contextAll = new System.Windows.Forms.ToolStripMenuItem();
        	this.contextMenu.SuspendLayout();
        	this.SuspendLayout();
        	// 
        	// timerCaret
        	// 
        	this.timerCaret.Tick += new System.EventHandler(this.timerCaret_Tick);
        	// 
        	// contextMenu
        	// 
        	this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.contextCut,
			this.contextCopy,
			this.contextPaste,
			this.contextDel,
			this.toolStripSeparator1,
			this.contextAll});
        	this.contextMenu.Name = "contextMenu";
        	this.contextMenu.Size = new System.Drawing.Size(169, 120);
        	this.contextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenu_ItemClicked);
        	// 
        	// contextCut
        	// 
        	this.contextCut.Name = "contextCut";
        	this.contextCut.Size = new System.Drawing.Size(168, 22);
        	this.contextCut.Text = "切り取り(&X)";
        	// 
        	// contextCopy
        	// 
        	this.contextCopy.Name = "contextCopy";
        	this.contextCopy.Size = new System.Drawing.Size(168, 22);
        	this.contextCopy.Text = "コピー(&C)";
        	// 
        	// contextPaste
        	// 
        	this.contextPaste.Name = "contextPaste";
        	this.contextPaste.Size = new System.Drawing.Size(168, 22);
        	this.contextPaste.Text = "貼り付け(&P)";
        	// 
        	// contextDel
        	// 
        	this.contextDel.Name = "contextDel";
        	this.contextDel.ShortcutKeys = System.Windows.Forms.Keys.Delete;
        	this.contextDel.Size = new System.Drawing.Size(168, 22);
        	this.contextDel.Text = "削除(&D)";
        	// 
        	// toolStripSeparator1
        	// 
        	this.toolStripSeparator1.Name = "toolStripSeparator1";
        	this.toolStripSeparator1.Size = new System.Drawing.Size(165, 6);
        	// 
        	// contextAll
        	// 
        	this.contextAll.Name = "contextAll";
        	this.contextAll.Size = new System.Drawing.Size(168, 22);
        	this.contextAll.Text = "すべて選択";
        	// 
        	// ItiEditBox
        	// 
        	this.BackColor = System.Drawing.SystemColors.Window;
        	this.Cursor = System.Windows.Forms.Cursors.IBeam;
        	this.contextMenu.ResumeLayout(false);
        	this.ResumeLayout(false);

        }
        
        /// <summary>
        /// Field initializers like this run for every new instance before the constructor body, so
        /// each box reads the registry defaults at creation time.
        /// </summary>
        private ItiFont PromptFont = ItiFont.CreateItiFont(ItiRegistry.Default.FontName, System.Convert.ToInt32(ItiRegistry.Default.FontSize), ItiRegistry.Default.FontStyle);

		private Color PromptColor = ItiRegistry.Default.FontColor;
		
		private FontStyle PromptFontStyle = ItiRegistry.Default.FontStyle;
		

		private Padding _pdMargin = new Padding();

		#region Variables
		private string fontName = ItiRegistry.Default.FontName;

		private FontStyle fontStyle = ItiRegistry.Default.FontStyle;

		private float fontSize = ItiRegistry.Default.FontSize;

		private int nOldIdx = -1;

		private int m_nCaretIdx = -1;

		private RectangleF m_rtOldCaret = new RectangleF();

		private IntPtr m_hDCOneself = IntPtr.Zero;

        public ItiRect m_itiRect;

		private RectangleF m_rtTxtBound = new RectangleF(0, 0, 0, 0);

		private List<FontStyle> m_listFontStyle = new List<FontStyle>();

		private List<float> m_listFontSize = new List<float>();

		private List<RectangleF> m_listFontBound = new List<RectangleF>();

		private List<string> m_listFontName = new List<string>();

		private List<Color> m_listFontColor = new List<Color>();

		private bool bHelpVerticalCtrl = false;

        private List<RectangleF> m_rtlistClips = new List<RectangleF>();

		private List<RectangleF> m_rtlistFixClips = new List<RectangleF>();
		
		private List<int> m_lineEndNumber = new List<int>();
		
		private string _text = "";
		

		private bool m_bShowCaret = false;

		private Graphics m_grpOneself = null;

		private bool _bautofontsize = false;
		
		/// <summary>
		/// Starts from the registry setting rather than false, unlike _bautofontsize.
		/// </summary>
		private bool _defaultfontsizeautolimit = ItiRegistry.Default.DefaultFontSizeUseState;


		
		public int m_nTableFieldIndex = -1;

		public Cursor m_cursorVertical;

			
		
		private int m_nSelectLength = 0;
		
		private int _numPerRows = ItiRegistry.Default.DefaultNumPerRows;

		private int _numOfRows = ItiRegistry.Default.DefaultNumOfRows;

		private int m_nColumns = 0;

		private int m_nRows = 0;
		
		private bool _fixCharNum = false;
		
		private bool _typographyUseState = false;
		



		private bool _bvertical = false;
		
		


		
		private int _caretsize = 2;

		
		#endregion


		// 글꼴크기를 자동으로 설정할것인지를 결정한다.
		public bool FontAutoSize
		{
			get
			{
				return this._bautofontsize;
			}
			set
			{
				// Ignored outside editing, and also when the value is unchanged, so repeated
				// assignments do not re-run layout.
				if (this.State != EDITOR_STATE.EDITING) { return; }
				if (this._bautofontsize == value) { return; }
				this._bautofontsize = value;
				// Turning auto size on lets AutoSizingFont pick the size; turning it off
				// re-measures with the stored size and recomputes the region before arranging.
				if (this._bautofontsize)
				{
					AutoSizingFont();
					ArrangeText();
				}
				else
				{
					MeasureFontSize();
					ConfirmRegion();
					ArrangeText();
				}
				UpdatePromptFont();
				// Caret is refreshed last so it is placed against the newly arranged text.
				UpdateCaret(1);
			}
		}

		//글꼴크기범위제한을 사용할 것인지 결정한다.
		public bool DefaultFontSizeAutoLimit
		{
			get
			{
				return this._defaultfontsizeautolimit;
			}
			set
			{
				// Stored only; nothing is recomputed here, so the effect appears on the next
				// layout pass.
				this._defaultfontsizeautolimit = value;
			}
		}
		
		//글꼴판정크기의 하한값
		public Int32 DefaultFontSizeMin
		{
			get
			{
				return this._defaultfontsizeautomin;
			}
			set
			{
				// Clamped to 1..999, e.g. 0 becomes 1 and 1500 becomes 999; it is not checked
				// against DefaultFontSizeMax, so min can end up above max.
				this._defaultfontsizeautomin = Math.Min(999, Math.Max(1, value));
			}
		}

		//글꼴판정크기의 상한값
		public Int32 DefaultFontSizeMax
		{
			get
			{
				return this._defaultfontsizeautomax;
			}
			set
			{
				// Same 1..999 clamp as DefaultFontSizeMin.
				this._defaultfontsizeautomax = Math.Min(999, Math.Max(1, value));
			}
		}

		public bool IsFixCharNum
		{
			get
			{
				return this._fixCharNum;
			}
			set
			{
				// Unlike the setters gated on EDITING, this one and the row/column count setters
				// apply in any state.
				this._fixCharNum = value;
				if (this._bautofontsize)
				{
					AutoSizingFont();
					ArrangeText();
				}
				else
				{
					MeasureFontSize();
					ConfirmRegion();
					ArrangeText();
				}
				UpdatePromptFont();
				UpdateCaret(1);
			}
		}

		/// <summary>
		/// 칸수 상자에서 행당 글자 수
		/// </summary>
		public int NumPerRows
		{
			get
			{
				return this._numPerRows;
			}
			set
			{
				this._numPerRows = value;
				if (this._bautofontsize)
				{
					AutoSizingFont();
					ArrangeText();
				}
				else
				{
					MeasureFontSize();
					ConfirmRegion();
					ArrangeText();
				}
				UpdatePromptFont();
				UpdateCaret(1);
			}
		}

		/// <summary>
		/// 칸수 상자에서 행 수
		/// </summary>
		public int NumOfRows
		{
			get
			{
				return this._numOfRows;
			}
			set
			{
				this._numOfRows = value;
				if (this._bautofontsize)
				{
					AutoSizingFont();
					ArrangeText();
				}
				else
				{
					MeasureFontSize();
					ConfirmRegion();
					ArrangeText();
				}
				UpdatePromptFont();
				UpdateCaret(1);
			}
		}

		public SizeF MassSize
		{
			get
			{
				SizeF szRtn = new SizeF();
				// Cell size is only computed in fixed-character mode; otherwise an empty (0,0)
				// size is returned.
				if (this.IsFixCharNum)
			    {
					if (!this.Vertical)
					{
						// Margins are scaled by zoom before being removed from the pixel size,
						// then split across rows. Example: Width 200, Margin7.Left+Width 20, zoom
						// 1, NumPerRows 10 gives (200-20)/10 = 18 per cell.
						szRtn.Height = (Size.Height - (this.Margin7.Top + this.Margin7.Height) * ItiApp.MainFrame.Document.m_fZoom) / this.NumOfRows;
						szRtn.Width = (Size.Width - (this.Margin7.Left + this.Margin7.Width) * ItiApp.MainFrame.Document.m_fZoom) / this.NumPerRows;
					}
					else
					{
						// In vertical mode the roles swap: characters per row run down the height
						// and the row count divides the width.
						szRtn.Height = (Size.Height - (this.Margin7.Top + this.Margin7.Height) * ItiApp.MainFrame.Document.m_fZoom) / this.NumPerRows;
						szRtn.Width = (Size.Width - (this.Margin7.Left + this.Margin7.Width) * ItiApp.MainFrame.Document.m_fZoom) / this.NumOfRows;
					}
				}
				return szRtn;
			}
		}

		// 타이포그라피(글자 2배크가)을 사용할 것인지 결졍
		public bool TypographyUseState
		{
			get
			{
				return this._typographyUseState;
			}
			set
			{
				this._typographyUseState = value;
				// With auto size on, no re-layout happens here; the new value only takes effect on
				// the next arrange.
				if (!this._bautofontsize)
				{
					ArrangeText();
				}
			}
		}
		
		public bool UsePreSuffix
		{
			get
			{
				return this._usePreSuffix;
			}
			set
			{
				// Prefix/suffix settings change the amount of text, so the full
				// measure-and-arrange path runs, but unlike the other setters the prompt font and
				// caret are not refreshed.
				this._usePreSuffix = value;
				if (_bautofontsize)
				{
					AutoSizingFont();
					ArrangeText();
				}
				else
				{
					MeasureFontSize();
					ConfirmRegion();
					ArrangeText();
				}
			}
		}

		public string PrefixText
		{
			get
			{
				return this._prefixText;
			}
			set
			{
				this._prefixText = value;
				if (this._bautofontsize)
				{
					AutoSizingFont();
					ArrangeText();
				}
				else
				{
					MeasureFontSize();
					ConfirmRegion();
					ArrangeText();
				}
			}
		}
		
		public string SuffixText
		{
			get
			{
				return this._suffixText;
			}
			set
			{
				this._suffixText = value;
				if (_bautofontsize)
				{
					AutoSizingFont();
					ArrangeText();
				}
				else
				{
					MeasureFontSize();
					ConfirmRegion();
					ArrangeText();
				}
			}
		}

		public bool Vertical
		{
			get
			{
				return this._bvertical;
			}
			set
			{
				// Only applied while editing. The box takes focus afterwards so typing continues
				// in the new orientation.
				if (this.State != EDITOR_STATE.EDITING) { return; }
				this._bvertical = value;

				if (this._bautofontsize)
				{
					AutoSizingFont();
					ArrangeText();
				}
				else
				{
					MeasureFontSize();
					ConfirmRegion();
					ArrangeText();
				}
				UpdatePromptFont();
				UpdateCaret(1);
				this.Focus();
			}
		}

		public ItiTextAlignment AlignTextHorizon
		{
			get
			{
				return this._enumHorzontal;
			}
			set
			{
				// Alignment only repositions lines, so it skips font measurement and region
				// recalculation and goes straight to ArrangeText.
				if (this.State != EDITOR_STATE.EDITING) { return; }
				this._enumHorzontal = value;
				ArrangeText();
				UpdateCaret(1);
				this.Focus();
			}
		}
		
		public ItiTextAlignment AlignTextVertical
		{
			get
			{
				return this._enumVertical;
			}
			set
			{
				if (this.State != EDITOR_STATE.EDITING) { return; }
				this._enumVertical = value;
				ArrangeText();
				UpdateCaret(1);
				this.Focus();
			}
		}

		public float LineSpace
		{
			get
			{
				return this._linespace;
			}
			set
			{
				if (this.State != EDITOR_STATE.EDITING) { return; }
				this._linespace = value;
				if (this._bautofontsize)
				{
					AutoSizingFont( );
					ArrangeText();
				}
				else
				{
					MeasureFontSize();
					ConfirmRegion();
					ArrangeText();
				}
				UpdateCaret(1);
			}
		}

		public float CharDistance
		{
			get
			{
				return this._chardis;
			}
			set
			{
				if (this.State != EDITOR_STATE.EDITING) { return; }
				this._chardis = value;
				if (this._bautofontsize)
				{
					AutoSizingFont();
					ArrangeText();
				}
				else
				{
					MeasureFontSize();
					ConfirmRegion();
					ArrangeText();
				}
				UpdateCaret(1);
			}
		}
		

		public bool NoWrap
		{
			get
			{
				return this._bnowrap;
			}
			set
			{
				if (this.State != EDITOR_STATE.EDITING) { return; }
				this._bnowrap = value;
				// Enabling no-wrap clears the typography flag through the field, bypassing the
				// TypographyUseState setter so no extra ArrangeText runs.
				if (value)
				{
					this._typographyUseState = false;
				}
				// The non-auto path here skips MeasureFontSize, unlike the other layout setters,
				// and only recomputes the region and arrangement.
				if (!this._bautofontsize)
				{
					ConfirmRegion();
					ArrangeText();
				}
				else
				{
					AutoSizingFont();
					ArrangeText();
				}
				UpdateCaret(1);
				this.Focus();
			}
		}
		

		public virtual object Clone()
		{
            // Returns a new box built by the default constructor; no field of this instance is
            // carried over.
            ItiEditBox newEditBox = new ItiEditBox();
            return newEditBox;
		}	

		#region Windows API
		
		private void ReleaseHdc() {
			// Releases the cached device context only if both the Graphics and the handle are
			// present, then zeroes the handle so a second call does nothing.
			if (null != this.m_grpOneself &&
				IntPtr.Zero != this.m_hDCOneself) {
				this.m_grpOneself.ReleaseHdc(this.m_hDCOneself);
				this.m_hDCOneself = IntPtr.Zero;
			}
		}
		
		
		#endregion
		
		#region Draw Caret


		/// <summary>
		/// 출력 Unicode string의 가로 및 세로크기를 반환한다.
		/// </summary>
		/// <param name="strFontName">글꼴 이름</param>
		/// <param name="fFontSize">문자열의 size</param>
		/// <param name="fontStyle">the Text style</param>
		/// <param name="str">char형 문자열</param>
		/// <returns>문자열의 가로 및 세로 크기</returns>
		private RectangleF CalcCaretSize(string strFontName, float fFontSize, FontStyle fontStyle, string str)
		{
			StringFormat stringFormat = new StringFormat();
			stringFormat.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			stringFormat.FormatFlags |= StringFormatFlags.LineLimit;
			stringFormat.FormatFlags |= StringFormatFlags.DisplayFormatControl;
			CharacterRange[] range = new CharacterRange[] { new CharacterRange(0, 1) };

			// The device context comes from GetHdc and is used directly with GDI calls below.
			IntPtr dc = this.GetHdc();
			Win32.RECT pR;
			pR.left = 0;
			pR.right = 0;
			pR.bottom = 0;
			pR.top = 0;
			var bound = new RectangleF();
			// In vertical mode the font name gets an "@" prefix, the GDI convention for a
			// vertically oriented face; Convert.ToInt32 rounds the size to a whole number, half to
			// even.
			ItiFont itiFontSub = ItiFont.CreateItiFont((this._bvertical ? "@" : "") + strFontName, System.Convert.ToInt32(fFontSize), fontStyle);
			IntPtr hOld = Win32.GDI.SelectObject(dc, itiFontSub.hFont);
			// DT_CALCRECT makes DrawTextW only compute the rectangle for the first character of
			// str, without drawing; DT_NOPREFIX keeps "&" literal.
			Win32.User.DrawTextW(dc, str, 1, ref pR, (uint)(Win32.DT.CALCRECT | Win32.DT.NOPREFIX));
			// The previous font is reselected before the temporary one is deleted, because GDI
			// must not delete a font still selected into a DC.
			Win32.GDI.SelectObject(dc, hOld);
			Win32.GDI.DeleteObject(itiFontSub.hFont);
			// The handle is zeroed so the ItiFont no longer refers to the deleted GDI object.
			itiFontSub.hFont = IntPtr.Zero;
			try {
				// Rect starts at 0,0, so right and bottom are the measured width and height; both
				// are scaled by the document zoom.
				bound.Width = pR.right * ItiApp.MainFrame.Document.m_fZoom;
				bound.Height = pR.bottom * ItiApp.MainFrame.Document.m_fZoom;
				// For vertical text the measured extents are swapped, e.g. a 10x16 rectangle
				// becomes 16 wide by 10 high.
				if (this._bvertical)
				{
					var d = bound.Width;
					bound.Width = bound.Height;
					bound.Height = d;
				}
				return bound;
			} catch (Exception ex){
				ItiApp.WriteEVNETECLogFile(ex.ToString());
				return new RectangleF();
			}
		}

		#endregion
	}
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace BelneTo.Objects
{
	/// <summary>
	/// Summary description for ItiEditBox.
	/// </summary>
	internal partial class ItiEditBox : Control, ICloneable
	{
		public ItiRect m_itiRect = null;
        private ItiFont PromptFont = ItiFont.CreateItiFont(BelneTo.ItiRegistry.Default.FontName, Convert.ToInt32(BelneTo.ItiRegistry.Default.FontSize), BelneTo.ItiRegistry.Default.FontStyle);
        private Color PromptColor = BelneTo.ItiRegistry.Default.FontColor;
        private FontStyle PromptFontStyle = BelneTo.ItiRegistry.Default.FontStyle;

		/// <summary>
		/// OptionalField lets streams written without this field still deserialize, with the field
		/// left at its default. Left and Top hold the left and top margins, Width and Height hold
		/// the right and bottom margins, all multiplied by m_fZoom where used.
		/// </summary>
		[OptionalField(VersionAdded=7)] //버젼정보
		private RectangleF	 Margin7 =new RectangleF(0,0,0,0);
		private Padding	_pdMargin	= new Padding();

		////////////////////////////////조합형한글을 이저의 한글조합과 비교하기 위한 플래그//////////////////////////////////
		private bool bIsIMEInput	= false;

		[DllImport("imm32.dll")] private static extern IntPtr	ImmCreateContext();
		[DllImport("imm32.dll")] private static extern int		ImmDestroyContext(IntPtr hIMC);
		[DllImport("Imm32.dll")] private static extern IntPtr	ImmGetContext(IntPtr hWnd);
		[DllImport("imm32.dll", CharSet = CharSet.Unicode)] private static extern int		ImmGetCompositionString(IntPtr hIMC, int dwIndex, ref char[] buf, int dwBufLen);
		[DllImport("imm32.dll")] private static extern int		ImmAssociateContextEx(IntPtr hWnd, IntPtr hIMC, uint dwFlags);
		[DllImport("imm32.dll", CharSet = CharSet.Auto)] private static extern int		ImmReleaseContext(IntPtr hWnd, IntPtr hIMC);

		private string fontName	 = BelneTo.ItiRegistry.Default.FontName;
		private FontStyle	fontStyle	 = BelneTo.ItiRegistry.Default.FontStyle;
		private float		fontSize	 = BelneTo.ItiRegistry.Default.FontSize;

		private const	int		WM_IME_SETCONTEXT		= 0x0281;
		private const	int		WM_IME_COMPOSITION		= 0x010F;
		private const	int		WM_IME_STARTCOMPOSITION	= 0x010D;
		private const	int		WM_IME_ENDCOMPOSITION	= 0x010E;	
		private const	uint	NI_COMPOSITIONSTR = 0x0015;
		private const	uint	CPS_COMPLETE = 0x0001;

        private bool bHelpVerticalCtrl = false;
		[DllImport("imm32.dll", CharSet = CharSet.Auto)] private static extern uint ImmGetProperty(IntPtr HLK,uint IGP_UI); 
		[DllImport("user32.dll", CharSet = CharSet.Auto)] private static extern IntPtr GetKeyboardLayout(uint idThread);
		
		[DllImport("imm32.dll", CharSet = CharSet.Auto)] private static extern uint ImmSetCompositionFont(IntPtr hIMC , IntPtr lpLogFont);

		[DllImport("imm32.dll", CharSet = CharSet.Auto)]
		private static extern int ImmGetCompositionWindow(IntPtr hIMC, IntPtr lpcf);

		[DllImport("imm32.dll", CharSet = CharSet.Auto)]
		private static extern int ImmSetCompositionWindow(IntPtr hIMC, IntPtr lpcf);

		[DllImport("imm32.dll", CharSet = CharSet.Auto)]
		private static extern int ImmGetCandidateWindow(IntPtr hIMC, uint dwIndex, IntPtr lpCandidate);

		[DllImport("imm32.dll", CharSet = CharSet.Auto)]
		private static extern int ImmSetCandidateWindow(IntPtr hIMC, IntPtr lpCandidate);

		[DllImport("imm32.dll", CharSet = CharSet.Auto)]
		private static extern IntPtr ImmGetDefaultIMEWnd(IntPtr hIMC);

		[DllImport("imm32.dll", CharSet = CharSet.Auto)]
		private static extern int ImmNotifyIME(IntPtr hIMC, uint dwAction, uint dwIndex, uint dwValue);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern int CreateCaret(IntPtr hWnd, IntPtr hBitmap, int nWidth, int nHeight);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern int DestroyCaret();

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern int GetCaretPos(IntPtr lpPoint);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern int HideCaret(IntPtr hWnd);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern int SetCaretPos(int X, int Y);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern int ShowCaret(IntPtr hWnd);

		private bool m_bShowCaret = false;
		private int nOldIdx = -1;
		private int m_nCaretIdx = -1;
		private RectangleF m_rtOldCaret = new RectangleF();
		private Graphics m_grpOneself = null;
		private IntPtr m_hDCOneself = IntPtr.Zero;
		private System.Windows.Forms.Timer timerCaret;

		private RectangleF m_rtTxtBound = new RectangleF();
		//2014-06-27 : 마우스 좌클릭 드래그 시 문자 선택  
		private int m_nSelectBegin = 0;
		private int m_nSelectLength = 0;
		private int m_nColumns = 0;
		private int m_nRows = 0;
		
		private List<FontStyle> m_listFontStyle = new List<FontStyle>();
		private List<float> m_listFontSize = new List<float>();
		private List<RectangleF> m_listFontBound = new List<RectangleF>();
		private List<string> m_listFontName = new List<string>();
		private List<Color> m_listFontColor = new List<Color>();//스트링 단위 컬러관리
		private List<RectangleF> m_rtlistClips = new List<RectangleF>();
		private List<RectangleF> m_rtlistFixClips = new List<RectangleF>();
		
		private List<int> m_lineEndNumber = new List<int>(); //문단별로 끝 라인수를 리스트로 만듬 - 디스트리뷰션 조판관련

		public Cursor m_cursorVertical = null;
		private ContextMenuStrip contextMenu;
		private ToolStripMenuItem contextCut;
		private ToolStripMenuItem contextCopy;
		private ToolStripMenuItem contextPaste;
		private ToolStripMenuItem contextDel;
		private ToolStripMenuItem contextAll;
		private ToolStripSeparator toolStripSeparator1;
		private System.ComponentModel.IContainer components = null;
		
		public const float fMinFontSize = 1.0F;
		public const float fMaxFontSize = 1000.0F;

		public ItiEditBox()
		{
			InitializeComponent();
            BelneTo.MainClasses.BelneToLib.ResetControlFont((Control)this);
			try
			{
				// If loading fails, the error is logged and m_cursorVertical stays null.
				m_cursorVertical = new Cursor(Application.StartupPath + "\\Resources\\cursor_v.cur");
			}
			catch (Exception e)
			{
				ItiApp.WriteBJYLogFile(e.ToString());
			}
			// Caret timer period of 500 ms.
			timerCaret.Interval = 500;
		}

		~ItiEditBox()
		{
			timerCaret.Stop();
			m_bShowCaret = false;
			this.Invalidate();
		}

		public virtual object Clone()
		{
			ItiEditBox new_EditBox = new ItiEditBox();
			return (object)new_EditBox;
		}

		public override string Text
		{
			get
			{
				// Text reads empty unless the box is editing; the setter ignores its value and
				// empties _text.
				if (this.State != EDITOR_STATE.EDITING)
					return "";
				return _text;
			}
			set
			{
				_text = "";
			}
		}

		// 글꼴크기를 자동으로 설정할것인지를 결정한다.
		public bool FontAutoSize
		{
			get { return _bautofontsize; }
			set
			{
				// Applies only while editing, and only when the value changes. Auto sizing picks
				// the font and then arranges; manual mode measures, confirms the region, then
				// arranges. The same two paths recur in the setters below, with prompt font and
				// caret refreshed after layout.
				if (this.State == EDITOR_STATE.EDITING)
				{
					if (this._bautofontsize != value)
					{
						this._bautofontsize = value;
						if (this._bautofontsize)
						{
							this.AutoSizingFont();
							this.ArrangeText();
						}
						else
						{
							this.MeasureFontSize();
							this.ConfirmRegion();
							this.ArrangeText();
						}
						UpdatePromptFont();
						UpdateCaret(1);
					}
				}
			}
		}

		//글꼴크기범위제한을 사용할 것인지 결정한다.

		public bool DefaultFontSizeAutoLimit
		{
			get
			{ return _defaultfontsizeautolimit; }
			set
			{
				_defaultfontsizeautolimit = value;
			}
		}

		//글꼴판정크기의 하한값
		public int DefaultFontSizeMin
		{
			get { return _defaultfontsizeautomin; }
			// Clamped to 1..999; the minimum is not checked against the maximum.
			set { _defaultfontsizeautomin = Math.Min(999, Math.Max(1, value)); }
		}

		//글꼴판정크기의 상한값
		public int DefaultFontSizeMax
		{
			get { return _defaultfontsizeautomax; }
			set { _defaultfontsizeautomax = Math.Min(999, Math.Max(1, value)); }
		}

		private string _text = "";
		private bool _bautofontsize = false;
		private bool _defaultfontsizeautolimit = BelneTo.ItiRegistry.Default.DefaultFontSizeUseState;
		private int _defaultfontsizeautomin = BelneTo.ItiRegistry.Default.DefaultFontSizeMin;
		private int _defaultfontsizeautomax = BelneTo.ItiRegistry.Default.DefaultFontSizeMax;

		public bool m_bIsNumber = false; //숫자인지 판단할 변수
		public int m_nTableFieldIndex = -1; // 엑셀자료와 연결할 때 사용

		private bool _fixCharNum = false;
		private int _numPerRows = BelneTo.ItiRegistry.Default.DefaultNumPerRows;
		private int _numOfRows = BelneTo.ItiRegistry.Default.DefaultNumOfRows;
		private bool _typographyUseState = false;

		public bool IsFixCharNum
		{
			get { return _fixCharNum; }
			set
			{
				// The grid settings apply without the editing check that most other setters have.
				_fixCharNum = value;
				if (_bautofontsize)
				{
					this.AutoSizingFont();
					this.ArrangeText();
				}
				else
				{
					this.MeasureFontSize();
					this.ConfirmRegion();
					this.ArrangeText();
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
			get { return _numPerRows; }
			set
			{
				_numPerRows = value;
				if (_bautofontsize)
				{
					this.AutoSizingFont();
					this.ArrangeText();
				}
				else
				{
					this.MeasureFontSize();
					this.ConfirmRegion();
					this.ArrangeText();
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
			get { return _numOfRows; }
			set
			{
				_numOfRows = value;
				if (_bautofontsize)
				{
					this.AutoSizingFont();
					this.ArrangeText();
				}
				else
				{
					this.MeasureFontSize();
					this.ConfirmRegion();
					this.ArrangeText();
				}
				UpdatePromptFont();
				UpdateCaret(1);
			}
		}


		/// <summary>
		/// 칸 하나의 크기.
		/// </summary>
		public SizeF MassSize
		{
			// Cell size is the zoom-scaled inner area divided by the cell counts. For horizontal
			// text NumOfRows runs down and NumPerRows across; vertical text swaps them. Width 200,
			// left and right margins 10, zoom 1 and NumPerRows 9 give (200 - 20) / 9 = 20. Returns
			// an empty size when the box is not a fixed grid; a count of 0 gives Infinity rather
			// than an exception.
			get
			{
				SizeF TotSize = new SizeF();
				if (IsFixCharNum)
				{
					if (Vertical == false)
					{
						TotSize.Height = (float)((Size.Height - (Margin7.Top + Margin7.Height) * ItiApp.MainFrame.Document.m_fZoom) / NumOfRows);
						TotSize.Width = (float)((Size.Width - (Margin7.Left + Margin7.Width) * ItiApp.MainFrame.Document.m_fZoom) / NumPerRows);
					}
					else
					{
						TotSize.Height = (float)((Size.Height - (Margin7.Top + Margin7.Height) * ItiApp.MainFrame.Document.m_fZoom) / NumPerRows);
						TotSize.Width = (float)((Size.Width - (Margin7.Left + Margin7.Width) * ItiApp.MainFrame.Document.m_fZoom) / NumOfRows);
					}
				}
				return TotSize;
			}
		}

		// 타이포그라피(글자 2배크가)을 사용할 것인지 결졍
		public bool TypographyUseState
		{
			get { return _typographyUseState; }
			set
			{
				_typographyUseState = value;
				// Only re-arranges when auto sizing is off.
				if (!_bautofontsize)
				{
					this.ArrangeText();
				}
			}
		}

		//박스에 글씨를 넣는 것 외에 글씨 앞 또는 뒤에 글씨를 넣을 것인지 결정

		private bool _usePreSuffix = false;
		public bool UsePreSuffix
		{
			get { return _usePreSuffix; }
			set
			{
				_usePreSuffix = value;
				if (_bautofontsize)
				{
					this.AutoSizingFont();
					this.ArrangeText();
				}
				else
				{
					this.MeasureFontSize();
					this.ConfirmRegion();
					this.ArrangeText();
				}
			}
		}

		//입력 텍스트 이전에 삽입할 텍스트.
		private string _prefixText = "";
		public string PrefixText
		{
			get { return _prefixText; }
			set
			{
				_prefixText = value;
				if (_bautofontsize)
				{
					this.AutoSizingFont();
					this.ArrangeText();
				}
				else
				{
					this.MeasureFontSize();
					this.ConfirmRegion();
					this.ArrangeText();
				}
			}
		}

		//입력 텍스트 이후에 삽입할 텍스트.
		private string _suffixText = "";
		public string SuffixText
		{
			get { return _suffixText; }
			set
			{
				_suffixText = value;
				if (_bautofontsize)
				{
					this.AutoSizingFont();
					this.ArrangeText();
				}
				else
				{
					this.MeasureFontSize();
					this.ConfirmRegion();
					this.ArrangeText();
				}
			}
		}

		private bool _bvertical = false;
        public bool Vertical
        {
            get { return _bvertical; }
            set
            {
                if (this.State == EDITOR_STATE.EDITING)
                {
                    _bvertical = value;
                    if (_bautofontsize)
                    {
                        this.AutoSizingFont();
                        this.ArrangeText();
                    }
                    else
                    {
                        this.MeasureFontSize();
                        this.ConfirmRegion();
                        this.ArrangeText();
                    }
                    UpdatePromptFont();
                    UpdateCaret(1);
                    this.Focus();
                }
            }
        }

        //박스에 글씨를 넣을 때 수평 정렬을 결정한다.
        private ItiTextAlignment _enumHorzontal = ItiTextAlignment.left;
        public ItiTextAlignment AlignTextHorizon
        {
            get { return _enumHorzontal; }
            set
            {
                if (this.State == EDITOR_STATE.EDITING)
                {
                    _enumHorzontal = value;
                    this.ArrangeText();
                    UpdateCaret(1);
                    this.Focus();
                }
            }
        }

        //박스에 글씨를 넣을 때 수직 정렬을 결정한다.
        private ItiTextAlignment _enumVertical = ItiTextAlignment.left;
        public ItiTextAlignment AlignTextVertical
        {
            get { return _enumVertical; }
            set
            {
                if (this.State == EDITOR_STATE.EDITING)
                {
                    _enumVertical = value;
                    this.ArrangeText();
                    UpdateCaret(1);
                    this.Focus();
                }
            }
        }

        //글씨의 행간을 결정한다.
        private float _linespace = 3f;
        public float LineSpace
        {
            get { return _linespace; }
            set
            {
                if (State == EDITOR_STATE.EDITING)
                {
                    _linespace = value;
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
                    UpdateCaret(1);
                }
            }
        }

        //글씨의 자간을 결정한다.
        private float _chardis = 0f;
        public float CharDistance
        {
            get { return _chardis; }
            set
            {
                if (State == EDITOR_STATE.EDITING)
                {
                    _chardis = value;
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
                    UpdateCaret(1);
                }
            }
        }

        //캐럿의 크기를 결정한다
        private float _prevCaretSize = 0f;
        private int _caretsize = 2; //문자기준 캐럿크기
        public int CaretSize
        {
            get { return _caretsize; }
            set
            {
                if (this.State == EDITOR_STATE.EDITING)
                {
                    // Values under 2 are ignored, as is any value set outside editing.
                    if (value < 2)
                        return;
                   
                    _caretsize = value;
                }
            }
            
        }

        //박스에 글씨를 넣을 때 줄바꾸기를 제한한다
        private bool _bnowrap = false;
        public bool NoWrap
        {
            get { return _bnowrap; }
            set
            {
                if (State == EDITOR_STATE.EDITING)
                {
                    _bnowrap = value;
                    if (value) //줄바꿈을 안할 때는 타이포블록 사용설정을 해제
                        this._typographyUseState = false;

                    // The manual path here skips MeasureFontSize.
                    if (!_bautofontsize)
                        this.ConfirmRegion();
                    else
                        this.AutoSizingFont();
                    this.ArrangeText();

                    UpdateCaret(1);
                    this.Focus();
                }
            }
        }

        //박스의 판정방식을 결정한다.
        public EDITOR_STATE State
        {
            // State is derived, not stored: a hidden or disabled box is HIDE, and a box with no
            // target ItiRect is CANDIDATING. Changing Visible, Enabled or m_itiRect therefore
            // changes what State reports.
            get
            {
                if (!this.Visible || !this.Enabled)
                    return EDITOR_STATE.HIDE;
                else if (m_itiRect == null)
                    return EDITOR_STATE.CANDIDATING;
                else
                    return EDITOR_STATE.EDITING;
            }
            set
            {
                switch (value)
                {
                    case EDITOR_STATE.HIDE:
                        // 글상자 숨김
                        bool b = (bool)ItiApp.MainFrame.Workspace.Focused;
                        // Workspace focus is read before the box changes visibility so it can be
                        // handed back afterwards. SaveItiRect runs while m_itiRect still refers to
                        // the edited object.
                        SaveItiRect();
                        m_itiRect = null;
                        this.Enabled = false;
                        this.Visible = false;
                        if (b) ItiApp.MainFrame.Workspace.Focus();
                        break;
                    case EDITOR_STATE.CANDIDATING:
                        // 글상자 숨김
                        bool a = (bool)ItiApp.MainFrame.Workspace.Focused;
                        SaveItiRect();
                        this.Enabled = true;
                        this.Visible = true;
                        m_itiRect = null;
                        // The box stays enabled and visible but shrinks to 1x1 at the origin; with
                        // m_itiRect null, the getter reports CANDIDATING.
                        this.Location = new Point(0, 0);
                        this.Size = new Size(1, 1);
                        if (a) ItiApp.MainFrame.Workspace.Focus();
                        break;
                    case EDITOR_STATE.EDITING:
                        // 표시
                        ItiDrawObject cur = ItiApp.MainFrame.View.SelctedObject;
                        // Only an ItiRect whose NoLinkData is not true is edited. Anything else
                        // hides the box without SaveItiRect.
                        if (cur is ItiRect && !((cur as ItiRect).NoLinkData == true))
                        {
                            // m_itiRect is set before UpdateItiRectRegion and LoadItiRect run.
                            m_itiRect = cur as ItiRect;
                            this.Enabled = true;
                            this.Visible = true;
                            if (ItiApp.MainFrame != null) ItiApp.MainFrame.UpdateItiRectRegion();
                            LoadItiRect();
                        }
                        else
                        {
                            // 글상자 숨김
                            bool c = (bool)ItiApp.MainFrame.Workspace.Focused;
                            m_itiRect = null;
                            this.Enabled = false;
                            this.Visible = false;
                            if (c) ItiApp.MainFrame.Workspace.Focus();
                        }
                        break;
                }
            }
        }


		#region 캐릿표시부분
		private void DrawCaret(Graphics grp)
		{
			if (this.State == EDITOR_STATE.EDITING)
			{
				// Not drawn while IME composition is in progress. The position is computed only
				// when m_rtOldCaret is empty; otherwise the stored rectangle is reused.
				if (m_bShowCaret && bIsIMEInput == false)
				{
					if (m_rtOldCaret.IsEmpty)
						m_rtOldCaret = GetInitialCaretPosition();
					// Convert.ToInt32 rounds to the nearest value with ties to even, so 2.5
					// becomes 2 and 3.5 becomes 4.
					grp.FillRectangle(Brushes.Black, new Rectangle(Convert.ToInt32(m_rtOldCaret.Left), Convert.ToInt32(m_rtOldCaret.Top), Convert.ToInt32(m_rtOldCaret.Width), Convert.ToInt32(m_rtOldCaret.Height)));
				}
			}
		}
					
		/// <summary>
		/// Works out where the caret sits in an empty box. A sample "あ" is parsed and the font is
		/// sized as usual, so m_listFontBound[0] holds one glyph's size; " " is parsed back before
		/// the position is computed. The result is an empty rectangle when the box has no size, is
		/// not editing, or throws, and DrawCaret then recomputes it on the next paint.
		/// </summary>
		private RectangleF GetInitialCaretPosition()
		{
			RectangleF rtnRect = new RectangleF();
			// One pixel smaller than the control, so right and bottom alignment keep the caret
			// inside the last visible pixel.
			SizeF newsize = new SizeF(Size.Width - 1, Size.Height - 1);
			if (this.Size.IsEmpty || this.State != EDITOR_STATE.EDITING)
				return rtnRect;
			try
			{
				RectangleF[] rt = new RectangleF[1];
				// Must run before the sizing calls below, because they read the lists this fills.
				ParsingFormatString("あ");
				if (this._bautofontsize)
					this.AutoSizingFont();
				else
				{
					this.MeasureFontSize();
					this.ConfirmRegion();
				}
				// Falls back to 1.0, so positions are unscaled when the document cannot be read.
				float fZoom = 0;
				try
				{
					fZoom = ItiApp.MainFrame.Document.m_fZoom;
				}
				catch (Exception e)
				{
					ItiApp.WriteBJYLogFile(e.ToString());
					fZoom = 1.0f;
				}
				// No measured glyph: the text is restored and an empty rectangle is returned, so
				// the next paint tries again.
				if (m_listFontBound.Count < 1)
				{
					ParsingFormatString(" ");
					return new RectangleF();
				}
				else
				{
					rt[0] = new RectangleF(new PointF(0.0f, 0.0f), m_listFontBound[0].Size);
				}
				ParsingFormatString(" ");
				PointF pt = new PointF();
                // 문자수기준 조판인 경우 
                if (IsFixCharNum) 
				{
					// In a fixed grid the caret is centred in the first or last cell. Only left
					// and right are handled; any other alignment leaves the offset at 0, the first
					// cell. With cell width 20, NumPerRows 5, zero margin and right alignment, X =
					// 20 * 4 + 10 = 90.
					if (_bvertical == false)
					{
						switch (_enumHorzontal)
						{
							case ItiTextAlignment.left: pt.X = 0; break;
							case ItiTextAlignment.right: pt.X = MassSize.Width * (_numPerRows - 1); break;
						}
						pt.X += (float)(Margin7.Left * fZoom + (MassSize.Width / 2));
					}
					else
					{
						switch (_enumVertical)
						{
							case ItiTextAlignment.left: pt.Y = 0; break;
							case ItiTextAlignment.right: pt.Y = MassSize.Height * (NumPerRows - 1); break;
						}
						pt.Y += (float)(Margin7.Top * fZoom + (MassSize.Height / 2));
					}
				}
				else 
				{	// 일반조판인 경우 
					if (_bvertical == false)
					{
						switch (AlignTextHorizon)
						{
							case ItiTextAlignment.left: pt.X = (float)(Margin7.Left * fZoom); break;
							case ItiTextAlignment.centre: pt.X = (float)(Margin7.Left * fZoom + (newsize.Width - (Margin7.Left + Margin7.Width) * fZoom) / 2); break;
							// Right alignment backs off by the caret width so the whole bar stays
							// inside the right margin.
							case ItiTextAlignment.right: pt.X = (float)(newsize.Width - (Margin7.Width * fZoom) - _caretsize); break;
						}
					}
					else
					{
						switch (_enumVertical)
						{
							case ItiTextAlignment.left: pt.Y = (float)(Margin7.Top * fZoom); break;
							case ItiTextAlignment.centre: pt.Y = (float)(Margin7.Top * fZoom + (newsize.Height - (Margin7.Top + Margin7.Height) * fZoom) / 2); break;
							case ItiTextAlignment.right: pt.Y = (float)(newsize.Height - (Margin7.Height * fZoom) - _caretsize); break;
						}
					}
				}

				if (IsFixCharNum)
				{
					if (_bvertical == false)
					{
						switch (AlignTextVertical)
						{
							case ItiTextAlignment.left:pt.Y = 0; break;
							case ItiTextAlignment.right: pt.Y = MassSize.Height * (NumOfRows - 1); break;
						}
						// Centres the glyph-high caret in the cell. A cell height of 30 and a
						// glyph height of 20 put its top 5 below the cell top, plus the top
						// margin.
						pt.Y += (float)(Margin7.Top * fZoom + (MassSize.Height / 2) - (rt[0].Height / 2));
						return new RectangleF(pt, new SizeF(this._caretsize, rt[0].Height));
					}
					else
					{
						switch (AlignTextHorizon)
						{
							case ItiTextAlignment.left: pt.X = 0; break;
							case ItiTextAlignment.right:pt.X = MassSize.Width * (NumOfRows - 1); break;
						}
						pt.X += (float)(Margin7.Left * fZoom + (MassSize.Width / 2) - (rt[0].Width / 2));
						return new RectangleF(pt, new SizeF(rt[0].Width, (float)_caretsize));
                    }
                    
				}
				else
				{
					if (Vertical == false)
					{
						switch (AlignTextVertical)
						{
							case ItiTextAlignment.left: pt.Y = (float)(Margin7.Top * fZoom); break;
							// With height 100, top and bottom margins 10, zoom 1 and glyph height
							// 20, newsize.Height is 99 and Y = 10 + (99 - 20) / 2 - 10 = 39.5.
							case ItiTextAlignment.centre: pt.Y = (float)(Margin7.Top * fZoom + (newsize.Height - ((Margin7.Top + Margin7.Height) * fZoom)) / 2 - rt[0].Height / 2); break;
							case ItiTextAlignment.right: pt.Y = (float)(newsize.Height - (Margin7.Height * fZoom) - rt[0].Height); break;
						}
						// Horizontal text gets a vertical bar that is _caretsize wide and one
						// glyph high.
						return new RectangleF(pt, new SizeF(this._caretsize, rt[0].Height));
					}
					else
					{
						switch (AlignTextHorizon)
						{
							case ItiTextAlignment.left: pt.X = (float)(Margin7.Left * fZoom); break;
							case ItiTextAlignment.centre: pt.X = (float)(Margin7.Left * fZoom + (newsize.Width - ((Margin7.Left + Margin7.Width) * fZoom)) / 2 - rt[0].Width / 2); break;
							case ItiTextAlignment.right: pt.X = (float)(Margin7.Left * fZoom + newsize.Width - ((Margin7.Left + Margin7.Width) * fZoom) - rt[0].Width); break;
						}
						// Vertical text gets a horizontal bar that is one glyph wide and
						// _caretsize tall.
						return new RectangleF(pt, new SizeF(rt[0].Width, (float)_caretsize));
					}
				}
			}
			catch (Exception e)
			{
				ItiApp.WriteBJYLogFile(e.ToString());
			}
			return new RectangleF();
		}

		#endregion 

		/// <summary>
		/// Creates the Graphics and its HDC once and then reuses them. While the HDC is held, that
		/// Graphics cannot be used for GDI+ drawing, so drawing through m_grpOneself must wait
		/// until ReleaseHdc.
		/// </summary>
		private IntPtr GetHdc()
		{
			if (m_grpOneself == null)
				m_grpOneself = this.CreateGraphics();
			if (m_hDCOneself == IntPtr.Zero)
				m_hDCOneself = m_grpOneself.GetHdc();
			return m_hDCOneself;
		}
		
		/// <summary>
		/// Releases only the HDC and keeps the Graphics for the next GetHdc. Calling it twice does
		/// nothing more, because the handle is reset to zero.
		/// </summary>
		private void ReleaseHdc()
		{
			if (m_grpOneself != null && m_hDCOneself != IntPtr.Zero)
			{
				m_grpOneself.ReleaseHdc(m_hDCOneself);
				m_hDCOneself = IntPtr.Zero;
			}
		}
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
            StringFormat format = new StringFormat();
            format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            format.FormatFlags |= StringFormatFlags.LineLimit;
            format.FormatFlags |= StringFormatFlags.DisplayFormatControl;

            CharacterRange[] characterRangeArray = { new CharacterRange(0, 1) };

            // The DC comes from the shared cache in GetHdc and is still held when this method
            // returns; only ReleaseHdc gives it back.
            IntPtr hDC = GetHdc();
            Win32.RECT rt;
            rt.left = 0;
            rt.right = 0;
            rt.bottom = 0;
            rt.top = 0;
            RectangleF rtRet = new RectangleF();

            // For vertical text the "@" face is measured, and after zooming the width and height
            // are swapped so the size matches the rotated layout.
            ItiFont font = ItiFont.CreateItiFont((Vertical ? "@" : "") + strFontName, Convert.ToInt32(fFontSize), fontStyle);
            IntPtr pOrigFont = (IntPtr)Win32.GDI.SelectObject(hDC, font.hFont);
            Win32.User.DrawTextW(hDC, str, 1, ref rt, 0x0C00u); // DT_CALCRECT | DT_NOPREFIX
            // The original font is selected back before DeleteObject, because GDI does not delete
            // a font that is still selected into a DC. Zeroing hFont keeps the ItiFont from
            // carrying the deleted handle.
            Win32.GDI.SelectObject(hDC, pOrigFont);
            Win32.GDI.DeleteObject(font.hFont);
            font.hFont = IntPtr.Zero;
            try
            {
                // Sizes are zoom-scaled, so rt.right 20 at zoom 1.5 gives Width 30. If the
                // document cannot be reached, the exception is logged and an empty rectangle is
                // returned.
                rtRet.Width = (rt.right) * ItiApp.MainFrame.Document.m_fZoom;
                rtRet.Height = (rt.bottom) * ItiApp.MainFrame.Document.m_fZoom;
                if (Vertical) { float temp = rtRet.Width; rtRet.Width = rtRet.Height; rtRet.Height = temp; }
                return rtRet;
            }
            catch (Exception ex)
            {
                BelneTo.ItiApp.WriteBJYLogFile(ex.ToString());
                return new RectangleF();
            }
        }
		
	}//end class ItiEditBox

}//end namespace BelneTo.Objects

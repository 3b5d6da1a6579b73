/*
 * Ties a WinForms edit control to the ItiRect selected in the main view and draws its caret. The
 * State property drives the control. Reading it gives HIDE when the control is hidden or disabled,
 * CANDIDATING when no rectangle is attached, and EDITING otherwise. Setting it saves or loads the
 * linked rectangle, shows or hides the control, and gives focus back to the workspace if the
 * workspace had it. DrawCaret paints the cached caret rectangle and computes it with
 * GetInitialCaretPosition when it is empty. GetHdc creates a Graphics and its device context once,
 * then reuses them.
 */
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

		/// <summary>
		/// Holds the four margins before zoom: Left and Top are the left and top margins, Width is
		/// used as the right margin and Height as the bottom margin.
		/// </summary>
		[OptionalField(VersionAdded=7)] //버젼정보
		private RectangleF	 Margin7 =new RectangleF(0,0,0,0);

		////////////////////////////////조합형한글을 이저의 한글조합과 비교하기 위한 플래그//////////////////////////////////
		private bool bIsIMEInput	= false;




		














		//2014-06-27 : 마우스 좌클릭 드래그 시 문자 선택  
		private int m_nSelectBegin = 0;
		
//스트링 단위 컬러관리
		
//문단별로 끝 라인수를 리스트로 만듬 - 디스트리뷰션 조판관련

		




		public override string Text
		{
			get
			{
				// Outside the EDITING state the text reads as empty.
				if (this.State != EDITOR_STATE.EDITING)
					return "";
				return _text;
			}
			set
			{
				// The assigned value is discarded; the setter only clears _text.
				_text = "";
			}
		}





		private int _defaultfontsizeautomin = BelneTo.ItiRegistry.Default.DefaultFontSizeMin;
		private int _defaultfontsizeautomax = BelneTo.ItiRegistry.Default.DefaultFontSizeMax;

		public bool m_bIsNumber = false; //숫자인지 판단할 변수
// 엑셀자료와 연결할 때 사용






		//박스에 글씨를 넣는 것 외에 글씨 앞 또는 뒤에 글씨를 넣을 것인지 결정

		private bool _usePreSuffix = false;

		//입력 텍스트 이전에 삽입할 텍스트.
		private string _prefixText = "";

		//입력 텍스트 이후에 삽입할 텍스트.
		private string _suffixText = "";


        //박스에 글씨를 넣을 때 수평 정렬을 결정한다.
        private ItiTextAlignment _enumHorzontal = ItiTextAlignment.left;

        //박스에 글씨를 넣을 때 수직 정렬을 결정한다.
        private ItiTextAlignment _enumVertical = ItiTextAlignment.left;

        //글씨의 행간을 결정한다.
        private float _linespace = 3f;

        //글씨의 자간을 결정한다.
        private float _chardis = 0f;

        //캐럿의 크기를 결정한다
        private float _prevCaretSize = 0f;
//문자기준 캐럿크기
        public int CaretSize
        {
            get { return _caretsize; }
            set
            {
                // Changes take effect only while editing, and values below 2 are ignored, so
                // setting 1 keeps the current size.
                if (this.State == EDITOR_STATE.EDITING)
                {
                    if (value < 2)
                        return;
                   
                    _caretsize = value;
                }
            }
            
        }

        //박스에 글씨를 넣을 때 줄바꾸기를 제한한다
        private bool _bnowrap = false;

        //박스의 판정방식을 결정한다.
        public EDITOR_STATE State
        {
            get
            {
                // Hidden or disabled wins over everything else, so a hidden control reads HIDE
                // even if m_itiRect is still set.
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
                    // Workspace focus is read before Enabled and Visible change, so it can be
                    // given back afterwards only if the workspace had it.
                    case EDITOR_STATE.HIDE:
                        // 글상자 숨김
                        bool b = (bool)ItiApp.MainFrame.Workspace.Focused;
                        // SaveItiRect runs while m_itiRect still refers to the rectangle being
                        // left, before the field is cleared.
                        SaveItiRect();
                        m_itiRect = null;
                        this.Enabled = false;
                        this.Visible = false;
                        if (b) ItiApp.MainFrame.Workspace.Focus();
                        break;
                    // The control stays visible and enabled but shrinks to 1x1 at the origin;
                    // m_itiRect becomes null, so State then reads CANDIDATING.
                    case EDITOR_STATE.CANDIDATING:
                        // 글상자 숨김
                        bool a = (bool)ItiApp.MainFrame.Workspace.Focused;
                        SaveItiRect();
                        this.Enabled = true;
                        this.Visible = true;
                        m_itiRect = null;
                        this.Location = new Point(0, 0);
                        this.Size = new Size(1, 1);
                        if (a) ItiApp.MainFrame.Workspace.Focus();
                        break;
                    case EDITOR_STATE.EDITING:
                        // 표시
                        ItiDrawObject cur = ItiApp.MainFrame.View.SelctedObject;
                        // Only an ItiRect whose NoLinkData is not true is edited; anything else
                        // takes the hide path without calling SaveItiRect.
                        if (cur is ItiRect && !((cur as ItiRect).NoLinkData == true))
                        {
                            // m_itiRect is set before the region update and LoadItiRect, so both
                            // can see the new rectangle.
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
			// A caret is drawn only when editing, m_bShowCaret is set and no IME composition is in
			// progress.
			if (this.State == EDITOR_STATE.EDITING)
			{
				if (m_bShowCaret && bIsIMEInput == false)
				{
					if (m_rtOldCaret.IsEmpty)
						m_rtOldCaret = GetInitialCaretPosition();
					// Convert.ToInt32 rounds each float half to even, so 2.5 becomes 2 and 3.5
					// becomes 4.
					grp.FillRectangle(Brushes.Black, new Rectangle(Convert.ToInt32(m_rtOldCaret.Left), Convert.ToInt32(m_rtOldCaret.Top), Convert.ToInt32(m_rtOldCaret.Width), Convert.ToInt32(m_rtOldCaret.Height)));
				}
			}
		}
					
		/// <summary>
		/// Works out where the caret sits in an empty box. A sample "あ" is parsed and the font is
		/// sized as usual, so m_listFontBound[0] holds one glyph's size; "" is parsed back before
		/// the position is computed. The result is an empty rectangle when the box has no size, is
		/// not editing, or throws, and DrawCaret then recomputes it on the next paint.
		/// </summary>
		private RectangleF GetInitialCaretPosition()
		{
			RectangleF rtnRect = new RectangleF();
			// The usable area is one pixel smaller than the control in each direction.
			SizeF newsize = new SizeF(Size.Width - 1, Size.Height - 1);
			if (this.Size.IsEmpty || this.State != EDITOR_STATE.EDITING)
				return rtnRect;
			try
			{
				RectangleF[] rt = new RectangleF[1];
				ParsingFormatString("あ");
				if (this._bautofontsize)
					this.AutoSizingFont();
				else
				{
					this.MeasureFontSize();
					this.ConfirmRegion();
				}
				float fZoom = 0;
				try
				{
					fZoom = ItiApp.MainFrame.Document.m_fZoom;
				}
				catch (Exception e)
				{
					ItiApp.WriteBJYLogFile(e.ToString());
					// If the document's zoom cannot be read, positions are computed at a zoom of
					// 1.
					fZoom = 1.0f;
				}
				if (m_listFontBound.Count < 1)
				{
					ParsingFormatString("");
					return new RectangleF();
				}
				else
				{
					rt[0] = new RectangleF(new PointF(0.0f, 0.0f), m_listFontBound[0].Size);
				}
				// The sample glyph is parsed away before any return below, so only its measured
				// size remains.
				ParsingFormatString("");
				PointF pt = new PointF();
                // 문자수기준 조판인 경우 
                if (IsFixCharNum) 
				{
					if (_bvertical == false)
					{
						switch (_enumHorzontal)
						{
							case ItiTextAlignment.left: pt.X = 0; break;
							// Centre alignment has no case here, so X stays 0 before the margin
							// and half cell are added.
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
							// Centres in the space between the margins; with Left 10, right margin
							// 10, width 199 and zoom 1, X = 10 + (199 - 20) / 2 = 99.5.
							case ItiTextAlignment.centre: pt.X = (float)(Margin7.Left * fZoom + (newsize.Width - (Margin7.Left + Margin7.Width) * fZoom) / 2); break;
							// Right alignment leaves room for the caret's own width before the
							// right margin.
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
						// Half the glyph height is subtracted so the caret is centred in the cell
						// rather than starting at its middle.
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
						// In vertical text the caret is as wide as the glyph and _caretsize pixels
						// tall, the reverse of horizontal text.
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
							// With top margin 5, bottom margin 5, height 99, zoom 1 and glyph
							// height 20, Y = 5 + (99 - 10) / 2 - 10 = 39.5.
							case ItiTextAlignment.centre: pt.Y = (float)(Margin7.Top * fZoom + (newsize.Height - ((Margin7.Top + Margin7.Height) * fZoom)) / 2 - rt[0].Height / 2); break;
							case ItiTextAlignment.right: pt.Y = (float)(newsize.Height - (Margin7.Height * fZoom) - rt[0].Height); break;
						}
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
						return new RectangleF(pt, new SizeF(rt[0].Width, (float)_caretsize));
					}
				}
			}
			catch (Exception e)
			{
				// A failure is logged and the method returns an empty rectangle, so the next paint
				// tries again.
				ItiApp.WriteBJYLogFile(e.ToString());
			}
			return new RectangleF();
		}

		#endregion 

		/// <summary>
		/// The Graphics and its HDC are created on first use and cached, so every later call
		/// returns the same handle. GDI+ does not allow drawing on m_grpOneself while its HDC is
		/// held.
		/// </summary>
		private IntPtr GetHdc()
		{
			if (m_grpOneself == null)
				m_grpOneself = this.CreateGraphics();
			if (m_hDCOneself == IntPtr.Zero)
				m_hDCOneself = m_grpOneself.GetHdc();
			return m_hDCOneself;
		}
		
		
	}//end class ItiEditBox

}//end namespace BelneTo.Objects

/*
 * Feeds typed characters into the edit box while it is editing. ProcessDialogChar offers each
 * character to ProcessMnemonic first. ProcessMnemonic filters out command keys, Enter at the
 * start, Backspace and Control or Alt chords, then inserts the character into _text at the caret,
 * keeping it between any prefix and suffix. Per-character style lives in four parallel lists
 * (style, size, name, color) that gain entries as characters are typed. After each insert the font
 * is resized or measured and the text is laid out again.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Drawing.Imaging;
using BarCoder;

namespace BelneTo.Objects
{
    partial class ItiEditBox : Control, ICloneable
	{
        // The main window offers a typed character to mnemonics only with Alt (MainFrame.ProcessMnemonic):
        // while editing, the box takes it first (with Alt it declines, so menus open).
        protected override bool ProcessDialogChar(char charCode)
        {
            return ProcessMnemonic(charCode) || base.ProcessDialogChar(charCode);
        }

        protected override bool ProcessMnemonic(char charCode)
        {
			if (State != EDITOR_STATE.EDITING) return false;

			try
			{
				if (Visible == false)
					return false;

				bool bPermission = true;
				// With no character left of the caret, Enter is swallowed, so the text never
				// starts with a line break.
				if (m_nCaretIdx < 0 && (charCode == '\r' || charCode == '\n'))
					return true;
				Message m = new Message();
                // The character is first tried as a key through ProcessCmdKey with an empty
                // message. '.' skips this step, and a handled key is consumed without being
                // inserted.
                if (charCode != '.' && ProcessCmdKey(ref m, (Keys)charCode))
				{
					return true;                   
				}
					

				timerCaret.Start();
				m_bShowCaret = true;

				string stext;

				if (charCode == '\r')
				{
					charCode = '\n';
					stext = _text;
					// Only the text after the last line break, the line being finished, goes to
					// the front of the recent word list, and only if it is not already there. The
					// favourite window, when open, reloads that list.
					int nPos = stext.LastIndexOf("\n");
					stext = stext.Substring(nPos + 1, stext.Length - nPos - 1);
					if (stext.Length > 0)
					{
						stext = stext.Replace("\n", "");
						stext = stext.Replace("\r", "");
						if (ItiRegistry.AutoValue.WordListRecent.IndexOf(stext) == -1)
						{
							ItiRegistry.AutoValue.WordListRecent.Insert(0, stext);
							if (ItiApp.MainFrame.wnd_favourite != null)
							{
								ItiApp.MainFrame.wnd_favourite.LoadWordList();
							}
						}
					}
				}

				// Backspace is returned unhandled.
				if (charCode == 8)
					return false;
				if (m_nSelectLength == _text.Length && charCode == '\n')
					return false;

				if (ModifierKeys == Keys.Control || ModifierKeys == Keys.Alt)
					return false;


				if (m_nSelectLength > 0) Delete(true);
				// m_nCaretIdx is the index of the character left of the caret, where -1 means
				// before the first character. It is clamped to -1..length-1 once the selection is
				// gone.
				m_nCaretIdx = Math.Min(_text.Length - 1, Math.Max(-1, m_nCaretIdx));
				if (m_nCaretIdx < 0 || _text.Length < 1)
				{
					if (charCode != '\n')
					{
						// A character that IsValidText rejects is swallowed: true is returned and
						// the text is left unchanged.
						if (!IsValidText(Convert.ToString(charCode) + _text))
							return true;

						if (UsePreSuffix && !m_bIsNumber && m_nTableFieldIndex != -1)
						{
							if (PrefixText != null && PrefixText.Length > 0)
							{
								bPermission = true;
								// With a prefix, the character goes right after it. For example,
								// prefix "No." and text "No.5" give "No.75" with caret 2.
								_text = _text.Substring(0, PrefixText.Length) + Convert.ToString(charCode) + _text.Substring(PrefixText.Length);
								m_nCaretIdx = PrefixText.Length - 1;
							}
							else
							{
								_text = Convert.ToString(charCode) + _text;
							}
						}
						else
						{
							_text = Convert.ToString(charCode) + _text;
						}

					}
				}
				else
				{
					if (!IsValidText(_text.Substring(0, m_nCaretIdx + 1) + (char)charCode + _text.Substring(m_nCaretIdx + 1, _text.Length - m_nCaretIdx - 1)))
						return true;

					if (UsePreSuffix && !m_bIsNumber && m_nTableFieldIndex != -1)
					{
						// The caret is pulled into the span between prefix and suffix. For
						// example, text "AB12CD" with prefix "AB", suffix "CD" and caret 5 moves
						// to caret 3, so the character lands after "12".
						if (PrefixText != null && m_nCaretIdx < (PrefixText.Length - 1))
						{
							bPermission = true;
							m_nCaretIdx = PrefixText.Length - 1;
						}
						if (SuffixText != null && m_nCaretIdx > (_text.Length - SuffixText.Length - 1))
						{
							bPermission = true;
							m_nCaretIdx = _text.Length - SuffixText.Length - 1;
						}
					}
					if (bPermission)
						_text = _text.Substring(0, m_nCaretIdx + 1) + charCode + _text.Substring(m_nCaretIdx + 1, _text.Length - m_nCaretIdx - 1);
				}

				if (!bPermission)
					return true;

				// When the font lists are empty, their first entry takes the box's base font with
				// the prompt color, and layout is redone at once.
				if (m_listFontStyle.Count < 1)
				{
					m_listFontStyle.Add(fontStyle);
					m_listFontSize.Add(fontSize);
					m_listFontName.Add(fontName);
					m_listFontColor.Add(PromptColor);
					m_nCaretIdx = 0;
					m_bShowCaret = true;
					if (_bautofontsize == true)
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
					return true;
				}

				m_nCaretIdx++;
				// Later characters take the prompt font. Its entry is inserted at the new caret
				// index, clamped into the text.
				int nidx = Math.Min(Math.Max(0, m_nCaretIdx), _text.Length - 1);
				if (nidx >= 0)
				{
					m_listFontStyle.Insert(nidx, PromptFontStyle);
					m_listFontSize.Insert(nidx, (float)PromptFont.lfHeight);
					m_listFontName.Insert(nidx, PromptFont.lfFaceName);
					m_listFontColor.Insert(nidx, PromptColor);
				}
				if (_bautofontsize == true)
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
				// The selection collapses to the point after the caret.
				m_nSelectBegin = m_nCaretIdx + 1;
				m_nSelectLength = 0;
				UpdatePromptFont();
				UpdateCaret(1);                
			}
			catch(Exception e) 
			{
				// Errors are logged, and the character still counts as handled.
				ItiApp.WriteEVNETECLogFile(e.ToString());
			}
			finally
			{
			}
			return true;
		}
	}
}

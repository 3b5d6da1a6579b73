/*
 * Maps a point to a character index from the per-character rectangles in m_rtlistClips, and moves
 * text between the control and the system clipboard. Text is held internally with "\n" line breaks
 * and converted to and from Environment.NewLine at the clipboard boundary; the selection is the
 * range m_nSelectBegin plus m_nSelectLength.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelneTo.Dialogs;

namespace BelneTo.Objects
{
	internal partial class ItiEditBox : System.Windows.Forms.Control, System.ICloneable
	{
		#region ///_rectクリップボード

		////////////////////////////////////////////////////////

		/// <summary>
		/// With respect to arbitrary coordinates OBJ character index for obtaining BOUN
		/// </summary>
		private int GetIndexOfString(
			Point ptMouse, ref System.Drawing.RectangleF rtBound
		)
		{
			try
			{
				rtBound = new RectangleF();

				// With no text, the caret's starting rectangle is returned through rtBound and the
				// index is -1.
				if (_text.Length < 1)
				{
					rtBound = GetInitialCaretPosition();
					return -1;
				}

				// Builds the union box of every character rectangle, which relies on m_rtlistClips
				// holding at least _text.Length entries.
				float fRight = 0.0F;
				float fBottom = 0.0F;
				float fLeft = m_rtlistClips[0].Left;
				float fTop = m_rtlistClips[0].Top;

				int i;
				for (i = 0; i < _text.Length; i++)
				{
					fRight = Math.Max(fRight, m_rtlistClips[i].Right);
					fBottom = Math.Max(fBottom, m_rtlistClips[i].Bottom);
					fLeft = Math.Min(fLeft, m_rtlistClips[i].Left);
					fTop = Math.Min(fTop, m_rtlistClips[i].Top);
				}

				// Clamps the point into that box, rounding inward with Ceiling on the low edges
				// and Floor on the high edges.
				if (ptMouse.X < fLeft)
					ptMouse.X = Convert.ToInt32(Math.Ceiling(fLeft));
				if (ptMouse.Y < fTop)
					ptMouse.Y = Convert.ToInt32(Math.Ceiling(fTop));
				if (ptMouse.X > fRight)
					ptMouse.X = Convert.ToInt32(Math.Floor(fRight));
				if (ptMouse.Y > fBottom)
					ptMouse.Y = Convert.ToInt32(Math.Floor(fBottom));

				int nIdx;
				if (!this._bvertical)
				{
					nIdx = -1;
					// Scans from the last character down to a pass at -1. A hit in a character's
					// right half returns that index, while a left-half hit is kept in nIdx and
					// scanning goes on. For a point in the left half of character 3, character 2
					// on the same row usually returns 2, placing the caret after it.
					for (i = _text.Length - 1; i >= -1; --i)
					{
						if (i < 0)
						{
							if (ptMouse.X < m_rtlistClips[0].Left + m_rtlistClips[0].Width / 2.0F)
							{
								if (ptMouse.Y < m_rtlistClips[0].Bottom)
								{
									return -1;
								}
							}

							continue;
						}

						if (ptMouse.Y > m_rtlistClips[i].Top)
						{
							if (m_rtlistClips[i].Bottom > ptMouse.Y)
							{
								if (ptMouse.X > m_rtlistClips[i].Left + m_rtlistClips[i].Width / 2.0F)
									return i;
								else
									nIdx = i;
							}
						}
					}
				}
				else
				{
					nIdx = -1;
					// Same scan for vertical text, using the column span in X and the vertical
					// midpoint in Y.
					for (i = _text.Length - 1; i >= -1; --i)
					{
						if (i < 0)
						{
							if (ptMouse.X > m_rtlistClips[0].Left)
							{
								if (ptMouse.Y < m_rtlistClips[0].Top + m_rtlistClips[0].Height / 2.0F)
								{
									return -1;
								}
							}

							continue;
						}

						if (ptMouse.X > m_rtlistClips[i].Left)
						{
							if (m_rtlistClips[i].Right > ptMouse.X)
							{
								if (ptMouse.Y > m_rtlistClips[i].Top + m_rtlistClips[i].Height / 2.0F)
									return i;
								else
									nIdx = i;
							}
						}
					}
				}

				return nIdx;
			}
			catch (Exception ex)
			{
				ItiApp.WriteBJYLogFile(ex.ToString());
				return -1;
			}
		}



		/// <summary>
		/// Selects all text.
		/// </summary>
		private void SelectAll()
		{
			this.m_nSelectBegin = 0;
			this.m_nSelectLength = _text.Length;
			this.m_bShowCaret = true;
			this.Invalidate();
		}

		public void PasteFromClipboard()
		{
			try
			{
				if (Clipboard.ContainsText(TextDataFormat.UnicodeText) ||
					Clipboard.ContainsText(TextDataFormat.Text))
				{
					string strClip = Clipboard.GetText();
					// Converts clipboard line breaks to the "\n" form used in _text.
					strClip = strClip.Replace(Environment.NewLine, "\n");

					// Removes any selection first, so the paste replaces it.
					if (this.m_nSelectLength > 0)
					{
						Delete(true);
					}

					AddText(strClip);
				}
			}
			catch (Exception ex)
			{
				ItiApp.WriteBJYLogFile(ex.ToString());
			}
		}

		/// <summary>
		/// Copies the selection to the clipboard.
		/// </summary>
		public void CopyToClipboard()
		{
			try
			{
				if (this.m_nSelectLength < 1)
				{
					return;
				}

				// Substring throws if the selection runs past the text, and the catch below logs
				// it.
				string strClip = _text.Substring(this.m_nSelectBegin, this.m_nSelectLength);
				Clipboard.SetText(strClip.Replace("\n", Environment.NewLine));
			}
			catch (Exception ex)
			{
				ItiApp.WriteBJYLogFile(ex.ToString());
			}
		}

		#endregion // Clipboard

		#region // Private Function


		#endregion // Private

		#region // Public






		#endregion // Public
	}
}

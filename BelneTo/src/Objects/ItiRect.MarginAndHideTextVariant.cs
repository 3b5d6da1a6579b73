/*
 * Handles margin changes and per-character hide flags for a rectangle text object, and finds the
 * spreadsheet sheet it works with. A margin that fits inside the object's size triggers a
 * relayout. Per-character GDI fonts are built from the font name, size and style lists, the text
 * is sized and arranged, and the temporary font handles are then released. The hide-flag pass
 * scans the text between any prefix and suffix for the semicolon-separated HideText entries and
 * clears the flag of each matched character.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using FarPoint.Win.Spread;
using BelneTo.Win32;

namespace BelneTo.Objects
{
    // rectangle object
    partial class ItiRect : ItiDrawObject
    {
        /// <summary>
        /// Outside command-line processing, the main frame's spread is used only when it holds
        /// exactly one sheet. Otherwise the document's own table sheet is preferred, then the first
        /// sheet of the application spread, and null is returned when neither exists.
        /// </summary>
        private FarPoint.Win.Spread.SheetView GetTableSheet()
        {
            if (!ItiApp.IsProcessCommandLine)
            {
                if (ItiApp.MainFrame.GetSpread().Sheets.Count != 1)
                    return null;

                return ItiApp.MainFrame.GetSpread().Sheets[0];
            }
            else
            {
                if (m_pDocument != null && m_pDocument.m_itiTable != null && m_pDocument.m_itiTable.m_sheet != null) 
                    return m_pDocument.m_itiTable.m_sheet;
                else if (ItiApp.fpSpread.Sheets.Count > 0)
                    return ItiApp.fpSpread.Sheets[0];
                else
                    return null;
            }            
        }

        public RectangleF GetMargin()
        {
            return Margin7;
        }
        public void SetMargin(RectangleF pdMargin)
        {
            // A margin whose left plus width, or top plus height, reaches the object's size is
            // ignored without error, and the old margin stays.
            if (pdMargin.Left + pdMargin.Width >= _szfsize.Width)
                return;
            if (pdMargin.Top + pdMargin.Height >= _szfsize.Height)
                return;

            Margin7 = pdMargin;

            if (_bautofontsize)
            {
                AutoSizingFont();

                m_listTempFont = null;
                if (m_listFontSize.Count > 0)
                {
                    m_listTempFont = new List<ItiFont>();
                    // Assumes the font name, size and style lists have at least one entry per
                    // character. A character whose name, size and style match the previous
                    // character reuses that ItiFont object instead of creating a new handle. The @
                    // prefix asks GDI for the vertical form of the face.
                    for (int i = 0; i < _text.Length; i++)
                    {
                        if (i >= 1 && m_listFontSize[i] == m_listFontSize[i - 1] && m_listFontName[i] == m_listFontName[i - 1] && m_listFontStyle[i] == m_listFontStyle[i - 1])
                            m_listTempFont.Add(m_listTempFont[i-1]);
                        else
                            m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
                    }
                }             

                ArrangeText();
                if (m_listTempFont != null)
                {
                    // Consecutive characters may share one ItiFont object, so hFont is zeroed
                    // after DeleteObject and later references to that object skip the delete.
                    foreach (ItiFont font in m_listTempFont)
                    {
                        if (font.hFont != IntPtr.Zero)
                        {
                            GDI.DeleteObject(font.hFont);
                            font.hFont = IntPtr.Zero;
                        }
                    }
                    m_listTempFont.Clear();
                }

                m_listTempFont = null;

            }
            else
            {
                m_listTempFont = null;
                if (m_listFontSize.Count > 0)
                {
                    m_listTempFont = new List<ItiFont>();
                    for (int i = 0; i < _text.Length; i++)
                    {
                        if (i >= 1 && m_listFontSize[i] == m_listFontSize[i - 1] && m_listFontName[i] == m_listFontName[i - 1] && m_listFontStyle[i] == m_listFontStyle[i - 1])
                            m_listTempFont.Add(m_listTempFont[i - 1]);
                        else
                            m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
                    }
                }

                if (!_bautofontsize)
                {
                    // Runs while the temporary fonts exist: the size is measured, ConfirmRegion
                    // runs, and then the text is arranged.
                    MeasureFontSize();
                    ConfirmRegion();
                    ArrangeText();
                }

                if (m_listTempFont != null)
                {
                    foreach (ItiFont font in m_listTempFont)
                    {
                        if (font.hFont != IntPtr.Zero)
                        {
                            GDI.DeleteObject(font.hFont);
                            font.hFont = IntPtr.Zero;
                        }
                    }
                    m_listTempFont.Clear();
                }

                m_listTempFont = null;
            }
        }

        void CalcHideTextArray()
        {
            // Every character starts flagged true; with empty text the array is not replaced and
            // keeps its previous contents.
            if (_text.Length > 0)
            {
                m_hideTextArray = new bool[_text.Length];
                for (int i = 0; i < _text.Length; i++)
                {
                    m_hideTextArray[i] = true;
                }
            }

            // Table cell numbers and objects with no table field keep every flag true.
            if (IsTableCellNumber || TableFieldIndex == -1)
                return;

            if (UseHideChar && HideText != null)
            {
                char[] delimiter = { ';' };
                string[] aStr = HideText.Split(delimiter);
                int     j = 0, end = _text.Length;
                // The prefix and suffix characters are left out of the scan, so they keep their
                // true flags.
                if (UsePreSuffix && !IsTableCellNumber && TableFieldIndex != -1)
                {
                    if (PrefixText != null)
                        j = PrefixText.Length;
                    if (SuffixText != null)
                        end -= SuffixText.Length;
                }
                
                // Example: HideText "ab;c" on text "xabc" gives no match at 0, so j becomes 1.
                // "ab" matches at 1 and j jumps to 3, then "c" matches at 3 and j reaches 4. The
                // result is true, false, false, false.
                while (j < end)
                {
                    m_hideTextArray[j] = true;
                    bool bFind = false;
                    foreach (string str in aStr)
                    {
                        if (str != "")
                        {
                            // The bound is the whole text length, not end, and it keeps Substring
                            // within range.
                            if ((j + str.Length) > _text.Length)
                                continue;
                            if (_text.Substring(j, str.Length) == str)
                            {
                                for (int k = 0; k < str.Length; k++)
                                    m_hideTextArray[k + j] = false;
                                // Moving j inside the foreach lets a later entry match right after
                                // this one in the same pass; j steps by one only when no entry
                                // matched.
                                j += str.Length;
                                bFind = true;
                            }
                        }
                    }
                    if (!bFind)
                        j++;
                }
            }

        }
        
    }
}

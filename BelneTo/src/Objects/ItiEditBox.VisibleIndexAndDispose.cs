/*
 * Decides whether a character index of the text lies inside the visible window, by rebuilding
 * lines from newlines and the wrap width and comparing the index's line and column with the rows
 * and columns shown for the current alignments; it also reports the text length and releases the
 * components container on disposal.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelneTo.Objects
{
    internal partial class ItiEditBox : Control, ICloneable
    {
        #region スクロールバーアイテムが見えるかどうかの判定

        /// <summary>
        /// スクロールバーアイテムが見えるかどうかの判定
        /// </summary>
        /// <param name="nIndex">アイテムの配列</param>
        /// <returns>True：見える、False：隠れている</returns>
        private bool IsVisibleIndex(int nIndex)
        {
            // With right alignment the view covers the last NumOfRows of these lines; with left
            // alignment it covers the first NumOfRows.
            var nAllLine = GetLineCount();
            int nVerticalViewFirst = 0;
            int nVerticalViewEnd = NumOfRows - 1;
            switch (_enumVertical)
            {
                case ItiTextAlignment.left:
                    nVerticalViewFirst = 0;
                    nVerticalViewEnd = NumOfRows - 1;
                    break;
                case ItiTextAlignment.right:
                    nVerticalViewEnd = nAllLine - 1;
                    nVerticalViewFirst = nAllLine - NumOfRows;
                    break;
            }

            var nLineOfIndex = 0;
            var nColumnOfIndex = 0;
            var nFindFlag = 0;
            var nLineCnt = 0;
            var nMaxColumn = 0;
            for (var i = 0; i < _text.Length; i++)
            {
                if ((!_bnowrap && nMaxColumn >= NumPerRows) || _text[i] == '\n')
                {
                    nLineCnt++;
                    if (nFindFlag == 1)
                    {
                        // Stopping at the first break after the index leaves nMaxColumn as the
                        // length of that index's line.
                        break;
                    }
                    nMaxColumn = 0;
                    // A wrap break puts the current character in column 1 of the new line, while a
                    // newline character itself counts as column 0.
                    if (_text[i] != '\n') nMaxColumn = 1;
                }
                else
                {
                    nMaxColumn++;
                }
                if (i != nIndex) continue;
                nLineOfIndex = nLineCnt;
                nColumnOfIndex = nMaxColumn;
                nFindFlag = 1;
            }
            int nHorizontalViewFirst = 0;
            int nHorizontalViewEnd = NumPerRows;
            switch (_enumHorzontal)
            {
                case ItiTextAlignment.left:
                    nHorizontalViewFirst = 0;
                    nHorizontalViewEnd = NumPerRows;
                    break;
                // With right alignment only the last NumPerRows columns of the index's line are
                // shown.
                case ItiTextAlignment.right:
                    nHorizontalViewFirst = nMaxColumn - NumPerRows + 1;
                    nHorizontalViewEnd = nMaxColumn;
                    break;
            }
            if (nLineOfIndex >= nVerticalViewFirst && nLineOfIndex <= nVerticalViewEnd &&
                nColumnOfIndex <= nHorizontalViewEnd && nColumnOfIndex >= nHorizontalViewFirst)
                return true;

            return false;
        }
        #endregion

        #region 有効な文字のみを抽出して、長さを返す

        /// <summary>
        /// 有効な文字のみを抽出して、長さを返す
        /// </summary>
        /// <param name="text">現在の文字列</param>
        /// <returns>有効な文字のみを抽出した（有効な文字のみの）長さ</returns>
        private int GetValidLength(string text)
        {
            // Every character counts, so the result equals text.Length.
            return text.Length;
        }
        #endregion

        #region Textboxの要素を作る
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only on explicit disposal, before the base control
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}

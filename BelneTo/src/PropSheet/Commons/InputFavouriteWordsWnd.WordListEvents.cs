/*
 * Event handlers for a dialog that enters stored words into the document, with a history tab and a
 * tab of four favourite lists. Each ListBox mirrors a StringCollection held in AutoValue, and
 * deletes remove the same index from both, so the displayed order must match the collection order.
 * cmb_class chooses which of the four collections (index 0 to 3) backs listFaboriteWords, and
 * every handler that touches that list repeats the same switch. Entering a history word writes it
 * into the text editor when one is being edited, and otherwise into every selected ItiRect.
 * Closing the form clears the main frame's reference to it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Specialized;

using Itipro.dialogs.Commons;

using BelneTo.ItiRegistry;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.Properties;
using BelneTo.PropSheet;

namespace BelneTo.PropSheet.Commons
{
    public partial class InputFavouriteWordsWnd : Form
    {

        /// <summary>
        /// The four names are added in the same order as the switch cases 0 to 3 elsewhere. Setting
        /// SelectedIndex from -1 to 0 fires cmb_class_SelectedIndexChanged, so list A is loaded
        /// before LoadWordList runs.
        /// </summary>
        private void InputFavouriteWordsWnd_Load( object sender, EventArgs e )
        {
            cmb_class.Items.Clear();
            cmb_class.Items.Add( AutoValue.WordListFavouriteAName );
            cmb_class.Items.Add( AutoValue.WordListFavouriteBName );
            cmb_class.Items.Add( AutoValue.WordListFavouriteCName );
            cmb_class.Items.Add( AutoValue.WordListFavouriteDName );
            cmb_class.SelectedIndex = 0;

            LoadWordList();
        }


        /// <summary>
        /// Drops the main frame's reference so it no longer points at a closed form.
        /// </summary>
        private void InputFavouriteWordsWnd_FormClosed( object sender, FormClosedEventArgs e )
        {
            ItiApp.MainFrame.wnd_favourite = null;
        }


        /// <summary>
        /// 履歴から削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonHistoryDelete_Click( object sender, EventArgs e )
        {
            // SelectedIndex is -1 when nothing is selected. The same idx is used for
            // WordListRecent and for the ListBox, which relies on both holding the items in the
            // same order.
            int idx = listbxStrHistory.SelectedIndex;
            if ( idx < 0 )
            {
                return;
            }

            StringCollection listStr = AutoValue.WordListRecent;
            listStr.RemoveAt( idx );
            listbxStrHistory.Items.RemoveAt( idx );
        }

        //最近使った文字列クリア
        private void btnClearHistory_Click( object sender, EventArgs e )
        {
            // Only a Yes answer clears anything; UpdateControls then refreshes the buttons for the
            // now empty list.
            if ( MessageBox.Show( Resources.ConfirmClearRecentWord, Application.ProductName, MessageBoxButtons.YesNo ) != DialogResult.Yes )
            {
                return;
            }

            AutoValue.WordListRecent.Clear();
            listbxStrHistory.Items.Clear();
            UpdateControls();
        }

        /// <summary>
        /// 確定済みを取込む
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonHistoryInput_Click( object sender, EventArgs e )
        {
            // With no selection the handler only refreshes button states.
            if ( listbxStrHistory.SelectedIndex < 0 )
            {
                UpdateControls();
                return;
            }

            bool bEditing = false;
            // ListBox.Text is the selected item's text. Line breaks are stripped, so "ab\r\ncd"
            // becomes "abcd", and a result with no characters left aborts before any undo entry is
            // made.
            string value = listbxStrHistory.Text;
            value = value.Replace( "\r", "" ).Replace( "\n", "" );
            if ( value.Length < 1 )
            {
                return;
            }

            // The undo entry, covering 0 to Int32.MaxValue, is registered before any change.
            ItiUndoRedoAction.Add( ItiApp.MainFrame.Document, 0, Int32.MaxValue );
            ItiEditBox edit = ItiApp.MainFrame.TextEditor;
            // An open editor takes priority; the selected rectangles are used only when the editor
            // is not in the EDITING state.
            if ( edit.State == EDITOR_STATE.EDITING )
            {
                // 編集中だった場合、枠の修飾文字列を全置換えして文字変更
                string strTextFormat = edit.m_itiRect.TextFormat;
                // TextFormat is read before Formula is cleared and written back afterwards.
                edit.m_itiRect.Formula = "";
                edit.m_itiRect.TextFormat = strTextFormat;

                // The word is always appended after a new line here, even if the editor holds no
                // text.
                edit.AppendText( Environment.NewLine + value );
                bEditing = true;
            }
            else
            {
                // Null means there is no main frame or no ItiRect is selected, and then nothing is
                // changed.
                List<ItiRect> rects = GetSelectedObjects();
                if ( rects == null )
                {
                    return;
                }

                // Collects the clip region of each changed rectangle so one Invalidate repaints
                // just those areas.
                Region rgt = new Region();
                foreach ( ItiRect rect in rects )
                {
                    string strTextFormat = rect.TextFormat;

                    // A rectangle with a non-empty m_strNumerical gets its format from
                    // UnifiedTextFormat, with comma grouping and the currency sign turned off.
                    if ( rect.m_strNumerical != "" )
                    {
                        // 金額枠
                        strTextFormat = rect.UnifiedTextFormat( rect.m_strNumerical );
                        rect.m_bUseComma = false;
                        rect.m_enumCurrencyIdx = ItiCurrencySign.None;
                    }

                    rect.Formula = "";
                    rect.TextFormat = strTextFormat;

                    // An empty rectangle receives the word alone. Otherwise it goes on a new line,
                    // e.g. "A" plus "B" becomes "A" + NewLine + "B".
                    if ( rect.Text.Length < 1 )
                    {
                        rect.AddText( value );
                    }
                    else
                    {
                        rect.AddText( Environment.NewLine + value );
                    }

                    rgt.Union( rect.ClipRegion() );
                    bEditing = true;
                }
                ItiApp.MainFrame.Workspace.Invalidate( rgt );
            }

            // The text-object view is restored only if something was edited. The document is
            // flagged modified on every path that reaches this point.
            if ( bEditing && ItiApp.MainFrame.form_view_text_object != null )
            {
                ItiApp.MainFrame.form_view_text_object.Restore();
            }
            ItiApp.MainFrame._iti6document.IsModified = true;

            ItiApp.MainFrame.UpdateToolStrip();
        }


        /////////////////////////////////////////////////////////
        ///
        ///                コンテンツの追加
        ///
        /////////////////////////////////////////////////////////
        //登録<-
        private void buttonCommonAdd_Click( object sender, EventArgs e )
        {
            try
            {
                StringCollection list = null;

                // SelectedIndex 0 to 3 picks collection A to D. Any other value, such as -1,
                // returns with no change.
                switch ( cmb_class.SelectedIndex )
                {
                    case 0:
                        list = AutoValue.WordListFavouriteA;
                        break;

                    case 1:
                        list = AutoValue.WordListFavouriteB;
                        break;

                    case 2:
                        list = AutoValue.WordListFavouriteC;
                        break;

                    case 3:
                        list = AutoValue.WordListFavouriteD;
                        break;

                    default:
                        return;
                }

                // The field is cleared first so a value left from an earlier call is not added
                // again. Only a non-empty value present after the modal InputSettleText closes is
                // appended to both the collection and the ListBox.
                m_strSettleText = "";
                InputSettleText wnd = new InputSettleText( "" );
                wnd.ShowDialog( this );

                if ( m_strSettleText != "" )
                {
                    list.Add( m_strSettleText );
                    listFaboriteWords.Items.Add( m_strSettleText );
                }
            }
            catch ( Exception err )
            {
                // Failures are only written to the log file; nothing is shown to the user.
                ItiApp.WriteBJYLogFile( err.ToString() );
            }
        }

        //削除<-
        private void buttonCommonDelete_Click( object sender, EventArgs e )
        {
            int idx = listFaboriteWords.SelectedIndex;
            if ( idx < 0 )
            {
                return;
            }

            StringCollection list;

            // Same index mapping as buttonCommonAdd_Click. The selected index removes the item
            // from the backing collection and from the ListBox.
            switch ( cmb_class.SelectedIndex )
            {
                case 0:
                    list = AutoValue.WordListFavouriteA;
                    break;

                case 1:
                    list = AutoValue.WordListFavouriteB;
                    break;

                case 2:
                    list = AutoValue.WordListFavouriteC;
                    break;

                case 3:
                    list = AutoValue.WordListFavouriteD;
                    break;

                default:
                    return;
            }

            list.RemoveAt( idx );
            listFaboriteWords.Items.RemoveAt( idx );
        }


        //リストを上に移動
        private void btn_move_word_up_Click( object sender, EventArgs e )
        {
            int idx = listFaboriteWords.SelectedIndex;
            // idx < 1 covers both no selection (-1) and the first item (0), which cannot move up.
            if ( idx < 1 )
            {
                return;
            }

            // Swaps the two displayed items, and the selection follows the moved item so repeated
            // clicks keep moving it.
            object swap = listFaboriteWords.Items[idx];
            listFaboriteWords.Items[idx] = listFaboriteWords.Items[idx - 1];
            listFaboriteWords.Items[idx - 1] = swap;
            listFaboriteWords.SelectedIndex = idx - 1;

            UpdateControls();
        }

        //リストを下に移動
        private void btn_move_word_down_Click( object sender, EventArgs e )
        {
            int idx = listFaboriteWords.SelectedIndex;
            // With 5 items the last index is 4, and 4 >= 5 - 1 returns, so the last item cannot
            // move down.
            if ( idx < 0 || idx >= listFaboriteWords.Items.Count - 1 )
            {
                return;
            }

            object swap = listFaboriteWords.Items[idx];
            listFaboriteWords.Items[idx] = listFaboriteWords.Items[idx + 1];
            listFaboriteWords.Items[idx + 1] = swap;
            listFaboriteWords.SelectedIndex = idx + 1;

            UpdateControls();
        }


        #region フォーム・コントロール イベント



        //固定文字入力
        private void listFaboriteWords_MouseDoubleClick( object sender, MouseEventArgs e )
        {
            // A double-click runs the same code as the favourites input button.
            buttonCommonInput_Click( sender, e );
        }

        #endregion


        /// <summary>
        /// Keeps only the selected objects that are ItiRect. It returns null rather than an empty
        /// list when there are none, and callers test for null.
        /// </summary>
        private List<ItiRect> GetSelectedObjects()
        {
            MainFrame frame_main = ItiApp.MainFrame;
            if ( frame_main == null )
            {
                return null;
            }

            List<ItiRect> ret = new List<ItiRect>();
            foreach ( ItiDrawObject obj in frame_main.View.SelctedObjectAll )
            {
                if ( obj is ItiRect )
                {
                    ret.Add( (ItiRect)obj );
                }
            }

            if ( ret.Count < 1 )
            {
                return null;
            }

            return ret;
        }


        /// <summary>
        /// Returning true means the form is not activated when shown.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get
            {
                return true;
            }
        }

        private void cmb_class_SelectedIndexChanged( object sender, EventArgs e )
        {
            // The displayed text has line breaks removed, so a shown item can differ from the
            // string stored in the collection.
            listFaboriteWords.Items.Clear();

            StringCollection list = null;

            int index = cmb_class.SelectedIndex;
            switch ( index )
            {
                case 0:
                    list = AutoValue.WordListFavouriteA;
                    break;

                case 1:
                    list = AutoValue.WordListFavouriteB;
                    break;

                case 2:
                    list = AutoValue.WordListFavouriteC;
                    break;

                case 3:
                    list = AutoValue.WordListFavouriteD;
                    break;

                default:
                    return;
            }

            foreach ( string word in list )
            {
                listFaboriteWords.Items.Add( word.Replace("\n", "").Replace("\r", "") );
            }

            UpdateControls();
        }

        private void listbxStrHistory_KeyDown( object sender, KeyEventArgs e )
        {
            // KeyData must equal Keys.Delete exactly, so Delete with a modifier such as Shift does
            // not match. The removal is the same as buttonHistoryDelete_Click.
            if ( e.KeyData == Keys.Delete )
            {
                int idx = listbxStrHistory.SelectedIndex;
                if ( idx < 0 )
                {
                    return;
                }

                StringCollection listStr = AutoValue.WordListRecent;
                listStr.RemoveAt( idx );
                listbxStrHistory.Items.RemoveAt( idx );
            }
        }

        private void listFaboriteWords_KeyDown( object sender, KeyEventArgs e )
        {
            if ( e.KeyData == Keys.Delete )
            {
                int idx = listFaboriteWords.SelectedIndex;
                if ( idx < 0 )
                {
                    return;
                }

                StringCollection list;

                // Same index mapping and paired removal as buttonCommonDelete_Click.
                switch ( cmb_class.SelectedIndex )
                {
                    case 0:
                        list = AutoValue.WordListFavouriteA;
                        break;

                    case 1:
                        list = AutoValue.WordListFavouriteB;
                        break;

                    case 2:
                        list = AutoValue.WordListFavouriteC;
                        break;

                    case 3:
                        list = AutoValue.WordListFavouriteD;
                        break;

                    default:
                        return;
                }

                list.RemoveAt( idx );
                listFaboriteWords.Items.RemoveAt( idx );
            }
        }

        #region 選択変更イベント
        /// <summary>
        /// Selection changes in either list refresh the button states.
        /// </summary>
        private void listbxStrHistory_SelectedIndexChanged( object sender, EventArgs e )
        {
            UpdateControls();
        }

        private void listFaboriteWords_SelectedIndexChanged( object sender, EventArgs e )
        {
            UpdateControls();
        }
        #endregion
    }
}

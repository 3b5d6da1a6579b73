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
        public InputFavouriteWordsWnd()
        {
            InitializeComponent();
            MainClasses.BelneToLib.ResetControlFont(this);
        }

        private void InputFavouriteWordsWnd_Load( object sender, EventArgs e )
        {
            cmb_class.Items.Clear();
            cmb_class.Items.Add( AutoValue.WordListFavouriteAName );
            cmb_class.Items.Add( AutoValue.WordListFavouriteBName );
            cmb_class.Items.Add( AutoValue.WordListFavouriteCName );
            cmb_class.Items.Add( AutoValue.WordListFavouriteDName );
            // Setting the index raises cmb_class_SelectedIndexChanged, which fills the favourites
            // list for the first group.
            cmb_class.SelectedIndex = 0;

            LoadWordList();
        }

        /// <summary>
        /// Move up and move down reorder only the list box, so this copy is what stores the new
        /// order. Only the group selected at closing is written back.
        /// </summary>
        private void InputFavouriteWordsWnd_FormClosing( object sender, FormClosingEventArgs e )
        {
            StringCollection list = null;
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

            // List box items were loaded with CR and LF removed, so the shown group's words are
            // saved back without line breaks.
            list.Clear();
            for ( int i = 0; i < listFaboriteWords.Items.Count; i ++ )
            {
                list.Add( Convert.ToString( listFaboriteWords.Items[i] ) );
            }
        }

        private void InputFavouriteWordsWnd_FormClosed( object sender, FormClosedEventArgs e )
        {
            // Clears the main frame's reference to this window once it is closed.
            ItiApp.MainFrame.wnd_favourite = null;
        }

        public void LoadWordList()
        {
            listbxStrHistory.Items.Clear();
            foreach ( string str in AutoValue.WordListRecent )
            {
                // CR and LF are removed only for display. The stored history entries keep theirs.
                listbxStrHistory.Items.Add( str.Replace( "\n", "" ).Replace( "\r", "" ) );
            }

            if ( m_bLoadedWordList )
            {
                return;
            }

            m_bLoadedWordList = true;
        }

        /// <summary>
        /// 履歴から削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonHistoryDelete_Click( object sender, EventArgs e )
        {
            int idx = listbxStrHistory.SelectedIndex;
            if ( idx < 0 )
            {
                return;
            }

            // History rows are filled in the order of WordListRecent, so one index removes the
            // matching entry from both.
            StringCollection listStr = AutoValue.WordListRecent;
            listStr.RemoveAt( idx );
            listbxStrHistory.Items.RemoveAt( idx );
        }

        private void btnClearHistory_Click( object sender, EventArgs e )
        {
            // History is cleared only after the user answers Yes.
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
            if ( listbxStrHistory.SelectedIndex < 0 )
            {
                UpdateControls();
                return;
            }

            bool bEditing = false;
            string value = listbxStrHistory.Text;
            // Line breaks are removed before insertion. A word that is empty after this inserts
            // nothing.
            value = value.Replace( "\r", "" ).Replace( "\n", "" );
            if ( value.Length < 1 )
            {
                return;
            }

            // An undo entry for the document is recorded before any frame text changes, so the
            // insert can be undone as one step.
            ItiUndoRedoAction.Add( ItiApp.MainFrame.Document, 0, Int32.MaxValue );
            ItiEditBox edit = ItiApp.MainFrame.TextEditor;
            if ( edit.State == EDITOR_STATE.EDITING )
            {
                // 編集中だった場合、枠の修飾文字列を全置換えして文字変更
                string strTextFormat = edit.m_itiRect.TextFormat;
                // TextFormat is read before Formula is cleared and written back afterwards, so the
                // frame keeps its format once the formula is gone.
                edit.m_itiRect.Formula = "";
                edit.m_itiRect.TextFormat = strTextFormat;

                // Unlike the favourites insert, which uses AddText with no break, the history word
                // goes on a new line after the text being edited.
                edit.AppendText( Environment.NewLine + value );
                bEditing = true;
            }
            else
            {
                List<ItiRect> rects = GetSelectedObjects();
                if ( rects == null )
                {
                    return;
                }

                // The clip regions of all changed frames are joined and the workspace is
                // invalidated once, not once per frame.
                Region rgt = new Region();
                foreach ( ItiRect rect in rects )
                {
                    string strTextFormat = rect.TextFormat;

                    // For frames with a numerical setting, the format is replaced by the unified
                    // one, and comma and currency sign are turned off before any word is added.
                    if ( rect.m_strNumerical != "" )
                    {
                        // 金額枠
                        strTextFormat = rect.UnifiedTextFormat( rect.m_strNumerical );
                        rect.m_bUseComma = false;
                        rect.m_enumCurrencyIdx = ItiCurrencySign.None;
                    }

                    rect.Formula = "";
                    rect.TextFormat = strTextFormat;

                    // An empty frame takes the word as it is. Otherwise it goes on a new line, so
                    // "AB" plus "XY" gives "AB", a line break, then "XY".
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

            // Restore is called only if a frame or the editor was actually changed.
            if ( bEditing && ItiApp.MainFrame.form_view_text_object != null )
            {
                ItiApp.MainFrame.form_view_text_object.Restore();
            }
            ItiApp.MainFrame._iti6document.IsModified = true;

            ItiApp.MainFrame.UpdateToolStrip();
        }

        private void buttonCommonInput_Click( object sender, EventArgs e )
        {
            if ( listFaboriteWords.SelectedIndex < 0 )
            {
                UpdateControls();
                return;
            }

            bool bEditing = false;
            string value = listFaboriteWords.Text;
            // Line breaks are removed before insertion. A word that is empty after this inserts
            // nothing.
            value = value.Replace( "\r", "" ).Replace( "\n", "" );
            if ( value.Length < 1 )
            {
                return;
            }

            ItiUndoRedoAction.Add( ItiApp.MainFrame.Document, 0, Int32.MaxValue );
            ItiEditBox edit = ItiApp.MainFrame.TextEditor;
            if ( edit.State == EDITOR_STATE.EDITING )
            {
                // 編集中だった場合、枠の修飾文字列を全置換えして文字変更
                string strTextFormat = edit.m_itiRect.TextFormat;
                edit.m_itiRect.Formula = "";
                edit.m_itiRect.TextFormat = strTextFormat;

                edit.AddText( value );
                bEditing = true;
            }
            else
            {
                List<ItiRect> rects = GetSelectedObjects();
                if ( rects == null )
                {
                    return;
                }

                Region rgt = new Region();
                foreach ( ItiRect rect in rects )
                {
                    string strTextFormat = rect.TextFormat;

                    if ( rect.m_strNumerical != "" )
                    {
                        // 金額枠
                        strTextFormat = rect.UnifiedTextFormat( rect.m_strNumerical );
                        rect.m_bUseComma = false;
                        rect.m_enumCurrencyIdx = ItiCurrencySign.None;
                    }

                    rect.Formula = "";
                    rect.TextFormat = strTextFormat;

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

            if ( bEditing && ItiApp.MainFrame.form_view_text_object != null )
            {
                ItiApp.MainFrame.form_view_text_object.Restore();
            }
            ItiApp.MainFrame._iti6document.IsModified = true;

            ItiApp.MainFrame.UpdateToolStrip();
        }

        private void buttonCommonAdd_Click( object sender, EventArgs e )
        {
            try
            {
                StringCollection list = null;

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

                // The dialog's result is read from the static m_strSettleText. It is cleared first
                // so a value left by an earlier dialog is never taken as this one's result. If it
                // is still empty afterwards, nothing is added.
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
                // Failures while adding are written to the log and are not shown to the user.
                ItiApp.WriteBJYLogFile( err.ToString() );
            }
        }

        private void buttonCommonDelete_Click( object sender, EventArgs e )
        {
            int idx = listFaboriteWords.SelectedIndex;
            if ( idx < 0 )
            {
                return;
            }

            StringCollection list;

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

            // The group list and the list box are indexed alike, so one index removes the same
            // word from both.
            list.RemoveAt( idx );
            listFaboriteWords.Items.RemoveAt( idx );
        }

        private void buttonCommonEdit_Click( object sender, EventArgs e )
        {
            if ( listFaboriteWords.SelectedIndex < 0 )
            {
                return;
            }

            // Cleared for the same reason as in the add handler. If it is empty after the dialog,
            // the item is left unchanged.
            m_strSettleText = "";
            InputSettleText wnd = new InputSettleText( (string)listFaboriteWords.Items[listFaboriteWords.SelectedIndex] );
            wnd.ShowDialog( this );

            if ( m_strSettleText != "" )
            {
                listFaboriteWords.Items[listFaboriteWords.SelectedIndex] = m_strSettleText;

                StringCollection list = null;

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
                list[listFaboriteWords.SelectedIndex] = m_strSettleText;
            }
        }

        private void btn_move_word_up_Click( object sender, EventArgs e )
        {
            int idx = listFaboriteWords.SelectedIndex;
            // A value below 1 covers both no selection (-1) and the top item, which cannot move
            // up.
            if ( idx < 1 )
            {
                return;
            }

            object swap = listFaboriteWords.Items[idx];
            listFaboriteWords.Items[idx] = listFaboriteWords.Items[idx - 1];
            listFaboriteWords.Items[idx - 1] = swap;
            listFaboriteWords.SelectedIndex = idx - 1;

            UpdateControls();
        }

        private void btn_move_word_down_Click( object sender, EventArgs e )
        {
            int idx = listFaboriteWords.SelectedIndex;
            if ( idx > listFaboriteWords.Items.Count - 1 )
            {
                return;
            }

            object swap = listFaboriteWords.Items[idx];
            listFaboriteWords.Items[idx] = listFaboriteWords.Items[idx + 1];
            listFaboriteWords.Items[idx + 1] = swap;
            listFaboriteWords.SelectedIndex = idx + 1;

            UpdateControls();
        }

        private void btn_edit_class_Click( object sender, EventArgs e )
        {
            EditFavouriteClassNamesWnd wnd = new EditFavouriteClassNamesWnd();
            wnd.ClassName_A = AutoValue.WordListFavouriteAName;
            wnd.ClassName_B = AutoValue.WordListFavouriteBName;
            wnd.ClassName_C = AutoValue.WordListFavouriteCName;
            wnd.ClassName_D = AutoValue.WordListFavouriteDName;
            if ( wnd.ShowDialog( this ) == DialogResult.OK )
            {
                AutoValue.WordListFavouriteAName = wnd.ClassName_A;
                AutoValue.WordListFavouriteBName = wnd.ClassName_B;
                AutoValue.WordListFavouriteCName = wnd.ClassName_C;
                AutoValue.WordListFavouriteDName = wnd.ClassName_D;

                // Reloading clears the combo box and reselects the first group, which refills the
                // favourites list. Restoring the saved index then refills it with the group that
                // was shown.
                int backup = cmb_class.SelectedIndex;

                InputFavouriteWordsWnd_Load( null, null );
                cmb_class.SelectedIndex = backup;
            }
        }

        #region フォーム・コントロール イベント

        private void btn_cancel_2_Click( object sender, EventArgs e )
        {
            // Close raises FormClosing, which saves the shown group, and FormClosed, which clears
            // the main frame's reference, before the form is disposed.
            Close();
            Dispose( true );
        }

        private void listStrHistory_MouseDoubleClick( object sender, MouseEventArgs e )
        {
            buttonHistoryInput_Click( sender, e );
        }

        private void listFaboriteWords_MouseDoubleClick( object sender, MouseEventArgs e )
        {
            buttonCommonInput_Click( sender, e );
        }

        #endregion

        public void UpdateControls()
        {
            btnClearHistory.Enabled = AutoValue.WordListRecent.Count > 0;
            buttonHistoryDelete.Enabled = listbxStrHistory.SelectedIndex >= 0;

            buttonCommonInput.Enabled = listFaboriteWords.SelectedIndex >= 0;
            buttonCommonEdit.Enabled = listFaboriteWords.SelectedIndex >= 0;
            buttonCommonDelete.Enabled = listFaboriteWords.SelectedIndex >= 0;

            bool bTextObjSelected = false;
            foreach ( ItiDrawObject obj in ItiApp.MainFrame.View.SelctedObjectAll )
            {
                if ( obj is ItiRect )
                {
                    bTextObjSelected = true;
                    break;
                }
            }

            // These override the settings above. Input also needs at least one ItiRect selected in
            // the view.
            buttonHistoryInput.Enabled = listbxStrHistory.SelectedIndex < 0 ? false : bTextObjSelected;
            buttonCommonInput.Enabled = listFaboriteWords.SelectedIndex < 0 ? false : bTextObjSelected;

            // Move up needs an index of 1 or more. Move down needs one below Count - 1, so with 5
            // items, index 4 (the last) disables it.
            btn_move_word_up.Enabled = listFaboriteWords.SelectedIndex > 0 && listFaboriteWords.SelectedIndex < listFaboriteWords.Items.Count;
            btn_move_word_down.Enabled = listFaboriteWords.SelectedIndex >= 0 && listFaboriteWords.SelectedIndex < listFaboriteWords.Items.Count - 1;
        }

        /// <summary>
        /// Returns the selected ItiRect objects, or null when there is no main frame or none are
        /// selected. Callers treat null as nothing to insert into.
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
        /// Static, so the value is shared across instances and can be set from outside this form.
        /// </summary>
        internal static string m_strSettleText = "";

        /// <summary>
        /// The window is shown without taking activation from the window that has it.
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
            // Clearing first means an index of -1, which is hit while the combo box itself is
            // being cleared, leaves the favourites list empty.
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
            // The Delete key removes the selected history entry the same way the delete button
            // does.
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
            // The Delete key removes the selected favourite the same way the delete button does.
            if ( e.KeyData == Keys.Delete )
            {
                int idx = listFaboriteWords.SelectedIndex;
                if ( idx < 0 )
                {
                    return;
                }

                StringCollection list;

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

namespace BelneTo.PropSheet.Commons
{
    partial class InputFavouriteWordsWnd
    {

        private bool m_bLoadedWordList;


        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( InputFavouriteWordsWnd ) );
            this.listbxStrHistory = new System.Windows.Forms.ListBox();
            this.listFaboriteWords = new System.Windows.Forms.ListBox();
            this.tab_favourite = new System.Windows.Forms.TabControl();
            this.tabpage_history = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.buttonHistoryInput = new System.Windows.Forms.Button();
            this.btnClearHistory = new System.Windows.Forms.Button();
            this.tabpage_favourite = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.buttonCommonDelete = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btn_cancel_2 = new System.Windows.Forms.Button();
            this.buttonCommonInput = new System.Windows.Forms.Button();
            this.buttonCommonEdit = new System.Windows.Forms.Button();
            this.buttonCommonAdd = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btn_move_word_down = new System.Windows.Forms.Button();
            this.btn_move_word_up = new System.Windows.Forms.Button();
            this.btn_edit_class = new System.Windows.Forms.Button();
            this.cmb_class = new System.Windows.Forms.ComboBox();
            this.buttonHistoryDelete = new System.Windows.Forms.Button();
            this.tab_favourite.SuspendLayout();
            this.tabpage_history.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabpage_favourite.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // listbxStrHistory
            // 
            this.listbxStrHistory.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.listbxStrHistory.FormattingEnabled = true;
            this.listbxStrHistory.Location = new System.Drawing.Point( 3, 14 );
            this.listbxStrHistory.Name = "listbxStrHistory";
            this.listbxStrHistory.Size = new System.Drawing.Size( 370, 134 );
            this.listbxStrHistory.TabIndex = 0;
            this.listbxStrHistory.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler( this.listStrHistory_MouseDoubleClick );
            this.listbxStrHistory.SelectedIndexChanged += new System.EventHandler( this.listbxStrHistory_SelectedIndexChanged );
            this.listbxStrHistory.KeyDown += new System.Windows.Forms.KeyEventHandler( this.listbxStrHistory_KeyDown );
            // 
            // listFaboriteWords
            // 
            this.listFaboriteWords.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.listFaboriteWords.FormattingEnabled = true;
            this.listFaboriteWords.Location = new System.Drawing.Point( 3, 40 );
            this.listFaboriteWords.Name = "listFaboriteWords";
            this.listFaboriteWords.Size = new System.Drawing.Size( 370, 108 );
            this.listFaboriteWords.TabIndex = 0;
            this.listFaboriteWords.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler( this.listFaboriteWords_MouseDoubleClick );
            this.listFaboriteWords.SelectedIndexChanged += new System.EventHandler( this.listFaboriteWords_SelectedIndexChanged );
            this.listFaboriteWords.KeyDown += new System.Windows.Forms.KeyEventHandler( this.listFaboriteWords_KeyDown );
            // 
            // tab_favourite
            // 
            this.tab_favourite.Controls.Add( this.tabpage_history );
            this.tab_favourite.Controls.Add( this.tabpage_favourite );
            this.tab_favourite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_favourite.Location = new System.Drawing.Point( 0, 0 );
            this.tab_favourite.Name = "tab_favourite";
            this.tab_favourite.SelectedIndex = 0;
            this.tab_favourite.Size = new System.Drawing.Size( 384, 212 );
            this.tab_favourite.TabIndex = 0;
            // 
            // tabpage_history
            // 
            this.tabpage_history.BackColor = System.Drawing.SystemColors.Control;
            this.tabpage_history.Controls.Add( this.panel1 );
            this.tabpage_history.Controls.Add( this.listbxStrHistory );
            this.tabpage_history.Location = new System.Drawing.Point( 4, 22 );
            this.tabpage_history.Name = "tabpage_history";
            this.tabpage_history.Padding = new System.Windows.Forms.Padding( 3 );
            this.tabpage_history.Size = new System.Drawing.Size( 376, 186 );
            this.tabpage_history.TabIndex = 0;
            this.tabpage_history.Text = "履歴";
            // 
            // panel1
            // 
            this.panel1.Controls.Add( this.buttonHistoryDelete );
            this.panel1.Controls.Add( this.panel2 );
            this.panel1.Controls.Add( this.btnClearHistory );
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point( 3, 151 );
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size( 370, 32 );
            this.panel1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add( this.btn_cancel );
            this.panel2.Controls.Add( this.buttonHistoryInput );
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point( 184, 0 );
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size( 186, 32 );
            this.panel2.TabIndex = 5;
            // 
            // btn_cancel
            // 
            this.btn_cancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point( 106, 5 );
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size( 75, 24 );
            this.btn_cancel.TabIndex = 8;
            this.btn_cancel.Text = "閉じる";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler( this.btn_cancel_2_Click );
            // 
            // buttonHistoryInput
            // 
            this.buttonHistoryInput.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonHistoryInput.Location = new System.Drawing.Point( 25, 5 );
            this.buttonHistoryInput.Name = "buttonHistoryInput";
            this.buttonHistoryInput.Size = new System.Drawing.Size( 75, 24 );
            this.buttonHistoryInput.TabIndex = 7;
            this.buttonHistoryInput.Text = "入力";
            this.buttonHistoryInput.UseVisualStyleBackColor = true;
            this.buttonHistoryInput.Click += new System.EventHandler( this.buttonHistoryInput_Click );
            // 
            // btnClearHistory
            // 
            this.btnClearHistory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnClearHistory.Location = new System.Drawing.Point( 5, 5 );
            this.btnClearHistory.Name = "btnClearHistory";
            this.btnClearHistory.Size = new System.Drawing.Size( 75, 24 );
            this.btnClearHistory.TabIndex = 4;
            this.btnClearHistory.Text = "履歴クリア";
            this.btnClearHistory.UseVisualStyleBackColor = true;
            this.btnClearHistory.Click += new System.EventHandler( this.btnClearHistory_Click );
            // 
            // tabpage_favourite
            // 
            this.tabpage_favourite.BackColor = System.Drawing.SystemColors.Control;
            this.tabpage_favourite.Controls.Add( this.panel5 );
            this.tabpage_favourite.Controls.Add( this.panel3 );
            this.tabpage_favourite.Controls.Add( this.listFaboriteWords );
            this.tabpage_favourite.Location = new System.Drawing.Point( 4, 22 );
            this.tabpage_favourite.Name = "tabpage_favourite";
            this.tabpage_favourite.Padding = new System.Windows.Forms.Padding( 3 );
            this.tabpage_favourite.Size = new System.Drawing.Size( 376, 186 );
            this.tabpage_favourite.TabIndex = 1;
            this.tabpage_favourite.Text = "定型文";
            // 
            // panel5
            // 
            this.panel5.Controls.Add( this.buttonCommonDelete );
            this.panel5.Controls.Add( this.panel6 );
            this.panel5.Controls.Add( this.buttonCommonEdit );
            this.panel5.Controls.Add( this.buttonCommonAdd );
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point( 3, 151 );
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size( 370, 32 );
            this.panel5.TabIndex = 6;
            // 
            // buttonCommonDelete
            // 
            this.buttonCommonDelete.Location = new System.Drawing.Point( 113, 5 );
            this.buttonCommonDelete.Name = "buttonCommonDelete";
            this.buttonCommonDelete.Size = new System.Drawing.Size( 48, 24 );
            this.buttonCommonDelete.TabIndex = 9;
            this.buttonCommonDelete.Text = "削除";
            this.buttonCommonDelete.UseVisualStyleBackColor = true;
            this.buttonCommonDelete.Click += new System.EventHandler( this.buttonCommonDelete_Click );
            // 
            // panel6
            // 
            this.panel6.Controls.Add( this.btn_cancel_2 );
            this.panel6.Controls.Add( this.buttonCommonInput );
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point( 166, 0 );
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size( 204, 32 );
            this.panel6.TabIndex = 8;
            // 
            // btn_cancel_2
            // 
            this.btn_cancel_2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel_2.Location = new System.Drawing.Point( 124, 5 );
            this.btn_cancel_2.Name = "btn_cancel_2";
            this.btn_cancel_2.Size = new System.Drawing.Size( 75, 24 );
            this.btn_cancel_2.TabIndex = 9;
            this.btn_cancel_2.Text = "閉じる";
            this.btn_cancel_2.UseVisualStyleBackColor = true;
            this.btn_cancel_2.Click += new System.EventHandler( this.btn_cancel_2_Click );
            // 
            // buttonCommonInput
            // 
            this.buttonCommonInput.Location = new System.Drawing.Point( 43, 5 );
            this.buttonCommonInput.Name = "buttonCommonInput";
            this.buttonCommonInput.Size = new System.Drawing.Size( 75, 24 );
            this.buttonCommonInput.TabIndex = 10;
            this.buttonCommonInput.Text = "入力";
            this.buttonCommonInput.UseVisualStyleBackColor = true;
            this.buttonCommonInput.Click += new System.EventHandler( this.buttonCommonInput_Click );
            // 
            // buttonCommonEdit
            // 
            this.buttonCommonEdit.Location = new System.Drawing.Point( 59, 5 );
            this.buttonCommonEdit.Name = "buttonCommonEdit";
            this.buttonCommonEdit.Size = new System.Drawing.Size( 48, 24 );
            this.buttonCommonEdit.TabIndex = 7;
            this.buttonCommonEdit.Text = "編集";
            this.buttonCommonEdit.UseVisualStyleBackColor = true;
            this.buttonCommonEdit.Click += new System.EventHandler( this.buttonCommonEdit_Click );
            // 
            // buttonCommonAdd
            // 
            this.buttonCommonAdd.Location = new System.Drawing.Point( 5, 5 );
            this.buttonCommonAdd.Name = "buttonCommonAdd";
            this.buttonCommonAdd.Size = new System.Drawing.Size( 48, 24 );
            this.buttonCommonAdd.TabIndex = 6;
            this.buttonCommonAdd.Text = "登録";
            this.buttonCommonAdd.UseVisualStyleBackColor = true;
            this.buttonCommonAdd.Click += new System.EventHandler( this.buttonCommonAdd_Click );
            // 
            // panel3
            // 
            this.panel3.Controls.Add( this.panel4 );
            this.panel3.Controls.Add( this.btn_edit_class );
            this.panel3.Controls.Add( this.cmb_class );
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point( 3, 3 );
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size( 370, 30 );
            this.panel3.TabIndex = 5;
            // 
            // panel4
            // 
            this.panel4.Controls.Add( this.btn_move_word_down );
            this.panel4.Controls.Add( this.btn_move_word_up );
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point( 256, 0 );
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size( 114, 30 );
            this.panel4.TabIndex = 15;
            // 
            // btn_move_word_down
            // 
            this.btn_move_word_down.Image = ( (System.Drawing.Image)( resources.GetObject( "btn_move_word_down.Image" ) ) );
            this.btn_move_word_down.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_move_word_down.Location = new System.Drawing.Point( 78, 3 );
            this.btn_move_word_down.Name = "btn_move_word_down";
            this.btn_move_word_down.Size = new System.Drawing.Size( 31, 24 );
            this.btn_move_word_down.TabIndex = 17;
            this.btn_move_word_down.UseVisualStyleBackColor = true;
            this.btn_move_word_down.Click += new System.EventHandler( this.btn_move_word_down_Click );
            // 
            // btn_move_word_up
            // 
            this.btn_move_word_up.Image = ( (System.Drawing.Image)( resources.GetObject( "btn_move_word_up.Image" ) ) );
            this.btn_move_word_up.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_move_word_up.Location = new System.Drawing.Point( 41, 3 );
            this.btn_move_word_up.Name = "btn_move_word_up";
            this.btn_move_word_up.Size = new System.Drawing.Size( 31, 24 );
            this.btn_move_word_up.TabIndex = 18;
            this.btn_move_word_up.UseVisualStyleBackColor = true;
            this.btn_move_word_up.Click += new System.EventHandler( this.btn_move_word_up_Click );
            // 
            // btn_edit_class
            // 
            this.btn_edit_class.Location = new System.Drawing.Point( 183, 3 );
            this.btn_edit_class.Name = "btn_edit_class";
            this.btn_edit_class.Size = new System.Drawing.Size( 36, 24 );
            this.btn_edit_class.TabIndex = 14;
            this.btn_edit_class.Text = "...";
            this.btn_edit_class.UseVisualStyleBackColor = true;
            this.btn_edit_class.Click += new System.EventHandler( this.btn_edit_class_Click );
            // 
            // cmb_class
            // 
            this.cmb_class.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_class.FormattingEnabled = true;
            this.cmb_class.Location = new System.Drawing.Point( 4, 4 );
            this.cmb_class.Name = "cmb_class";
            this.cmb_class.Size = new System.Drawing.Size( 173, 21 );
            this.cmb_class.TabIndex = 13;
            this.cmb_class.SelectedIndexChanged += new System.EventHandler( this.cmb_class_SelectedIndexChanged );
            // 
            // buttonHistoryDelete
            // 
            this.buttonHistoryDelete.Location = new System.Drawing.Point( 86, 5 );
            this.buttonHistoryDelete.Name = "buttonHistoryDelete";
            this.buttonHistoryDelete.Size = new System.Drawing.Size( 75, 24 );
            this.buttonHistoryDelete.TabIndex = 10;
            this.buttonHistoryDelete.Text = "削除";
            this.buttonHistoryDelete.UseVisualStyleBackColor = true;
            this.buttonHistoryDelete.Click += new System.EventHandler( this.buttonHistoryDelete_Click );
            // 
            // InputFavouriteWordsWnd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size( 384, 212 );
            this.Controls.Add( this.tab_favourite );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size( 400, 250 );
            this.Name = "InputFavouriteWordsWnd";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "固定文字入力";
            this.Load += new System.EventHandler( this.InputFavouriteWordsWnd_Load );
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler( this.InputFavouriteWordsWnd_FormClosed );
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.InputFavouriteWordsWnd_FormClosing );
            this.tab_favourite.ResumeLayout( false );
            this.tabpage_history.ResumeLayout( false );
            this.panel1.ResumeLayout( false );
            this.panel2.ResumeLayout( false );
            this.tabpage_favourite.ResumeLayout( false );
            this.panel5.ResumeLayout( false );
            this.panel6.ResumeLayout( false );
            this.panel3.ResumeLayout( false );
            this.panel4.ResumeLayout( false );
            this.ResumeLayout( false );
        }

        #endregion

    }
}

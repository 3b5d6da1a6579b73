using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.PropSheet;
using System.Collections.Specialized;

using Itipro.dialogs.Commons;
using Itipro.extension;
using Itipro.extension.Win32;
using Jalrelin.resources;

namespace BelneTo.PropSheet.Commons
{
	public class InputFavouriteWordsWnd : Form
	{

		private System.Windows.Forms.ListBox listbxStrHistory;
		private System.Windows.Forms.ListBox listFaboriteWords;
		private System.Windows.Forms.TabControl tab_favourite;
		private System.Windows.Forms.TabPage tabpage_history;
		private System.Windows.Forms.TabPage tabpage_favourite;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnClearHistory;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btn_cancel;
		private System.Windows.Forms.Button buttonHistoryInput;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button btn_edit_class;
		private System.Windows.Forms.ComboBox cmb_class;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Button btn_move_word_down;
		private System.Windows.Forms.Button btn_move_word_up;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Button btn_cancel_2;
		private System.Windows.Forms.Button buttonCommonInput;
		private System.Windows.Forms.Button buttonCommonEdit;

		private System.Windows.Forms.Button buttonCommonAdd;
		private System.Windows.Forms.Button buttonCommonDelete;
		private System.Windows.Forms.Button buttonHistoryDelete;

		private bool m_bLoadedWordList = false;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public InputFavouriteWordsWnd()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			BelneTo.MainClasses.BelneToLib.ResetControlFont(this);
		}

		/// <summary>
		/// The window opens without taking focus away from the editor that text is inserted into.
		/// </summary>
		protected override bool ShowWithoutActivation
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputFavouriteWordsWnd));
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
            this.listbxStrHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listbxStrHistory.FormattingEnabled = true;
            this.listbxStrHistory.Location = new System.Drawing.Point(3, 14);
            this.listbxStrHistory.Name = "listbxStrHistory";
            this.listbxStrHistory.Size = new System.Drawing.Size(370, 134);
            this.listbxStrHistory.TabIndex = 0;
            this.listbxStrHistory.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listStrHistory_MouseDoubleClick);
            this.listbxStrHistory.SelectedIndexChanged += new System.EventHandler(this.listbxStrHistory_SelectedIndexChanged);
            this.listbxStrHistory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listbxStrHistory_KeyDown);
            // 
            // listFaboriteWords
            // 
            this.listFaboriteWords.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listFaboriteWords.FormattingEnabled = true;
            this.listFaboriteWords.Location = new System.Drawing.Point(3, 40);
            this.listFaboriteWords.Name = "listFaboriteWords";
            this.listFaboriteWords.Size = new System.Drawing.Size(370, 108);
            this.listFaboriteWords.TabIndex = 0;
            this.listFaboriteWords.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listFaboriteWords_MouseDoubleClick);
            this.listFaboriteWords.SelectedIndexChanged += new System.EventHandler(this.listFaboriteWords_SelectedIndexChanged);
            this.listFaboriteWords.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listFaboriteWords_KeyDown);
            // 
            // tab_favourite
            // 
            this.tab_favourite.Controls.Add(this.tabpage_history);
            this.tab_favourite.Controls.Add(this.tabpage_favourite);
            this.tab_favourite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_favourite.Location = new System.Drawing.Point(0, 0);
            this.tab_favourite.Name = "tab_favourite";
            this.tab_favourite.SelectedIndex = 0;
            this.tab_favourite.Size = new System.Drawing.Size(384, 212);
            this.tab_favourite.TabIndex = 0;
            // 
            // tabpage_history
            // 
            this.tabpage_history.BackColor = System.Drawing.SystemColors.Control;
            this.tabpage_history.Controls.Add(this.panel1);
            this.tabpage_history.Controls.Add(this.listbxStrHistory);
            this.tabpage_history.Location = new System.Drawing.Point(4, 22);
            this.tabpage_history.Name = "tabpage_history";
            this.tabpage_history.Padding = new System.Windows.Forms.Padding(3);
            this.tabpage_history.Size = new System.Drawing.Size(376, 186);
            this.tabpage_history.TabIndex = 0;
            this.tabpage_history.Text = "履歴";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonHistoryDelete);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.btnClearHistory);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 151);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(370, 32);
            this.panel1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btn_cancel);
            this.panel2.Controls.Add(this.buttonHistoryInput);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(184, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(186, 32);
            this.panel2.TabIndex = 5;
            // 
            // btn_cancel
            // 
            this.btn_cancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(106, 5);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 24);
            this.btn_cancel.TabIndex = 8;
            this.btn_cancel.Text = "閉じる";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_2_Click);
            // 
            // buttonHistoryInput
            // 
            this.buttonHistoryInput.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonHistoryInput.Location = new System.Drawing.Point(25, 5);
            this.buttonHistoryInput.Name = "buttonHistoryInput";
            this.buttonHistoryInput.Size = new System.Drawing.Size(75, 24);
            this.buttonHistoryInput.TabIndex = 7;
            this.buttonHistoryInput.Text = "入力";
            this.buttonHistoryInput.UseVisualStyleBackColor = true;
            this.buttonHistoryInput.Click += new System.EventHandler(this.buttonHistoryInput_Click);
            // 
            // btnClearHistory
            // 
            this.btnClearHistory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnClearHistory.Location = new System.Drawing.Point(5, 5);
            this.btnClearHistory.Name = "btnClearHistory";
            this.btnClearHistory.Size = new System.Drawing.Size(75, 24);
            this.btnClearHistory.TabIndex = 4;
            this.btnClearHistory.Text = "履歴クリア";
            this.btnClearHistory.UseVisualStyleBackColor = true;
            this.btnClearHistory.Click += new System.EventHandler(this.btnClearHistory_Click);
            // 
            // tabpage_favourite
            // 
            this.tabpage_favourite.BackColor = System.Drawing.SystemColors.Control;
            this.tabpage_favourite.Controls.Add(this.panel5);
            this.tabpage_favourite.Controls.Add(this.panel3);
            this.tabpage_favourite.Controls.Add(this.listFaboriteWords);
            this.tabpage_favourite.Location = new System.Drawing.Point(4, 22);
            this.tabpage_favourite.Name = "tabpage_favourite";
            this.tabpage_favourite.Padding = new System.Windows.Forms.Padding(3);
            this.tabpage_favourite.Size = new System.Drawing.Size(376, 186);
            this.tabpage_favourite.TabIndex = 1;
            this.tabpage_favourite.Text = "定型文";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.buttonCommonDelete);
            this.panel5.Controls.Add(this.panel6);
            this.panel5.Controls.Add(this.buttonCommonEdit);
            this.panel5.Controls.Add(this.buttonCommonAdd);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(3, 151);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(370, 32);
            this.panel5.TabIndex = 6;
            // 
            // buttonCommonDelete
            // 
            this.buttonCommonDelete.Location = new System.Drawing.Point(113, 5);
            this.buttonCommonDelete.Name = "buttonCommonDelete";
            this.buttonCommonDelete.Size = new System.Drawing.Size(48, 24);
            this.buttonCommonDelete.TabIndex = 9;
            this.buttonCommonDelete.Text = "削除";
            this.buttonCommonDelete.UseVisualStyleBackColor = true;
            this.buttonCommonDelete.Click += new System.EventHandler(this.buttonCommonDelete_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btn_cancel_2);
            this.panel6.Controls.Add(this.buttonCommonInput);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(166, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(204, 32);
            this.panel6.TabIndex = 8;
            // 
            // btn_cancel_2
            // 
            this.btn_cancel_2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel_2.Location = new System.Drawing.Point(124, 5);
            this.btn_cancel_2.Name = "btn_cancel_2";
            this.btn_cancel_2.Size = new System.Drawing.Size(75, 24);
            this.btn_cancel_2.TabIndex = 9;
            this.btn_cancel_2.Text = "閉じる";
            this.btn_cancel_2.UseVisualStyleBackColor = true;
            this.btn_cancel_2.Click += new System.EventHandler(this.btn_cancel_2_Click);
            // 
            // buttonCommonInput
            // 
            this.buttonCommonInput.Location = new System.Drawing.Point(43, 5);
            this.buttonCommonInput.Name = "buttonCommonInput";
            this.buttonCommonInput.Size = new System.Drawing.Size(75, 24);
            this.buttonCommonInput.TabIndex = 10;
            this.buttonCommonInput.Text = "入力";
            this.buttonCommonInput.UseVisualStyleBackColor = true;
            this.buttonCommonInput.Click += new System.EventHandler(this.buttonCommonInput_Click);
            // 
            // buttonCommonEdit
            // 
            this.buttonCommonEdit.Location = new System.Drawing.Point(59, 5);
            this.buttonCommonEdit.Name = "buttonCommonEdit";
            this.buttonCommonEdit.Size = new System.Drawing.Size(48, 24);
            this.buttonCommonEdit.TabIndex = 7;
            this.buttonCommonEdit.Text = "編集";
            this.buttonCommonEdit.UseVisualStyleBackColor = true;
            this.buttonCommonEdit.Click += new System.EventHandler(this.buttonCommonEdit_Click);
            // 
            // buttonCommonAdd
            // 
            this.buttonCommonAdd.Location = new System.Drawing.Point(5, 5);
            this.buttonCommonAdd.Name = "buttonCommonAdd";
            this.buttonCommonAdd.Size = new System.Drawing.Size(48, 24);
            this.buttonCommonAdd.TabIndex = 6;
            this.buttonCommonAdd.Text = "登録";
            this.buttonCommonAdd.UseVisualStyleBackColor = true;
            this.buttonCommonAdd.Click += new System.EventHandler(this.buttonCommonAdd_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.btn_edit_class);
            this.panel3.Controls.Add(this.cmb_class);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(370, 30);
            this.panel3.TabIndex = 5;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btn_move_word_down);
            this.panel4.Controls.Add(this.btn_move_word_up);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(256, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(114, 30);
            this.panel4.TabIndex = 15;
            // 
            // btn_move_word_down
            // 
            this.btn_move_word_down.Image = ((System.Drawing.Image)(resources.GetObject("btn_move_word_down.Image")));
            this.btn_move_word_down.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_move_word_down.Location = new System.Drawing.Point(78, 3);
            this.btn_move_word_down.Name = "btn_move_word_down";
            this.btn_move_word_down.Size = new System.Drawing.Size(31, 24);
            this.btn_move_word_down.TabIndex = 17;
            this.btn_move_word_down.UseVisualStyleBackColor = true;
            this.btn_move_word_down.Click += new System.EventHandler(this.btn_move_word_down_Click);
            // 
            // btn_move_word_up
            // 
            this.btn_move_word_up.Image = ((System.Drawing.Image)(resources.GetObject("btn_move_word_up.Image")));
            this.btn_move_word_up.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_move_word_up.Location = new System.Drawing.Point(41, 3);
            this.btn_move_word_up.Name = "btn_move_word_up";
            this.btn_move_word_up.Size = new System.Drawing.Size(31, 24);
            this.btn_move_word_up.TabIndex = 18;
            this.btn_move_word_up.UseVisualStyleBackColor = true;
            this.btn_move_word_up.Click += new System.EventHandler(this.btn_move_word_up_Click);
            // 
            // btn_edit_class
            // 
            this.btn_edit_class.Location = new System.Drawing.Point(183, 3);
            this.btn_edit_class.Name = "btn_edit_class";
            this.btn_edit_class.Size = new System.Drawing.Size(36, 24);
            this.btn_edit_class.TabIndex = 14;
            this.btn_edit_class.Text = "...";
            this.btn_edit_class.UseVisualStyleBackColor = true;
            this.btn_edit_class.Click += new System.EventHandler(this.btn_edit_class_Click);
            // 
            // cmb_class
            // 
            this.cmb_class.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_class.FormattingEnabled = true;
            this.cmb_class.Location = new System.Drawing.Point(4, 4);
            this.cmb_class.Name = "cmb_class";
            this.cmb_class.Size = new System.Drawing.Size(173, 21);
            this.cmb_class.TabIndex = 13;
            this.cmb_class.SelectedIndexChanged += new System.EventHandler(this.cmb_class_SelectedIndexChanged);
            // 
            // buttonHistoryDelete
            // 
            this.buttonHistoryDelete.Location = new System.Drawing.Point(86, 5);
            this.buttonHistoryDelete.Name = "buttonHistoryDelete";
            this.buttonHistoryDelete.Size = new System.Drawing.Size(75, 24);
            this.buttonHistoryDelete.TabIndex = 10;
            this.buttonHistoryDelete.Text = "削除";
            this.buttonHistoryDelete.UseVisualStyleBackColor = true;
            this.buttonHistoryDelete.Click += new System.EventHandler(this.buttonHistoryDelete_Click);
            // 
            // InputFavouriteWordsWnd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(384, 212);
            this.Controls.Add(this.tab_favourite);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 250);
            this.Name = "InputFavouriteWordsWnd";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "固定文字入力";
            this.Load += new System.EventHandler(this.InputFavouriteWordsWnd_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.InputFavouriteWordsWnd_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InputFavouriteWordsWnd_FormClosing);
            this.tab_favourite.ResumeLayout(false);
            this.tabpage_history.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabpage_favourite.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Combo items go in as groups A to D, so index 0 to 3 means groups A to D in every switch
		/// on cmb_class below. Setting SelectedIndex raises SelectedIndexChanged, which fills the
		/// stock phrase list for that group.
		/// </summary>
		private void InputFavouriteWordsWnd_Load(object sender, System.EventArgs e)
		{
			cmb_class.Items.Clear();
			cmb_class.Items.Add(ItiRegistry.AutoValue.WordListFavouriteAName);
			cmb_class.Items.Add(ItiRegistry.AutoValue.WordListFavouriteBName);
			cmb_class.Items.Add(ItiRegistry.AutoValue.WordListFavouriteCName);
			cmb_class.Items.Add(ItiRegistry.AutoValue.WordListFavouriteDName);

			cmb_class.SelectedIndex = 0;

			LoadWordList();
		}

		/// <summary>
		/// Moving phrases up or down changes only the list box, so this copy back into the selected
		/// group is what stores the new order. Line breaks stripped for display are not restored,
		/// so stored entries lose them here.
		/// </summary>
		void InputFavouriteWordsWnd_FormClosing(object sender, FormClosingEventArgs e)
		{
			StringCollection data = null;
			switch (cmb_class.SelectedIndex)
			{
				case 0:
					data = ItiRegistry.AutoValue.WordListFavouriteA;
					break;
				case 1:
					data = ItiRegistry.AutoValue.WordListFavouriteB;
					break;
				case 2:
					data = ItiRegistry.AutoValue.WordListFavouriteC;
					break;
				case 3:
					data = ItiRegistry.AutoValue.WordListFavouriteD;
					break;
				default: return;
			}

			data.Clear();
			for (int ii = 0; ii < listFaboriteWords.Items.Count; ii++)
			{
				data.Add(System.Convert.ToString(listFaboriteWords.Items[ii]));
			}
		}

		void InputFavouriteWordsWnd_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The main frame no longer refers to this form once it has closed.
			ItiApp.MainFrame.wnd_favourite = null;
		}
	
		/// <summary>
		/// The history list is rebuilt on every call. The flag only records that at least one load
		/// has happened.
		/// </summary>
		public void LoadWordList()
		{
			// 最近使った文字列
			listbxStrHistory.Items.Clear();
			foreach (string strHistory in ItiRegistry.AutoValue.WordListRecent)
			{
				// Line breaks are removed so each entry shows on one row. The stored entry keeps
				// them.
				listbxStrHistory.Items.Add(strHistory.Replace("\n", "").Replace("\r", ""));
			}

			if (m_bLoadedWordList) return;
			m_bLoadedWordList = true;
		}

		private void buttonHistoryDelete_Click(object sender, System.EventArgs e)
		{
			// List box rows match WordListRecent one to one and in the same order, so the same
			// index removes the same entry from both.
			int index = listbxStrHistory.SelectedIndex;
			if (index < 0) return;

			StringCollection settings = ItiRegistry.AutoValue.WordListRecent;
			settings.RemoveAt(index); 

			listbxStrHistory.Items.RemoveAt(index);
		}

		#region 文字列追加ボタン

		//最近使った文字列クリア
		private void btnClearHistory_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show(BelneTo.Properties.Resources.ConfirmClearRecentWord, Application.ProductName, MessageBoxButtons.YesNo) != DialogResult.Yes) return;

			ItiRegistry.AutoValue.WordListRecent.Clear();
			listbxStrHistory.Items.Clear();

			UpdateControls();
		}

		//最近使った文字列
		private void buttonHistoryInput_Click(object sender, System.EventArgs e)
		{
			if (listbxStrHistory.SelectedIndex < 0)
			{
				UpdateControls();
				return;
			}

			bool bUpdateView = false;
			string strText = listbxStrHistory.Text;
			strText = strText.Replace("\r", "").Replace("\n", "");
			// A selected entry that is empty after removing line breaks inserts nothing and leaves
			// the document unmodified.
			if (strText.Length < 1) return;

			//アンドゥリドゥ用操作追加
			ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);

			ItiEditBox view = ItiApp.MainFrame.TextEditor;
			if (view.State == EDITOR_STATE.EDITING)
			{
				// TextFormat is read before Formula is cleared and written back after it, so the
				// format in effect before the clear is kept.
				string strTextFormat = view.m_itiRect.TextFormat;
				view.m_itiRect.Formula = "";
				view.m_itiRect.TextFormat = strTextFormat;
				// History text goes on a new line after the existing editor text.
				view.AppendText(Environment.NewLine + strText);
				bUpdateView = true;
			}
			else
			{
				List<ItiRect> listObjects = GetSelectedObjects();
				// Null means no text box is selected.
				if (listObjects == null) return;

				Region region = new Region();
				foreach (ItiRect rect in listObjects)
				{
					string strTextFormat = rect.TextFormat;
					// A numeric box gets a unified format, and its comma and currency settings are
					// turned off before text is added.
					if (rect.m_strNumerical != "")
					{
						strTextFormat = rect.UnifiedTextFormat(rect.m_strNumerical);
						rect.m_bUseComma = false;
						rect.m_enumCurrencyIdx = ItiCurrencySign.None;
					}
					rect.Formula = "";
					rect.TextFormat = strTextFormat;
					// An empty box takes the text without a leading line break.
					if (rect.Text.Length < 1)
						rect.AddText(strText);
					else
						rect.AddText(Environment.NewLine + strText);
					// The clip regions are merged so the workspace is invalidated once for all
					// changed boxes.
					region.Union(rect.ClipRegion());

					bUpdateView = true;
				}

				ItiApp.MainFrame.Workspace.Invalidate(region);
			}

			if (bUpdateView && ItiApp.MainFrame.form_view_text_object != null)
				ItiApp.MainFrame.form_view_text_object.Restore();

			ItiApp.MainFrame._iti6document.IsModified = true;
			ItiApp.MainFrame.UpdateToolStrip();
		}

		//固定文字入力(タブ２)
		private void buttonCommonInput_Click(object sender, System.EventArgs e)
		{
			if (listFaboriteWords.SelectedIndex < 0)
			{
				UpdateControls();
				return;
			}

			bool bUpdateView = false;
			string strText = listFaboriteWords.Text;
			strText = strText.Replace("\r", "").Replace("\n", "");
			if (strText.Length < 1) return;

			//アンドゥリドゥ用操作追加
			ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);

			ItiEditBox view = ItiApp.MainFrame.TextEditor;
			if (view.State == EDITOR_STATE.EDITING)
			{
				string strTextFormat = view.m_itiRect.TextFormat;
				view.m_itiRect.Formula = "";
				view.m_itiRect.TextFormat = strTextFormat;
				// Unlike history input, a stock phrase is added without a preceding line break.
				view.AddText(strText);
				bUpdateView = true;
			}
			else
			{
				List<ItiRect> listObjects = GetSelectedObjects();
				if (listObjects == null) return;

				Region region = new Region();
				foreach (ItiRect rect in listObjects)
				{
					string strTextFormat = rect.TextFormat;
					if (rect.m_strNumerical != "")
					{
						strTextFormat = rect.UnifiedTextFormat( rect.m_strNumerical );
						rect.m_bUseComma = false;
						rect.m_enumCurrencyIdx = ItiCurrencySign.None;
					}
					rect.Formula = "";
					rect.TextFormat = strTextFormat;
					if (rect.Text.Length < 1)
						rect.AddText(strText);
					else
						rect.AddText(Environment.NewLine + strText);
					region.Union(rect.ClipRegion());

					bUpdateView = true;
				}

				ItiApp.MainFrame.Workspace.Invalidate(region);
			}

			if (bUpdateView && ItiApp.MainFrame.form_view_text_object != null)
				ItiApp.MainFrame.form_view_text_object.Restore();

			ItiApp.MainFrame._iti6document.IsModified = true;
			ItiApp.MainFrame.UpdateToolStrip();

		}

		#endregion

		#region コンテンツの追加等
		/////////////////////////////////////////////////////////
		///
		///                コンテンツの追加
		///
		/////////////////////////////////////////////////////////

		//登録<-
		private void buttonCommonAdd_Click(object sender, System.EventArgs e)
		{
			try
			{
				StringCollection words = null;

				switch (cmb_class.SelectedIndex)
				{
					case 0:
						words = ItiRegistry.AutoValue.WordListFavouriteA;
						break;
					case 1:
						words = ItiRegistry.AutoValue.WordListFavouriteB;
						break;
					case 2:
						words = ItiRegistry.AutoValue.WordListFavouriteC;
						break;
					case 3:
						words = ItiRegistry.AutoValue.WordListFavouriteD;
						break;
					default: return;
				}

				// Cleared so that a value left by an earlier dialog is not added again.
				InputFavouriteWordsWnd.m_strSettleText = "";
				InputSettleText content = new InputSettleText("");
				content.ShowDialog(this);

                if (InputFavouriteWordsWnd.m_strSettleText != "")
				{
					words.Add(InputFavouriteWordsWnd.m_strSettleText);
					listFaboriteWords.Items.Add(InputFavouriteWordsWnd.m_strSettleText);
				}

			}
			catch (Exception ex)
			{
				ItiApp.WriteBJYLogFile(ex.ToString());
			}
		}

		//削除<-
		private void buttonCommonDelete_Click(object sender, System.EventArgs e)
		{
			// Rows match the selected group one to one, as filled in
			// cmb_class_SelectedIndexChanged.
			int index = listFaboriteWords.SelectedIndex;
			if (index < 0) return;

			StringCollection words;
			switch (cmb_class.SelectedIndex)
			{
				case 0:
					words = ItiRegistry.AutoValue.WordListFavouriteA;
					break;
				case 1:
					words = ItiRegistry.AutoValue.WordListFavouriteB;
					break;
				case 2:
					words = ItiRegistry.AutoValue.WordListFavouriteC;
					break;
				case 3:
					words = ItiRegistry.AutoValue.WordListFavouriteD;
					break;
				default: return;
			}

			words.RemoveAt(index);
			listFaboriteWords.Items.RemoveAt(index);
		}

		//編集<-
		private void buttonCommonEdit_Click(object sender, System.EventArgs e)
		{
			if (listFaboriteWords.SelectedIndex < 0) return;

            // Cleared so that closing the dialog without a value leaves the entry unchanged.
            InputFavouriteWordsWnd.m_strSettleText = "";
			InputSettleText content = new InputSettleText(
				(string)listFaboriteWords.Items[listFaboriteWords.SelectedIndex]
			);
			content.ShowDialog(this);

			if ( InputFavouriteWordsWnd.m_strSettleText != "")
			{
				// The list box entry is replaced before the stored entry, and both use the same
				// index.
				listFaboriteWords.Items[listFaboriteWords.SelectedIndex] = InputFavouriteWordsWnd.m_strSettleText;
				
				StringCollection words = null;
				switch (cmb_class.SelectedIndex)
				{
					case 0:
						words = ItiRegistry.AutoValue.WordListFavouriteA;
						break;
					case 1:
						words = ItiRegistry.AutoValue.WordListFavouriteB;
						break;
					case 2:
						words = ItiRegistry.AutoValue.WordListFavouriteC;
						break;
					case 3:
						words = ItiRegistry.AutoValue.WordListFavouriteD;
						break;
					default: return;
				}

				words[listFaboriteWords.SelectedIndex] = InputFavouriteWordsWnd.m_strSettleText;
			}
		}

		//リストを上に移動
		private void btn_move_word_up_Click(object sender, System.EventArgs e)
		{
			int index = listFaboriteWords.SelectedIndex;
			if (index < 1) return;

			object obj = listFaboriteWords.Items[index];
			listFaboriteWords.Items[index] = listFaboriteWords.Items[index - 1];
			listFaboriteWords.Items[index - 1] = obj;
			listFaboriteWords.SelectedIndex = index - 1;

			UpdateControls();
		}

		//リストを下に移動
		private void btn_move_word_down_Click(object sender, System.EventArgs e)
		{
			int index = listFaboriteWords.SelectedIndex;
			if (index > listFaboriteWords.Items.Count - 1) return;

			object obj = listFaboriteWords.Items[index];
			listFaboriteWords.Items[index] = listFaboriteWords.Items[index + 1];
			listFaboriteWords.Items[index + 1] = obj;
			listFaboriteWords.SelectedIndex = index + 1;

			UpdateControls();
		}

		//定型文のクラスの編集
		private void btn_edit_class_Click(object sender, EventArgs e)
		{
			EditFavouriteClassNamesWnd dlg = new EditFavouriteClassNamesWnd();
			dlg.ClassName_A = ItiRegistry.AutoValue.WordListFavouriteAName;
			dlg.ClassName_B = ItiRegistry.AutoValue.WordListFavouriteBName;
			dlg.ClassName_C = ItiRegistry.AutoValue.WordListFavouriteCName;
			dlg.ClassName_D = ItiRegistry.AutoValue.WordListFavouriteDName;
			if ( dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK )
			{
				ItiRegistry.AutoValue.WordListFavouriteAName = dlg.ClassName_A;
				ItiRegistry.AutoValue.WordListFavouriteBName = dlg.ClassName_B;
				ItiRegistry.AutoValue.WordListFavouriteCName = dlg.ClassName_C;
				ItiRegistry.AutoValue.WordListFavouriteDName = dlg.ClassName_D;
				// Reloading the names resets the combo to the first group, so the previous
				// selection is restored afterwards.
				int nSelInx = cmb_class.SelectedIndex;
				this.InputFavouriteWordsWnd_Load(null, null);
				cmb_class.SelectedIndex = nSelInx;
			}
		}
		#endregion

		#region 閉じるボタン
		/// <summary>
		/// Both close buttons use this handler.
		/// </summary>
		private void btn_cancel_2_Click(object sender, System.EventArgs e)
		{
			this.Close();
			this.Dispose();
		}
		#endregion

		#region リストボックスダブルクリックによる入力
		//最近使った文字列
		private void listStrHistory_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// A double-click follows the same path as the Input button, including its checks for
			// an empty selection.
			buttonHistoryInput_Click(sender, e);
		}

		//固定文字入力
		private void listFaboriteWords_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			buttonCommonInput_Click(sender, e);
		}
		#endregion

		#region UIの表示・非表示
		///
		/// UIの表示・非表示
		///
		public void UpdateControls()
		{
			// Every button depends on the current list selections, so this runs after each change
			// to them.
			btnClearHistory.Enabled = ItiRegistry.AutoValue.WordListRecent.Count > 0;
			buttonHistoryDelete.Enabled = listbxStrHistory.SelectedIndex >= 0;
			// This value is replaced further down, where a selected text box is also required.
			buttonCommonInput.Enabled = listFaboriteWords.SelectedIndex >= 0;
			buttonCommonEdit.Enabled = listFaboriteWords.SelectedIndex >= 0;
			buttonCommonDelete.Enabled = listFaboriteWords.SelectedIndex >= 0;

			bool bOneObject = false;
			// Input is possible only while at least one ItiRect is selected. The search stops at
			// the first one found.
			foreach (ItiDrawObject obj in ItiApp.MainFrame.View.SelctedObjectAll)
			{
				if (obj is ItiRect)
				{
					bOneObject = true;
					break;
				}
			}

			buttonHistoryInput.Enabled = listbxStrHistory.SelectedIndex >= 0 & bOneObject;
			buttonCommonInput.Enabled = listFaboriteWords.SelectedIndex >= 0 & bOneObject;
			btn_move_word_up.Enabled = (listFaboriteWords.SelectedIndex > 0 && listFaboriteWords.SelectedIndex < listFaboriteWords.Items.Count);
			btn_move_word_down.Enabled = (listFaboriteWords.SelectedIndex >= 0 && listFaboriteWords.SelectedIndex < listFaboriteWords.Items.Count - 1);
		}
		#endregion

		/// <summary>
		/// Returns null when there is no main frame or no ItiRect among the selected objects, and
		/// never returns an empty list.
		/// </summary>
		private List<ItiRect> GetSelectedObjects()
		{
			MainFrame mainFrame = ItiApp.MainFrame;
			if (mainFrame == null) return null;

			List<ItiRect> listObject = new List<ItiRect>();
			foreach (ItiDrawObject obj in mainFrame.View.SelctedObjectAll)
			{
				if (obj is ItiRect)
					listObject.Add((ItiRect)obj);
			}

			if (listObject.Count < 1)
				return null;

			return listObject;
		}

		/// <summary>
		/// The list is rebuilt from the stored group, so it matches that group's order and count.
		/// </summary>
		private void cmb_class_SelectedIndexChanged(object sender, EventArgs e)
		{
			listFaboriteWords.Items.Clear();
			StringCollection words = null;
			switch (cmb_class.SelectedIndex)
			{
				case 0:
					words = ItiRegistry.AutoValue.WordListFavouriteA;
					break;
				case 1:
					words = ItiRegistry.AutoValue.WordListFavouriteB;
					break;
				case 2:
					words = ItiRegistry.AutoValue.WordListFavouriteC;
					break;
				case 3:
					words = ItiRegistry.AutoValue.WordListFavouriteD;
					break;
				default: return;
			}

			foreach (string str in words)
			{
				listFaboriteWords.Items.Add(str.Replace("\n", "").Replace("\r", ""));
			}

			UpdateControls();
		
		}

		private void listbxStrHistory_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyData includes modifier keys, so only Delete pressed on its own removes an entry.
			if (e.KeyData != Keys.Delete) return;

			int index = listbxStrHistory.SelectedIndex;
			if (index < 0) return;

			StringCollection settings = ItiRegistry.AutoValue.WordListRecent;
			settings.RemoveAt(index);

			listbxStrHistory.Items.RemoveAt(index);
		}

		private void listFaboriteWords_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData != Keys.Delete) return;

			int index = listFaboriteWords.SelectedIndex;
			if (index < 0) return;

			StringCollection words;
			switch (cmb_class.SelectedIndex)
			{
				case 0:
					words = ItiRegistry.AutoValue.WordListFavouriteA;
					break;
				case 1:
					words = ItiRegistry.AutoValue.WordListFavouriteB;
					break;
				case 2:
					words = ItiRegistry.AutoValue.WordListFavouriteC;
					break;
				case 3:
					words = ItiRegistry.AutoValue.WordListFavouriteD;
					break;
				default: return;
			}

			words.RemoveAt(index);
			listFaboriteWords.Items.RemoveAt(index);
		}

		void listbxStrHistory_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

		void listFaboriteWords_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

		/// <summary>
		/// Shared with InputSettleText and read after that dialog closes. Callers reset it to ""
		/// first, so an empty value after the dialog means nothing is added or changed.
		/// </summary>
		internal static string m_strSettleText = "";
	}
}

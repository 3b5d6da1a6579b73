/*
 * A WinForms dialog for inserting saved strings into the drawing, from a recent-history list or
 * from favourite words split into four classes chosen by cmb_class. Each class is stored in one of
 * four string collections on ItiRegistry.AutoValue. Edits change both the list box and the
 * matching collection, and closing the form rewrites the selected class's collection from the list
 * box. Inserting text goes into the text editor when it is editing, or else into each selected
 * ItiRect, after an undo step is recorded. UpdateControls sets button states from the list
 * selections and from whether any ItiRect is selected.
 */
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
using Jalrelin.resources;

namespace BelneTo.PropSheet.Commons
{
	public partial class InputFavouriteWordsWnd : Form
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
			// Runs after InitializeComponent so the controls already exist when the font is reset.
			BelneTo.MainClasses.BelneToLib.ResetControlFont(this);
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
		#endregion


		/// <summary>
		/// Combo indexes 0 to 3 map to collections A to D; any other index, such as -1 with no
		/// class selected, returns without saving.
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

			// Clearing and then refilling makes the list box order, including any up or down
			// moves, the stored order.
			data.Clear();
			for (int ii = 0; ii < listFaboriteWords.Items.Count; ii++)
			{
				data.Add(System.Convert.ToString(listFaboriteWords.Items[ii]));
			}
		}

	
		public void LoadWordList()
		{
			// 最近使った文字列
			listbxStrHistory.Items.Clear();
			foreach (string strHistory in ItiRegistry.AutoValue.WordListRecent)
			{
				// Carriage returns and line feeds are stripped so each entry shows on one line,
				// e.g. "a\r\nb" is listed as "ab".
				listbxStrHistory.Items.Add(strHistory.Replace("\n", "").Replace("\r", ""));
			}

			if (m_bLoadedWordList) return;
			m_bLoadedWordList = true;
		}


		#region 文字列追加ボタン



		//固定文字入力(タブ２)
		private void buttonCommonInput_Click(object sender, System.EventArgs e)
		{
			// With no favourite selected, nothing is inserted and only the button states are
			// refreshed.
			if (listFaboriteWords.SelectedIndex < 0)
			{
				UpdateControls();
				return;
			}

			bool bUpdateView = false;
			string strText = listFaboriteWords.Text;
			strText = strText.Replace("\r", "").Replace("\n", "");
			// Text made only of line breaks becomes empty and returns before any undo step is
			// recorded.
			if (strText.Length < 1) return;

			//アンドゥリドゥ用操作追加
			ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);

			ItiEditBox view = ItiApp.MainFrame.TextEditor;
			if (view.State == EDITOR_STATE.EDITING)
			{
				// TextFormat is saved before Formula is cleared and written back afterwards.
				string strTextFormat = view.m_itiRect.TextFormat;
				view.m_itiRect.Formula = "";
				view.m_itiRect.TextFormat = strTextFormat;
				view.AddText(strText);
				bUpdateView = true;
			}
			else
			{
				List<ItiRect> listObjects = GetSelectedObjects();
				// A null list returns after the undo step was recorded but before any object
				// changes.
				if (listObjects == null) return;

				Region region = new Region();
				foreach (ItiRect rect in listObjects)
				{
					string strTextFormat = rect.TextFormat;
					// For a rect holding a numerical string, the format is derived from that
					// string, and comma grouping and the currency sign are switched off.
					if (rect.m_strNumerical != "")
					{
						strTextFormat = rect.UnifiedTextFormat( rect.m_strNumerical );
						rect.m_bUseComma = false;
						rect.m_enumCurrencyIdx = ItiCurrencySign.None;
					}
					rect.Formula = "";
					rect.TextFormat = strTextFormat;
					// Existing text gets the word on a new line: "abc" plus "xyz" becomes "abc",
					// NewLine, "xyz"; an empty rect gets just "xyz".
					if (rect.Text.Length < 1)
						rect.AddText(strText);
					else
						rect.AddText(Environment.NewLine + strText);
					// The union of clip regions lets one Invalidate call repaint every changed
					// rect.
					region.Union(rect.ClipRegion());

					bUpdateView = true;
				}

				ItiApp.MainFrame.Workspace.Invalidate(region);
			}

			// The text object view is restored only when some text was added and that form exists.
			if (bUpdateView && ItiApp.MainFrame.form_view_text_object != null)
				ItiApp.MainFrame.form_view_text_object.Restore();

			ItiApp.MainFrame._iti6document.IsModified = true;
			ItiApp.MainFrame.UpdateToolStrip();

		}

		#endregion

		#region コンテンツの追加等


		//編集<-
		private void buttonCommonEdit_Click(object sender, System.EventArgs e)
		{
			if (listFaboriteWords.SelectedIndex < 0) return;

            // The static result is reset first so a value left from an earlier edit is not taken
            // as this one.
            InputFavouriteWordsWnd.m_strSettleText = "";
			InputSettleText content = new InputSettleText(
				(string)listFaboriteWords.Items[listFaboriteWords.SelectedIndex]
			);
			content.ShowDialog(this);

			if ( InputFavouriteWordsWnd.m_strSettleText != "")
			{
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

				// The same position in the class's stored collection is written too, so the change
				// is kept before the form closes.
				words[listFaboriteWords.SelectedIndex] = InputFavouriteWordsWnd.m_strSettleText;
			}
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
				// The selected class index is saved, the Load handler is rerun to pick up the new
				// class names, and the index is then restored.
				int nSelInx = cmb_class.SelectedIndex;
				this.InputFavouriteWordsWnd_Load(null, null);
				cmb_class.SelectedIndex = nSelInx;
			}
		}
		#endregion

		#region 閉じるボタン
		private void btn_cancel_2_Click(object sender, System.EventArgs e)
		{
			// Close is followed by an explicit Dispose of the form.
			this.Close();
			this.Dispose();
		}
		#endregion

		#region リストボックスダブルクリックによる入力
		//最近使った文字列
		private void listStrHistory_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// A double-click on the history list acts like the history input button.
			buttonHistoryInput_Click(sender, e);
		}

		#endregion

		#region UIの表示・非表示
		///
		/// UIの表示・非表示
		///
		public void UpdateControls()
		{
			btnClearHistory.Enabled = ItiRegistry.AutoValue.WordListRecent.Count > 0;
			buttonHistoryDelete.Enabled = listbxStrHistory.SelectedIndex >= 0;
			buttonCommonInput.Enabled = listFaboriteWords.SelectedIndex >= 0;
			buttonCommonEdit.Enabled = listFaboriteWords.SelectedIndex >= 0;
			buttonCommonDelete.Enabled = listFaboriteWords.SelectedIndex >= 0;

			bool bOneObject = false;
			foreach (ItiDrawObject obj in ItiApp.MainFrame.View.SelctedObjectAll)
			{
				if (obj is ItiRect)
				{
					bOneObject = true;
					break;
				}
			}

			// Each input button needs both a selection in its list and at least one selected
			// ItiRect; this replaces the value set for buttonCommonInput above.
			buttonHistoryInput.Enabled = listbxStrHistory.SelectedIndex >= 0 & bOneObject;
			buttonCommonInput.Enabled = listFaboriteWords.SelectedIndex >= 0 & bOneObject;
			// Up needs an index above 0 and down needs one below the last item; with 3 items,
			// index 0 enables only down and index 2 only up.
			btn_move_word_up.Enabled = (listFaboriteWords.SelectedIndex > 0 && listFaboriteWords.SelectedIndex < listFaboriteWords.Items.Count);
			btn_move_word_down.Enabled = (listFaboriteWords.SelectedIndex >= 0 && listFaboriteWords.SelectedIndex < listFaboriteWords.Items.Count - 1);
		}
		#endregion







		/// <summary>
		/// Static, so it is shared by every instance; it carries the text from the edit dialog back
		/// to buttonCommonEdit_Click, where a non-empty value is taken as the new word.
		/// </summary>
		internal static string m_strSettleText = "";
	}
}

/*
 * Keeps a set of selected ItiQRCode objects in step with a property panel. UpdateControls reads
 * the selection into the link and rotation controls. The event handlers write each edit back to
 * every selected object, add an undo entry when a stored value really changes, and refresh the
 * main frame. IsLoading is raised while controls are set from code, so that handlers which check
 * it ignore those changes. Typed text is copied to m_curQRCodeText when the box loses focus, and
 * QRCodeTextChanged compares that copy against each object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BelneTo.Extension;
using BelneTo.MainClasses;
using BelneTo.Objects;
using QRCoder;
using FarPoint.Win.Spread;
using Appearance = System.Windows.Forms.Appearance;

namespace BelneTo.PropSheet
{
	public partial class ItiPrpQRCode : Form4Prop, InterfaceObjectProperty
	{


		private IContainer components;
		private CheckBox chk_fix;
		private CheckBox chk_print;
		private Label lblQRCodeText;
		private Label lblEccLevel;
		private TextBox txtQRCodeText;
		private PictureBox picQRCodePreview;
		private ComboBox cmbEccLevel;
		private TabControl tabQRCode;
		private TabPageEx tabPageProperty;
		private ComboBox cmbLinkTable;
		private Label label3;
		private CheckBox chkLinkTable;
		private ToolTipEx toolTip;

		/// <summary>
		/// Combo index of the current error correction level; 1 is "M", which matches
		/// m_curQRCodeEccLevel, and it is the index restored when a new level is rejected.
		/// </summary>
		public int m_curnEccLevel = 1;
		public string m_curQRCodeText = "";
		public string m_curQRCodeEccLevel = "M";

		/// <summary>
		/// Objects being edited; every handler loops over this list, and UpdateControls reads
		/// element 0 as the representative.
		/// </summary>
		private List<ItiQRCode> m_listSelectedQRCode = new List<ItiQRCode>();







		/// <summary>
		/// 共通コントロールの状態を変更する
		/// </summary>
		public void UpdateControls()
		{
			// An empty selection must stop here, because the code below reads
			// m_listSelectedQRCode[0].
			if(m_listSelectedQRCode.Count == 0)
			{
				return;
			}

			// The name box stays locked while ForcedEdit_LabelTable is set; otherwise it is
			// editable only for a single selection.
			if(ItiApp.MainFrame.ForcedEdit_LabelTable != null)
			{
				ItiApp.MainFrame.form_property.txt_name.Enabled = false;
			}
			else
			{
				ItiApp.MainFrame.form_property.txt_name.Enabled = (m_listSelectedQRCode.Count == 1);
			}

			bool bIsChangable = false;
			foreach(ItiQRCode qrcode in m_listSelectedQRCode)
			{
				if(qrcode.IsLink)
				{
					bIsChangable = false;
					break;
				}
			}

			FpSpread spread = ItiApp.MainFrame.GetSpread();

			bool isEqualLink = true;
			bool isEqualColumn = true;
			// Compares neighbouring pairs, so one mixed value clears a flag: IsLink true, true,
			// false gives isEqualLink false. A single selection leaves both flags true.
			for(int i = 1; i < m_listSelectedQRCode.Count; i++)
			{
				isEqualLink = isEqualLink && (m_listSelectedQRCode[i].IsLink == m_listSelectedQRCode[i - 1].IsLink);
				isEqualColumn = isEqualColumn && (m_listSelectedQRCode[i].TableFieldIndex == m_listSelectedQRCode[i - 1].TableFieldIndex);
			}

			// Linking is offered only when the spreadsheet exists and has exactly one sheet.
			if(spread == null || spread.Sheets.Count != 1)
			{
				this.chkLinkTable.Enabled = false;
				this.cmbLinkTable.Enabled = false;
			}
			else
			{
				// Raised so that setting SelectedIndex below makes
				// cmbLinkTable_SelectedIndexChanged return early instead of relinking the objects.
				IsLoading = true;
				if(isEqualLink)
				{
					this.chkLinkTable.Enabled = bIsChangable == true ? false : true;
					this.chkLinkTable.CheckState = (m_listSelectedQRCode[0].IsLink) == true ? CheckState.Checked : CheckState.Unchecked;
					this.cmbLinkTable.Enabled = (m_listSelectedQRCode[0].IsLink) == true ? true : false;
					if(isEqualColumn)
					{
						// TableFieldIndex counts from 1 and the combo from 0, so field 3 selects
						// index 2; a field of 0 or less selects index 0.
						this.cmbLinkTable.SelectedIndex = (m_listSelectedQRCode[0].TableFieldIndex > 0) ? m_listSelectedQRCode[0].TableFieldIndex - 1 : 0;
					}
					else
					{
						this.cmbLinkTable.SelectedIndex = -1;
					}
				}
				else
				{
					// A mixed link state shows as Indeterminate with no column chosen.
					this.chkLinkTable.Enabled = (bIsChangable == true) ? false : true;
					this.cmbLinkTable.Enabled = true;
					this.chkLinkTable.CheckState = CheckState.Indeterminate;
					this.cmbLinkTable.SelectedIndex = -1;
				}
				IsLoading = false;
			}

			IsLoading = true;
			// Rotation is disabled when the fix box is checked or when the first selected object
			// is a group member.
			num_curl.Enabled = btn_rotate_CW.Enabled = btn_rotate_W.Enabled = (
				chk_fix.Checked == true ||
				m_listSelectedQRCode[0].m_bIsGroupMember == true
			) ? false : true;

			IsLoading = false;
		}

		public void VisibleChanged(bool bShow)
		{
		}








		public Type GetOwnerItiDrawObjectType()
		{
			return typeof(ItiQRCode);
		}

		public void num_curl_ValueChanged(object sender, EventArgs e)
		{
			if(IsLoading)
			{
				return;
			}

			// Wraps the angle by one turn: 370 becomes 10 and -30 becomes 330.
			if(num_curl.Value >= 360)
			{
				num_curl.Value = num_curl.Value - 360;
			}

			if(num_curl.Value < 0)
			{
				num_curl.Value = 360 + num_curl.Value;
			}

			// Every selected object gets the same angle.
			ItiQRCode qrcode = null;
			foreach(ItiQRCode obj in m_listSelectedQRCode)
			{
				qrcode = obj;
				qrcode.Curl = Convert.ToSingle(num_curl.Value);
			}

			ItiApp.MainFrame.Workspace.Invalidate();
			ItiApp.MainFrame.RefreshProperty();
			ItiApp.MainFrame.UpdateSaveBtn(true);

			num_curl.Focus();
		}



		private void cmbEccLevel_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(this.cmbEccLevel.SelectedIndex > -1)
			{
				// The level letter is the first character of the item: "Q（高）" gives "Q".
				string strEccLevel = this.cmbEccLevel.SelectedItem.ToString().Substring(0, 1);

				QRCodeGenerator.ECCLevel eccLevel;

				// The capacity check runs only when the level differs from the current one, so
				// re-selecting the current level never triggers it.
				if(this.m_curQRCodeEccLevel.CompareTo(strEccLevel) != 0)
				{
					// Any letter other than L, M or Q maps to H.
					eccLevel
						= (strEccLevel == "L") ? QRCodeGenerator.ECCLevel.L
						  : (strEccLevel == "M") ? QRCodeGenerator.ECCLevel.M
						  : (strEccLevel == "Q") ? QRCodeGenerator.ECCLevel.Q
						  : QRCodeGenerator.ECCLevel.H;
					var qrGenerator = new QRCodeGenerator();

					if(qrGenerator.QRCodeTextCheck(this.m_curQRCodeText, eccLevel, false) == false)
					{
						MessageBox.Show("設定可能な文字数を超えているため、QRコードを作成できません。"
							, Application.ProductName
							, MessageBoxButtons.OK
							, MessageBoxIcon.Information);
						this.cmbEccLevel.Focus();
						// Restoring the old index calls this handler again; that letter equals
						// m_curQRCodeEccLevel, so the check is skipped.
						this.cmbEccLevel.SelectedIndex = m_curnEccLevel;
						return;
					}
				}

				// An undo entry and a reload happen only when some object stores a different
				// level; otherwise the workspace is only repainted.
				bool bIsChanged = false;
				m_curnEccLevel = this.cmbEccLevel.SelectedIndex;
				m_curQRCodeEccLevel = this.cmbEccLevel.SelectedItem.ToString().Substring(0, 1);
				foreach(ItiQRCode obj in m_listSelectedQRCode)
				{
					if(obj.m_QRCodeEccLevel != m_curQRCodeEccLevel) bIsChanged = true;
				}
				if(bIsChanged)
				{
					ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
					this.RefreshPreview();
					ReloadQRCodeObject();
				}
				else
				{
					ItiApp.MainFrame.Workspace.Invalidate();
					ItiApp.MainFrame.RefreshObjects(false);
				}
			}
		}


		private void txtQRCodeText_Leave(object sender, EventArgs e)
		{
			this.m_curQRCodeText = this.txtQRCodeText.Text;
		}


		private void txtQRCodeText_KeyUp(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
				e.Handled = false;
			}
		}

		private void QRCodeTextChanged()
		{
			// Only the first linked object supplies the row and field whose spreadsheet cell
			// receives the new text.
			bool bIsChanged = false;
			bool bIsLinked = false;
			int nLinkField = 0;
			int nLinkRow = 0;
			foreach(ItiQRCode obj in m_listSelectedQRCode)
			{
				if(obj.m_QRCodeText != this.m_curQRCodeText) bIsChanged = true;
				if(obj.IsLink && bIsLinked == false)
				{
					bIsLinked = true;
					nLinkRow = obj.TableRowIndex;
					nLinkField = obj.TableFieldIndex;
				}
			}
			if(bIsChanged)
			{
				ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
				if(bIsLinked)
				{
					FpSpread spread = ItiApp.MainFrame.GetSpread();
					// The cell is written only when that row and field index fall inside the first
					// sheet.
					if(spread.Sheets.Count > 0 && spread.Sheets[0].ColumnCount > nLinkField && spread.Sheets[0].RowCount > nLinkRow)
					{
						spread.Sheets[0].Cells[nLinkRow, nLinkField].Text = this.m_curQRCodeText;
					}
				}
				this.ReloadQRCodeObject();
			}
			else
			{
				ItiApp.MainFrame.Workspace.Invalidate();
			}
		}





		private void cmbLinkTable_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(IsLoading)
			{
				return;
			}

			// Closes an open inline editor before the link target changes.
			if(ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
			{
				ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
			}

			bool bIsChanged = false;
			Region region = new Region();
			foreach(ItiQRCode qrcode in m_listSelectedQRCode)
			{
				// Combo index 0 stands for field 1.
				if(qrcode.TableFieldIndex != cmbLinkTable.SelectedIndex + 1)
				{
					bIsChanged = true;
				}

				// Each object moves to the active row; a negative row becomes 0.
				qrcode.TableRowIndex = ItiApp.MainFrame.nActiveRowIdx;
				if(qrcode.TableRowIndex < 0)
				{
					qrcode.TableRowIndex = 0;
				}

				qrcode.TableFieldIndex = cmbLinkTable.SelectedIndex + 1;

				// The clip regions of all objects are collected so that only those areas are
				// repainted.
				region.Union(qrcode.ClipRegion());
			}

			ItiApp.MainFrame.Workspace.Invalidate(region);
			ItiApp.MainFrame.RefreshObjectRectList();

			// An undo entry is made only when the field changed; a change of row alone adds none.
			if(bIsChanged)
			{
				ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
				RestoreProperties();
				RefreshPreview();
				ItiApp.MainFrame.UpdateToolStrip();
			}
		}


		private void tabQRCode_Leave(object sender, EventArgs e)
		{
			ItiApp.MainFrame.bIsPropertyPanelFocused = false;
			ItiApp.MainFrame.bIsTablePanelFocused = false;
		}

		private void tabPage_Paint(object sender, PaintEventArgs e)
		{
			var path = new GraphicsPath();
			// Fills the tab page with a vertical gradient from white to light gray.
			path.AddRectangle(new Rectangle(0, 0, Width + 15, Height));

			var brush = new LinearGradientBrush(
				new Rectangle(0, 0, Width + 15, Height),
				Color.FromArgb(255, 255, 255),
				Color.FromArgb(230, 230, 230),
				LinearGradientMode.Vertical);
			e.Graphics.FillPath(brush, path);
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the single settings tab. The print and fix buttons are hidden, and the column
		/// combo starts disabled until UpdateControls enables it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.lblQRCodeText = new Label();
			this.lblEccLevel = new Label();
			this.txtQRCodeText = new TextBox();
			this.picQRCodePreview = new PictureBox();
			this.cmbEccLevel = new ComboBox();
			this.tabQRCode = new TabControl();
			this.tabPageProperty = new TabPageEx();
			this.chk_print = new CheckBox();
			this.chk_fix = new CheckBox();
			this.cmbLinkTable = new ComboBox();
			this.label3 = new Label();
			this.chkLinkTable = new CheckBox();
			this.toolTip = new ToolTipEx(this.components);
			((ISupportInitialize)this.picQRCodePreview).BeginInit();
			this.tabQRCode.SuspendLayout();
			this.tabPageProperty.SuspendLayout();
			this.SuspendLayout();

			// lblQRCodeText
			this.lblQRCodeText.AutoSize = true;
			this.lblQRCodeText.BackColor = Color.Transparent;
			this.lblQRCodeText.Location = new Point(6, 3);
			this.lblQRCodeText.Name = "lblQRCodeText";
			this.lblQRCodeText.Size = new Size(132, 13);
			this.lblQRCodeText.TabIndex = 0;
			this.lblQRCodeText.Text = "QRコードにする文字列:";

			// lblEccLevel
			this.lblEccLevel.AutoSize = true;
			this.lblEccLevel.BackColor = Color.Transparent;
			this.lblEccLevel.Location = new Point(9, 100);
			this.lblEccLevel.Name = "lblEccLevel";
			this.lblEccLevel.Size = new Size(94, 13);
			this.lblEccLevel.TabIndex = 0;
			this.lblEccLevel.Text = "誤り訂正レベル:";

			// txtQRCodeText
			this.txtQRCodeText.Location = new Point(12, 19);
			this.txtQRCodeText.Multiline = true;
			this.txtQRCodeText.Name = "txtQRCodeText";
			this.txtQRCodeText.Size = new Size(284, 72);
			this.txtQRCodeText.TabIndex = 1;
			this.txtQRCodeText.TextChanged += new EventHandler(this.txtQRCodeText_TextChanged);
			this.txtQRCodeText.KeyDown += new KeyEventHandler(this.txtQRCodeText_KeyDown);
			this.txtQRCodeText.KeyUp += new KeyEventHandler(this.txtQRCodeText_KeyUp);
			this.txtQRCodeText.Leave += new EventHandler(this.txtQRCodeText_Leave);

			// picQRCodePreview
			this.picQRCodePreview.InitialImage = null;
			this.picQRCodePreview.Location = new Point(99, 182);
			this.picQRCodePreview.Name = "picQRCodePreview";
			this.picQRCodePreview.Size = new Size(120, 120);
			this.picQRCodePreview.SizeMode = PictureBoxSizeMode.StretchImage;
			this.picQRCodePreview.TabIndex = 2;
			this.picQRCodePreview.TabStop = false;

			// cmbEccLevel
			this.cmbEccLevel.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbEccLevel.FormattingEnabled = true;
			this.cmbEccLevel.Items.AddRange(new object[] {
				"L（低）",
				"M（標準）",
				"Q（高）",
				"H（最高）"});
			this.cmbEccLevel.Location = new Point(109, 97);
			this.cmbEccLevel.Name = "cmbEccLevel";
			this.cmbEccLevel.Size = new Size(187, 21);
			this.cmbEccLevel.TabIndex = 3;
			this.cmbEccLevel.SelectedIndexChanged += new EventHandler(this.cmbEccLevel_SelectedIndexChanged);

			// tabQRCode
			this.tabQRCode.Controls.Add(this.tabPageProperty);
			this.tabQRCode.Dock = DockStyle.Fill;
			this.tabQRCode.Location = new Point(0, 0);
			this.tabQRCode.Name = "tabQRCode";
			this.tabQRCode.SelectedIndex = 0;
			this.tabQRCode.Size = new Size(312, 446);
			this.tabQRCode.TabIndex = 4;

			// tabPageProperty
			this.tabPageProperty.BackColor = SystemColors.Control;
			this.tabPageProperty.Controls.Add(this.chk_print);
			this.tabPageProperty.Controls.Add(this.chk_fix);
			this.tabPageProperty.Controls.Add(this.cmbLinkTable);
			this.tabPageProperty.Controls.Add(this.label3);
			this.tabPageProperty.Controls.Add(this.chkLinkTable);
			this.tabPageProperty.Controls.Add(this.cmbEccLevel);
			this.tabPageProperty.Controls.Add(this.lblQRCodeText);
			this.tabPageProperty.Controls.Add(this.picQRCodePreview);
			this.tabPageProperty.Controls.Add(this.lblEccLevel);
			this.tabPageProperty.Controls.Add(this.txtQRCodeText);
			this.tabPageProperty.Location = new Point(4, 22);
			this.tabPageProperty.Name = "tabPageProperty";
			this.tabPageProperty.Padding = new Padding(3);
			this.tabPageProperty.Size = new Size(304, 420);
			this.tabPageProperty.TabIndex = 1;
			this.tabPageProperty.Text = "設定";
			this.tabPageProperty.Paint += new PaintEventHandler(this.tabPage_Paint);
			this.tabPageProperty.Enter += new EventHandler(this.tabQRCode_Enter);
			this.tabPageProperty.Leave += new EventHandler(this.tabQRCode_Leave);

			// chk_print
			this.chk_print.Appearance = Appearance.Button;
			this.chk_print.Location = new Point(216, 365);
			this.chk_print.Name = "chk_print";
			this.chk_print.Size = new Size(24, 24);
			this.chk_print.TabIndex = 1;
			this.toolTip.SetToolTip(this.chk_print, "オブジェクトを印刷対象にします");
			this.toolTip.SetToolTipWhenDisabled(this.chk_print, "オブジェクトを印刷対象にします");
			this.chk_print.UseVisualStyleBackColor = true;
			this.chk_print.Visible = false;
			this.chk_print.CheckedChanged += new EventHandler(this.chk_print_CheckedChanged);

			// chk_fix
			this.chk_fix.Appearance = Appearance.Button;
			this.chk_fix.Location = new Point(241, 365);
			this.chk_fix.Name = "chk_fix";
			this.chk_fix.Size = new Size(24, 24);
			this.chk_fix.TabIndex = 2;
			this.toolTip.SetToolTip(this.chk_fix, "オブジェクトを固定します");
			this.toolTip.SetToolTipWhenDisabled(this.chk_fix, "オブジェクトを固定します");
			this.chk_fix.UseVisualStyleBackColor = true;
			this.chk_fix.Visible = false;
			this.chk_fix.CheckedChanged += new EventHandler(this.chk_fix_CheckedChanged);

			// cmbLinkTable
			this.cmbLinkTable.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbLinkTable.Enabled = false;
			this.cmbLinkTable.FormattingEnabled = true;
			this.cmbLinkTable.Location = new Point(110, 144);
			this.cmbLinkTable.Name = "cmbLinkTable";
			this.cmbLinkTable.Size = new Size(186, 21);
			this.cmbLinkTable.TabIndex = 6;
			this.cmbLinkTable.SelectedIndexChanged += new EventHandler(this.cmbLinkTable_SelectedIndexChanged);

			// label3
			this.label3.AutoSize = true;
			this.label3.BackColor = Color.Transparent;
			this.label3.Location = new Point(33, 147);
			this.label3.Name = "label3";
			this.label3.Size = new Size(55, 13);
			this.label3.TabIndex = 5;
			this.label3.Text = "列の選択";

			// chkLinkTable
			this.chkLinkTable.AutoSize = true;
			this.chkLinkTable.BackColor = Color.Transparent;
			this.chkLinkTable.Location = new Point(12, 121);
			this.chkLinkTable.Name = "chkLinkTable";
			this.chkLinkTable.Size = new Size(144, 17);
			this.chkLinkTable.TabIndex = 4;
			this.chkLinkTable.Text = "表データに関連付ける";
			this.chkLinkTable.UseVisualStyleBackColor = true;
			this.chkLinkTable.CheckedChanged += new EventHandler(this.chkLinkTable_CheckedChanged);

			// ItiPrpQRCode
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(312, 446);
			this.Controls.Add(this.tabQRCode);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ItiPrpQRCode";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "QRコード";
			this.Load += new EventHandler(this.ItiPrpQRCode_Load);
			((ISupportInitialize)this.picQRCodePreview).EndInit();
			this.tabQRCode.ResumeLayout(false);
			this.tabPageProperty.ResumeLayout(false);
			this.tabPageProperty.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}

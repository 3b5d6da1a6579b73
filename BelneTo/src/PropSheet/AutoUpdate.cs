/*
 * Lays out the update notice dialog: a download button, a read-only notes box, a "don't show
 * again" check box and a close button, and wires their click and check handlers plus Load and
 * Shown.
 */
using BelneTo.ItiRegistry;
using BelneTo.Properties;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Security;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;

namespace BelneTo.PropSheet
{
	public partial class AutoUpdate : Form
	{
		private Button btn_download;

		private Label label1;

		private CheckBox chk_notshow;


		private Button btn_close;

		private TextBox txt_comment;

		private Label label2;

		private IContainer components;


		/// <summary>
		/// Accepts a server certificate only when validation reported no SSL policy errors.
		/// </summary>
		private static bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
		{
			return errors == SslPolicyErrors.None;
		}





		private void AutoUpdate_Shown(object sender, EventArgs e)
		{
			// The window becomes topmost only once it has been shown.
			TopMost = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			btn_download = new Button();
			label1 = new Label();
			chk_notshow = new CheckBox();
			btn_close = new Button();
			txt_comment = new TextBox();
			label2 = new Label();
			SuspendLayout();
			btn_download.Location = new Point(105, 76);
			btn_download.Name = "btn_download";
			btn_download.Size = new Size(149, 38);
			btn_download.TabIndex = 0;
			btn_download.Text = "アップデートを実行する";
			btn_download.UseVisualStyleBackColor = true;
			btn_download.Click += btn_download_Click;
			label1.AutoSize = true;
			label1.Location = new Point(20, 22);
			label1.Name = "label1";
			label1.Size = new Size(200, 15);
			label1.TabIndex = 1;
			label1.Text = "製品のアップデーターを公開いたしました。";
			chk_notshow.AutoSize = true;
			chk_notshow.Location = new Point(88, 235);
			chk_notshow.Name = "chk_notshow";
			chk_notshow.Size = new Size(183, 19);
			chk_notshow.TabIndex = 3;
			chk_notshow.Text = "今後、このメッセージを表示しない";
			chk_notshow.UseVisualStyleBackColor = true;
			chk_notshow.CheckedChanged += chk_notshow_CheckedChanged;
			btn_close.Location = new Point(105, 261);
			btn_close.Name = "btn_close";
			btn_close.Size = new Size(149, 38);
			btn_close.TabIndex = 4;
			btn_close.Text = "閉じる";
			btn_close.UseVisualStyleBackColor = true;
			btn_close.Click += btn_close_Click;
			txt_comment.Location = new Point(22, 127);
			txt_comment.Multiline = true;
			txt_comment.Name = "txt_comment";
			txt_comment.ReadOnly = true;
			txt_comment.ScrollBars = ScrollBars.Both;
			txt_comment.Size = new Size(314, 90);
			txt_comment.TabIndex = 5;
			txt_comment.Text = "更新内容:\r\n強制的にアップデートを実行する事は良くありません。\r\nユーザーがアップデーを行うかを選択できるようにしてください。";
			label2.AutoSize = true;
			label2.Location = new Point(20, 46);
			label2.Name = "label2";
			label2.Size = new Size(331, 15);
			label2.TabIndex = 1;
			label2.Text = "以下のボタンをクリックするとソフトウェアが最新の状態に更新されます。";
			AutoScaleMode = AutoScaleMode.None;
			ClientSize = new Size(358, 314);
			Controls.Add(txt_comment);
			Controls.Add(btn_close);
			Controls.Add(chk_notshow);
			Controls.Add(label2);
			Controls.Add(label1);
			Controls.Add(btn_download);
			Font = new Font("Meiryo UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = Resources.BelneTo;
			MaximizeBox = false;
			Name = "AutoUpdate";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "サンプル商事からのお知らせ";
			Load += AutoUpdate_Load;
			Shown += AutoUpdate_Shown;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}

/*
 * Lets the user choose how an image is brought in: from a file, a scanner, a screen capture, or
 * not at all. Each button handler closes the dialog and calls the matching method on the main
 * frame's view, passing the type given to the constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BelneTo;

namespace BelneTo.PropSheet
{
	/// <summary>
	/// 画像取り込み方法決定ダイヤログを制御
	/// </summary>
	public class ItiInputImage : System.Windows.Forms.Form
	{

		/// <summary>
		/// Set once by the constructor and passed unchanged to every view call.
		/// </summary>
		public ItiInputImageType    m_type;

		private System.Windows.Forms.Label    label1;
		private System.Windows.Forms.Button   btnReadFile;
		private System.Windows.Forms.Button   btnReadScanner;
		private System.Windows.Forms.Button  btnScreenCapture;
		private System.Windows.Forms.Button   btnNoRead;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ItiInputImage(ItiInputImageType iType)
		{
			InitializeComponent();
			m_type = iType;
		}

		private void btnReadFile_Click(object sender, System.EventArgs e)
		{
			  // The dialog is hidden and closed before the view starts reading.
			  this.Hide();
			  this.Close();
			  BelneTo.ItiApp.MainFrame.View.ReadImageFile(m_type);       
		}

		private void btnReadScanner_Click(object sender, System.EventArgs e)
		{
			  this.Hide();
			  this.Close();
			  BelneTo.ItiApp.MainFrame.View.ReadScanner(m_type);       
		}

		private void btnScreenCapture_Click(object sender, System.EventArgs e)
		{
			// Minimized as well as hidden, and both happen before the capture call runs.
			this.WindowState = FormWindowState.Minimized;
			this.Hide();
		  this.Close();
		  BelneTo.ItiApp.MainFrame.View.ReadCaptureFile(m_type);       
		}

		private void btnNoRead_Click(object sender, System.EventArgs e)
		{
			// The view is told before closing. Escape runs this handler too, because this button
			// is the CancelButton.
			BelneTo.ItiApp.MainFrame.View.ReadImageCancel(m_type);
			Close();
		}
 
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			label1 = new System.Windows.Forms.Label();
			btnReadFile = new System.Windows.Forms.Button();
			btnReadScanner = new System.Windows.Forms.Button();
			btnScreenCapture = new System.Windows.Forms.Button();
			btnNoRead = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(17, 18);
			label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(274, 17);
			label1.TabIndex = 0;
			label1.Text = "画像の取り込み方法を指定してください。";
			// 
			// btnReadFile
			// 
			btnReadFile.Location = new System.Drawing.Point(63, 71);
			btnReadFile.Margin = new System.Windows.Forms.Padding(4);
			btnReadFile.Name = "btnReadFile";
			btnReadFile.Size = new System.Drawing.Size(361, 28);
			btnReadFile.TabIndex = 1;
			btnReadFile.Text = "画像ファイルを選択して取り込み";
			btnReadFile.UseVisualStyleBackColor = true;
			btnReadFile.Click += new System.EventHandler(this.btnReadFile_Click);
			// 
			// btnReadScanner
			// 
			btnReadScanner.Location = new System.Drawing.Point(63, 118);
			btnReadScanner.Margin = new System.Windows.Forms.Padding(4);
			btnReadScanner.Name = "btnReadScanner";
			btnReadScanner.Size = new System.Drawing.Size(361, 28);
			btnReadScanner.TabIndex = 1;
			btnReadScanner.Text = "スキャナーから取り込み";
			btnReadScanner.UseVisualStyleBackColor = true;
			btnReadScanner.Click += new System.EventHandler(this.btnReadScanner_Click);
			// 
			// btnScreenCapture
			// 
			btnScreenCapture.Location = new System.Drawing.Point(63, 165);
			btnScreenCapture.Margin = new System.Windows.Forms.Padding(4);
			btnScreenCapture.Name = "btnScreenCapture";
			btnScreenCapture.Size = new System.Drawing.Size(361, 28);
			btnScreenCapture.TabIndex = 1;
			btnScreenCapture.Text = "画面から取り込み";
			btnScreenCapture.UseVisualStyleBackColor = true;
			btnScreenCapture.Click += new System.EventHandler(this.btnScreenCapture_Click);
			// 
			// btnNoRead
			// 
			btnNoRead.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			btnNoRead.Location = new System.Drawing.Point(63, 212);
			btnNoRead.Margin = new System.Windows.Forms.Padding(4);
			btnNoRead.Name = "btnNoRead";
			btnNoRead.Size = new System.Drawing.Size(361, 28);
			btnNoRead.TabIndex = 1;
			btnNoRead.Text = "画像の取り込みを行なわない";
			btnNoRead.UseVisualStyleBackColor = true;
			btnNoRead.Click += new System.EventHandler(this.btnNoRead_Click);
			// 
			// ItiInputImage
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = btnNoRead;
			this.ClientSize = new System.Drawing.Size(489, 276);
			this.ControlBox = false;
			this.Controls.Add(btnNoRead);
			this.Controls.Add(btnScreenCapture);
			this.Controls.Add(btnReadScanner);
			this.Controls.Add(btnReadFile);
			this.Controls.Add(label1);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ItiInputImage";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "画像取り込み方法の選択";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}

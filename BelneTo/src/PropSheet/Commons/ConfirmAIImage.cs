/*
 * Shows a caller's bitmap in a zoomed picture box inside a fixed, borderless-control-box dialog,
 * lets the user turn it by quarter turns, then accept or reject it. The constructor stores the
 * bitmap and the Load handler puts it in the picture box. The rotate handlers turn that same
 * object and reassign it, so the caller's bitmap keeps any rotations whichever button closes the
 * dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BelneTo.MainClasses;
using BelneTo.Properties;


namespace BelneTo.PropSheet.Commons
{
	/// <summary>
	/// Always-on-top dialog for confirming a captured bitmap; OK and Cancel only set DialogResult
	/// and close.
	/// </summary>
	internal class ConfirmAIImage : Form
    {
		private System.ComponentModel.IContainer components;
		
        private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		
        private System.Windows.Forms.PictureBox picture;
        private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button rotateLeft;
		private System.Windows.Forms.Button rotateRight;

        //main Image(Bitmap)
        Bitmap m_bmpPrint = null;

        //user ui info
        Cursor m_cursorHandHold = null;
        Cursor m_cursorHandUnhold = null;

        //For 'Hand cursor'
        private Point PtPicLoc = Point.Empty;
        private Point PtLBtn = Point.Empty;

        public ConfirmAIImage(Bitmap org)
        {
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent();
            BelneToLib.ResetControlFont(this);


            // Both cursor files must exist in the Resources folder beside the executable.
            m_cursorHandHold = new Cursor(Application.StartupPath + "\\Resources\\cursor_hand_hold.cur");
            m_cursorHandUnhold = new Cursor(Application.StartupPath + "\\Resources\\cursor_hand_unhold.cur");
            // The open-hand cursor is the one shown over the image from the start.
            picture.Cursor = m_cursorHandUnhold;
            // Zoom fits the whole bitmap inside the box and keeps its aspect ratio, so the image
            // still fits after a rotation swaps its width and height.
            picture.SizeMode = PictureBoxSizeMode.Zoom;

            // The caller's bitmap is kept, not copied, so both rotate buttons change the caller's
            // object.
            m_bmpPrint = org;
		}

		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form 디자이너에서 생성한 코드
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfirmAIImage));
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.picture = new System.Windows.Forms.PictureBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rotateRight = new System.Windows.Forms.Button();
			this.rotateLeft = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.picture)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// picture
			// 
			this.picture.BackColor = System.Drawing.Color.LightGray;
			this.picture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.picture, "picture");
			this.picture.Name = "picture";
			this.picture.TabStop = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rotateRight);
			this.groupBox1.Controls.Add(this.rotateLeft);
			this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// rotateRight
			// 
			resources.ApplyResources(this.rotateRight, "rotateRight");
			this.rotateRight.Name = "rotateRight";
			this.rotateRight.UseVisualStyleBackColor = true;
			this.rotateRight.Click += new System.EventHandler(this.rotateRight_Click);
			// 
			// rotateLeft
			// 
			resources.ApplyResources(this.rotateLeft, "rotateLeft");
			this.rotateLeft.Name = "rotateLeft";
			this.rotateLeft.UseVisualStyleBackColor = true;
			this.rotateLeft.Click += new System.EventHandler(this.rotateLeft_Click);
			// 
			// ConfirmAIImage
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
			this.ControlBox = false;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.picture);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = global::BelneTo.Properties.Resources.BelneTo;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConfirmAIImage";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.TopMost = true;
			this.Load += new System.EventHandler(this.ConfirmPrint_Load);
			this.Shown += new System.EventHandler(this.ConfirmAIImage_Shown);
			((System.ComponentModel.ISupportInitialize)(this.picture)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void ConfirmPrint_Load(object sender, System.EventArgs e)
		{
			// With no bitmap the picture box stays empty.
			if(m_bmpPrint==null)
			{
				return;
			}
			else
			{
                // The box holds the bitmap object itself rather than a copy, so the in-place
                // rotations show once Image is reassigned.
                picture.Image = m_bmpPrint;
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// The button's own DialogResult is also OK, so a modal caller gets OK whether the
			// click handler or the button property ends the dialog.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void rotateLeft_Click(object sender, System.EventArgs e)
		{
			// Rotate270 turns the caller's bitmap a quarter turn counter-clockwise in place;
			// reassigning Image makes the box redraw it with width and height swapped.
			if(m_bmpPrint==null) return;
			m_bmpPrint.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
			picture.Image = m_bmpPrint;
		}

		private void rotateRight_Click(object sender, System.EventArgs e)
		{
			if(m_bmpPrint==null) return;
			// Rotate90 turns the bitmap a quarter turn clockwise in place, so four clicks bring it
			// back to its starting orientation.
			m_bmpPrint.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
			picture.Image = m_bmpPrint;
		}

		private void ConfirmAIImage_Shown(object sender, EventArgs e)
		{
			// Gives the dialog focus once it is first displayed.
			this.Activate();
		}
	}
}

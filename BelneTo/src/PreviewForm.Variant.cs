/*
 * Borderless, topmost popup that shows part of a bitmap file, with everything outside an active
 * rectangle filled grey and a white frame drawn around it. Callers use Init to size the form and
 * set its cursor, Show(x, y, path) to load the bitmap and place the form, then SetActiveArea to
 * set the rectangle and repaint at once. Losing activation disposes the bitmap and hides the form,
 * so each new preview needs Show again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelneTo
{

	public class PreviewForm : Form
	{
		public PreviewForm()
		{
			// Showing and hiding once while minimized creates the window before first use; the
			// state then returns to Normal.
			this.FormBorderStyle = FormBorderStyle.None;
			this.WindowState = FormWindowState.Minimized;
			this.Show();
			this.Hide(); 
			this.WindowState = FormWindowState.Normal;
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ControlBox = false;
		}

		public bool Init(int nWidth, int nHeight, int nBW, int nBH)
		{
			_nBitmapWidth = nBW;
			_nBitmapHeight = nBH;

			this.Width = _nBitmapWidth;
			this.Height = _nBitmapHeight;

			this._Bitmap = null;

			if (_cursor == null)
			{
				// Loaded once from the Resources folder beside the executable and reused by later
				// Init calls.
				_cursor = new Cursor(System.Windows.Forms.Application.StartupPath + @"\Resources\cursor_preview.cur");
			}

			this.Cursor = _cursor;

			return true;
		}

		public void Show(int x, int y, string strBitmap)
		{
			_Bitmap = new Bitmap(strBitmap, true);
			this.Left = x;
			this.Top = y;
			this.Show();
		}

		public void SetActiveArea(int x, int y, int w, int h)
		{
			_rcActiveArea = new Rectangle(x, y, w, h);
			// Paints right away through a Graphics on the window handle rather than waiting for a
			// paint message.
			IntPtr hWnd = this.Handle;
			using (Graphics grfx = Graphics.FromHwnd(hWnd))
			{
				this.RedrawBackground(grfx);
			}
		}

		protected override void OnMouseLeave(EventArgs ea)
		{
			base.OnMouseLeave(ea);
		}

		protected override void OnDeactivate(EventArgs ea)
		{
			if (_Bitmap != null)
			{
				_Bitmap.Dispose();
				_Bitmap = null;
			}
			this.Hide();
		}

		protected override void OnMouseMove(MouseEventArgs mea)
		{
			base.OnMouseMove(mea);
		}

		protected override void OnMouseDown(MouseEventArgs mea)
		{
			base.OnMouseDown(mea);
		}

		protected override void OnMouseUp(MouseEventArgs mea)
		{
			base.OnMouseUp(mea);
		}

		void RedrawBackground(Graphics grfx)
		{
			grfx.PageUnit = GraphicsUnit.Pixel;
			Rectangle rcBitmap = new Rectangle(0, 0, this._nBitmapWidth, this._nBitmapHeight);

			if (_rcActiveArea != null)
			{
				Region clipReg = new Region(_rcActiveArea);
				// The Exclude clip fills grey everywhere except the active area; the Replace clip
				// then limits the bitmap to inside it.
				grfx.SetClip(clipReg, System.Drawing.Drawing2D.CombineMode.Exclude);
				grfx.FillRectangle(new SolidBrush(Color.FromArgb(255, 179, 179, 179)), 0, 0, this.Width, this.Height);
				grfx.SetClip(clipReg, System.Drawing.Drawing2D.CombineMode.Replace);
				// The source starts at half the bitmap size: for a 200×100 bitmap it reads the
				// 200×100 region from (100, 50) into the form's 0,0,200,100.
				grfx.DrawImage(_Bitmap, rcBitmap, this._nBitmapWidth / 2, this._nBitmapHeight / 2, this._nBitmapWidth, this._nBitmapHeight, GraphicsUnit.Pixel);
				grfx.ResetClip();
				Pen pen = new Pen(Color.White, 3.0f);
				grfx.DrawRectangle(pen, _rcActiveArea);
			}
			else
				grfx.DrawImage(_Bitmap, rcBitmap, this._nBitmapWidth / 2, this._nBitmapHeight / 2, this._nBitmapWidth, this._nBitmapHeight, GraphicsUnit.Pixel);
		}

		protected override void OnPaintBackground(PaintEventArgs pea)
		{
			RedrawBackground(pea.Graphics);
		}

		protected Rectangle _rcActiveArea;
		protected Bitmap _Bitmap = null;

		protected int _nBitmapWidth = 0;
		protected int _nBitmapHeight = 0;
		protected System.Windows.Forms.Cursor _cursor = null;
	}
}

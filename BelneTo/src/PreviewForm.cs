/*
 * Shows a borderless, always-on-top window that previews a bitmap file through a highlighted
 * rectangle. The constructor creates the native window hidden, Init sizes the window to the bitmap
 * dimensions and sets its cursor, Show loads the file and places the window, and SetActiveArea
 * sets the rectangle and paints at once. Painting greys the area outside the rectangle, draws the
 * bitmap inside it and outlines it in white. Losing activation releases the bitmap and hides the
 * window, so each preview needs a new Show.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Permissions;
using System.Security;

namespace BelneTo
{
	public class PreviewForm : Form
	{
		/// <summary>
		/// Null until Show loads a file, and null again after deactivation; OnPaintBackground draws
		/// nothing while it is null.
		/// </summary>
		protected Bitmap _Bitmap;

		protected int _nBitmapWidth;
		protected int _nBitmapHeight;

		protected Rectangle _rcActiveArea;

		protected Cursor _cursor;

		public PreviewForm()
		{
			// Showing once while minimized, then hiding, creates the native window without it ever
			// appearing on screen. ShowInTaskbar is set first: changing it on a live window makes a new
			// one, which Mono maps.
			this.FormBorderStyle = FormBorderStyle.None;
			this.ShowInTaskbar = false;
			this.WindowState = FormWindowState.Minimized;
			base.Show();
			this.Hide();
			this.WindowState = FormWindowState.Normal;

			this.TopMost = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ControlBox = false;
		}

		public bool Init(int nWidth, int nHeight, int nBW, int nBH)
		{
			this._nBitmapWidth = nBW;
			this._nBitmapHeight = nBH;
            Width = _nBitmapWidth;
            Height = _nBitmapHeight;
			this._Bitmap = null;
			
			// The cursor file is loaded on the first Init only and reused by later calls.
			if (this._cursor == null) {
				this._cursor = new Cursor(Application.StartupPath + "\\Resources\\cursor_preview.cur");
			}
			this.Cursor = this._cursor;
			return true;
		}
		
		public void Show(int x, int y, String strBitmap)
		{
			this._Bitmap = new Bitmap(strBitmap, true);
            this.Left = x;
            this.Top = y;
            base.Show();
        }
		
		public void SetActiveArea(int x, int y, int w, int h)
		{
			this._rcActiveArea = new Rectangle(x, y, w, h);
			// RedrawBackground draws _Bitmap, so Show must have loaded it before this call;
			// painting goes straight to the window instead of waiting for a paint message.
			IntPtr h2 = Handle;
			using (Graphics grfx = Graphics.FromHwnd(h2)) {
				this.RedrawBackground(grfx);
			}
		}
		
		protected override void OnMouseLeave(EventArgs ea)
		{
			base.OnMouseLeave(ea);
		}
		
		protected override void OnDeactivate(EventArgs ea)
		{
			if (this._Bitmap != null) {
				this._Bitmap.Dispose();
				this._Bitmap = null;
            }
            base.Hide();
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
		
		private void RedrawBackground(Graphics grfx)
		{
			grfx.PageUnit = GraphicsUnit.Pixel;

			Rectangle rcBitmap = new Rectangle(0, 0, this._nBitmapWidth, this._nBitmapHeight);
			Region holeRegion = new Region(this._rcActiveArea);

			grfx.SetClip(holeRegion, CombineMode.Exclude);
			grfx.FillRectangle(
				new SolidBrush(Color.FromArgb(255, 179, 179, 179)), 
				0, 0, this.Width, this.Height
				);

			grfx.SetClip(holeRegion, CombineMode.Replace);
			// The source rectangle starts at half the bitmap size: for a 200 by 100 bitmap, source
			// pixel (100, 50) lands at the window's top-left corner unscaled, and only the part
			// inside the active area shows.
			grfx.DrawImage(this._Bitmap, rcBitmap,
			               this._nBitmapWidth / 2, this._nBitmapHeight / 2,
			               this._nBitmapWidth, this._nBitmapHeight,
			               GraphicsUnit.Pixel
						   );
			grfx.ResetClip();

			Pen pen = new Pen(Color.White, 3.0f);
			grfx.DrawRectangle(pen, this._rcActiveArea);
		}
		
		protected override void OnPaintBackground(PaintEventArgs pea)
		{
			if (this._Bitmap != null) this.RedrawBackground(pea.Graphics);
		}
    }

}

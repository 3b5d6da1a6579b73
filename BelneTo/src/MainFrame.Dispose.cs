/*
 * Starts mouse capture on the preview and updates its active region, and disposal releases the
 * designer components.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using BelneTo.Properties;
using System.Security.Cryptography;
using QRCoder;

using BelneTo.Objects;
namespace BelneTo
{
	internal partial class MainFrame : Form, IMessageFilter
	{







		private void frmPreview_MouseDown(object sender, MouseEventArgs e)
		{
			// Set first so the shared handler already sees the mouse as captured.
			bMouseCaptured = true;
			frmPreviewProcessMouseEvent(sender, e);
			frmPreviewSetActiveRegion();
		}


		protected override void Dispose(bool disposing)
		{
			// Skipped when called from a finalizer.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

	}
}

/*
 * Nested helper types of the main form: a holder for a list of strings, two delegate shapes, and a
 * struct describing a toolbar's position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BelneTo
{
    internal partial class MainFrame : Form, IMessageFilter
    {
		public class OcrModifyData
		{
            public List<string> m_listData;
			public OcrModifyData()
			{
				m_listData = new List<string>();
			}
			/// <summary>
			/// The finalizer clears the list and drops the reference.
			/// </summary>
			~OcrModifyData()
			{
				m_listData.Clear();
				m_listData = null;
			}
		};

        private delegate IntPtr GetThisHandleCallBack();
        private delegate void SetControlTextCallBack(Control ctrl, string text);

        /// <summary>
        /// Holds a toolbar's index, point, separated flag and alignment location.
        /// </summary>
        struct TBarLocation
        {
            public int nIndex;
            public System.Drawing.Point pt;
            public bool bSeperated;
            public ToolStripLocation alignLocation;
        };
    }
}

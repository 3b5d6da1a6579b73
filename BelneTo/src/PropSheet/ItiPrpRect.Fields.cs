/*
 * Holds the instance state of a property form that works on a list of ItiRect objects: load and
 * change flags, a remembered font size and an increment, four numbered pairs of control and label
 * lists, and the form's component container.
 */
using BelneTo.MainClasses;
using BelneTo.Objects;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using System.Windows.Forms;

namespace BelneTo.PropSheet
{
    internal partial class ItiPrpRect : System.Windows.Forms.Form, InterfaceObjectProperty
    {
        private bool m_bLoadedWordList = false;
        private bool bIsChanged = false;
        /// <summary>
        /// Starts as null, so no rectangle list exists until one is assigned.
        /// </summary>
        public List<ItiRect> m_itiListRect = null;
        /// <summary>
        /// Starts at 1.0f, not zero.
        /// </summary>
        private float fPrevFontSize = 1.0f;
        private bool bIsUserMouseClick = false;
        float fIncrement = 0;

        /// <summary>
        /// Each lstControlN pairs by number with lstLabelN; all eight lists start empty rather than
        /// null.
        /// </summary>
        private List<Control> lstControl1 = new List<Control>();
        private List<Itipro.extension.LabelEx> lstLabel1 = new List<Itipro.extension.LabelEx>();
        private List<Control> lstControl2 = new List<Control>();
        private List<Itipro.extension.LabelEx> lstLabel2 = new List<Itipro.extension.LabelEx>();
        private List<Control> lstControl3 = new List<Control>();
        private List<Itipro.extension.LabelEx> lstLabel3 = new List<Itipro.extension.LabelEx>();
        private List<Control> lstControl4 = new List<Control>();
        private List<Itipro.extension.LabelEx> lstLabel4 = new List<Itipro.extension.LabelEx>();

        /// <summary>
        /// The attribute covers only lastNoLink, keeping this one field out of runtime
        /// serialization.
        /// </summary>
        [NonSerialized]
        private bool lastNoLink = false;
        private IContainer components = null;

    }
}

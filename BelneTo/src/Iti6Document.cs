using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace BelneTo
{
    /// <summary>
    /// The whole document: its pages (one ItiDocument per tab), file name, units, grid and the
    /// window layout saved with it. MainFrame saves it with the BinaryFormatter after the file
    /// header (FileSaveHeader); Document reaches the page at CurrentPage through TabDocument.
    /// </summary>
    [Serializable]
    internal class Iti6Document
    {
        List<ItiDocument> m_listDocuments = new List<ItiDocument>();

        public int CurrentPage = 0;
        public string m_strFileName = "無題";
        [NonSerialized]
        public bool IsModified = false;
        public string m_szPassword = "";
        public ItiUnit m_enumUnit = ItiUnit.Milimeter;
        public ItiUnit m_enumPUnit = ItiUnit.Milimeter;
        public ItiUnit m_prevenumUnit = ItiUnit.Milimeter;
        public SizeF m_ptGridSize = new SizeF(10.0f, 10.0f);
        public Color m_colorGrid = Color.LightGray;
        public bool m_bIsGridOnTopOfObject = false;

        public Rectangle VIEWSTATE_MainWindowPosition = Rectangle.Empty;
        public int VIEWSTATE_MainWindowMaximized = 0;
        public int VIEWSTATE_StatusBar = 1;
        public int VIEWSTATE_LeftToolBar = 1;
        public int VIEWSTATE_PropertyExpanded = 0;
        public int VIEWSTATE_PropertyDialogShowed = 0;
        public Rectangle VIEWSTATE_PropertyDialogPosition = Rectangle.Empty;
        public int VIEWSTATE_ObjectListExpanded = 0;
        public int VIEWSTATE_ObjectListDialogShowed = 0;
        public Rectangle VIEWSTATE_ObjectListDialogPosition = Rectangle.Empty;
        public int VIEWSTATE_FixSubExpanded = 0;
        public int VIEWSTATE_FixSubDialogShowed = 0;
        public Rectangle VIEWSTATE_FixSubDialogPosition = Rectangle.Empty;
        public int VIEWSTATE_TableDialogShowed = 0;
        public Rectangle VIEWSTATE_TableDialogPosition = Rectangle.Empty;

        public int DocumentCount
        {
            get { return m_listDocuments.Count; }
        }

        /// <summary>
        /// The page at CurrentPage, or null outside the pages. Setting null removes that page;
        /// setting a page inserts it there, moving the later pages up.
        /// </summary>
        public ItiDocument TabDocument
        {
            get
            {
                if (CurrentPage < 0 || CurrentPage >= m_listDocuments.Count)
                    return null;
                return m_listDocuments[CurrentPage];
            }
            set
            {
                if (value == null)
                {
                    if (CurrentPage >= 0 && CurrentPage < m_listDocuments.Count)
                        m_listDocuments.RemoveAt(CurrentPage);
                }
                else
                    m_listDocuments.Insert(Math.Max(0, Math.Min(CurrentPage, m_listDocuments.Count)), value);
            }
        }

        /// <summary>The page's position, found by its ID, or -1.</summary>
        public int GetIndexOfDocument(ItiDocument doc)
        {
            return m_listDocuments.FindIndex(d => d.ID == doc.ID);
        }

        /// <summary>Tells whether no page (only the current one with bCurrentOnly) has a background image.</summary>
        public bool CheckNoBackground(bool bCurrentOnly)
        {
            if (bCurrentOnly)
                return TabDocument == null || TabDocument.BackgroundImage == null;
            return m_listDocuments.TrueForAll(d => d.BackgroundImage == null);
        }

        /// <summary>Memory (bytes) that the largest background image of the pages takes.</summary>
        public long GetMaximumBackgroundSize()
        {
            long max = 0;
            foreach (ItiDocument doc in m_listDocuments)
                max = Math.Max(max, doc.GetMemoryNeed());
            return max;
        }

        /// <summary>Drops the pages' working copies of their backgrounds, made again from the images when next needed.</summary>
        public void ResetBackground()
        {
            foreach (ItiDocument doc in m_listDocuments)
            {
                if (doc.Background4EdgeDetect != null && doc.Background4EdgeDetect != doc.BackgroundImage)
                    doc.Background4EdgeDetect.Dispose();
                doc.Background4EdgeDetect = null;
            }
        }

        /// <summary>
        /// Puts a copy of the page at nFrom in place of the new page at nTo. A copy is a new page
        /// (new ID); a move keeps the page's ID, so its undo history follows it.
        /// </summary>
        public void CopyTab(int nFrom, int nTo, bool bIsCopy)
        {
            ItiDocument source = m_listDocuments[nFrom];
            ItiDocument copy;
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                lock (ItiApp.IsImageSerialize)
                {
                    bf.Serialize(ms, source);
                }
                ms.Position = 0;
                copy = (ItiDocument)bf.Deserialize(ms);
            }
            if (!bIsCopy)
                copy.ID = source.ID;
            m_listDocuments[nTo] = copy;
            SetPageView(nTo, copy);
        }

        /// <summary>
        /// The view the frame made with the page at nPage draws and edits doc, which has taken
        /// that page's place.
        /// </summary>
        private static void SetPageView(int nPage, ItiDocument doc)
        {
            MainFrame frame = ItiApp.MainFrame;
            int page = frame.CurrentPage;
            frame.CurrentPage = nPage;
            if (frame.View != null)
                frame.View.Document = doc;
            frame.CurrentPage = page;
        }

        /// <summary>
        /// Takes the pages of an opened document (those listed in tab2open, or all) into the pages
        /// from nStart on, which the frame has made for them, with its window layout and (all
        /// pages only) the document's settings.
        /// </summary>
        public void OpenData(Iti6Document source, List<int> tab2open, int nStart, int nVersion = 0)
        {
            int count = tab2open != null ? tab2open.Count : source.DocumentCount;
            for (int i = 0; i < count; i++)
            {
                ItiDocument doc = source.m_listDocuments[tab2open != null ? tab2open[i] : i];
                if (nStart + i < m_listDocuments.Count)
                    m_listDocuments[nStart + i] = doc;
                else
                    m_listDocuments.Add(doc);
                SetPageView(nStart + i, doc);
            }
            // The window layout saved with the file, which the frame applies after opening.
            VIEWSTATE_MainWindowPosition = source.VIEWSTATE_MainWindowPosition;
            VIEWSTATE_MainWindowMaximized = source.VIEWSTATE_MainWindowMaximized;
            VIEWSTATE_StatusBar = source.VIEWSTATE_StatusBar;
            VIEWSTATE_LeftToolBar = source.VIEWSTATE_LeftToolBar;
            VIEWSTATE_PropertyExpanded = source.VIEWSTATE_PropertyExpanded;
            VIEWSTATE_PropertyDialogShowed = source.VIEWSTATE_PropertyDialogShowed;
            VIEWSTATE_PropertyDialogPosition = source.VIEWSTATE_PropertyDialogPosition;
            VIEWSTATE_ObjectListExpanded = source.VIEWSTATE_ObjectListExpanded;
            VIEWSTATE_ObjectListDialogShowed = source.VIEWSTATE_ObjectListDialogShowed;
            VIEWSTATE_ObjectListDialogPosition = source.VIEWSTATE_ObjectListDialogPosition;
            VIEWSTATE_FixSubExpanded = source.VIEWSTATE_FixSubExpanded;
            VIEWSTATE_FixSubDialogShowed = source.VIEWSTATE_FixSubDialogShowed;
            VIEWSTATE_FixSubDialogPosition = source.VIEWSTATE_FixSubDialogPosition;
            VIEWSTATE_TableDialogShowed = source.VIEWSTATE_TableDialogShowed;
            VIEWSTATE_TableDialogPosition = source.VIEWSTATE_TableDialogPosition;
            if (tab2open != null)
                return;
            m_szPassword = source.m_szPassword;
            m_enumUnit = source.m_enumUnit;
            m_enumPUnit = source.m_enumPUnit;
            m_prevenumUnit = source.m_prevenumUnit;
            m_ptGridSize = source.m_ptGridSize;
            m_colorGrid = source.m_colorGrid;
            m_bIsGridOnTopOfObject = source.m_bIsGridOnTopOfObject;
        }

        /// <summary>Records the window layout in the document before it is saved.</summary>
        public void SetEditState(MainFrame frame)
        {
            VIEWSTATE_MainWindowMaximized = frame.WindowState == FormWindowState.Maximized ? 1 : 0;
            if (frame.WindowState == FormWindowState.Normal)
                VIEWSTATE_MainWindowPosition = new Rectangle(frame.Location, frame.Size);
            VIEWSTATE_StatusBar = ItiRegistry.AutoValue.IsStatusBar ? 1 : 0;
            VIEWSTATE_LeftToolBar = frame.splitContainerView.Panel1Collapsed ? 1 : 0;
            // Open panels are kept as 1, as OpenFile reads them back.
            VIEWSTATE_PropertyExpanded = frame.m_prpPanelCollapsePanel.PanelState == Extension.ItiCollapsePanel.PanelState.Open ? 1 : 0;
            VIEWSTATE_ObjectListExpanded = frame.m_prpObjListCollapsePanel.PanelState == Extension.ItiCollapsePanel.PanelState.Open ? 1 : 0;
            VIEWSTATE_FixSubExpanded = frame.m_prpFixSubCollapsePanel.PanelState == Extension.ItiCollapsePanel.PanelState.Open ? 1 : 0;
            VIEWSTATE_PropertyDialogShowed = ItiRegistry.AutoValue.PropertyDialogShowed;
            VIEWSTATE_PropertyDialogPosition = ItiRegistry.AutoValue.PropertyDialogPosition;
            VIEWSTATE_ObjectListDialogShowed = ItiRegistry.AutoValue.ObjectListDialogShowed;
            VIEWSTATE_ObjectListDialogPosition = ItiRegistry.AutoValue.ObjectListDialogPosition;
            VIEWSTATE_FixSubDialogShowed = ItiRegistry.AutoValue.FixSubDialogShowed;
            VIEWSTATE_FixSubDialogPosition = ItiRegistry.AutoValue.FixSubDialogPosition;
            VIEWSTATE_TableDialogShowed = ItiRegistry.AutoValue.TableDialogShowed;
            VIEWSTATE_TableDialogPosition = ItiRegistry.AutoValue.TableDialogPosition;
        }

        /// <summary>
        /// Sets the print document up from the first of the pages to print and gives the first and
        /// last of them (0-based).
        /// </summary>
        public void GetPrintInfo(ref PrintDocument printDocument, ref int nFirstPage, ref int nLastPage, List<int> listPages)
        {
            int w = 0, h = 0;
            m_listDocuments[listPages[0]].GetPrintInfo(ref printDocument, ref w, ref h);
            nFirstPage = listPages[0];
            nLastPage = listPages[listPages.Count - 1];
        }

        /// <summary>
        /// The part of a saved file that the web edition reads. This program writes none (an empty
        /// part); it reads only its own files.
        /// </summary>
        public MemoryStream GetWebBinary()
        {
            return new MemoryStream();
        }

        /// <summary>Reads a document saved after the header of a web-edition file.</summary>
        public static void ParseWebBinary(Stream stream, ref Iti6Document doc)
        {
            doc = (Iti6Document)new BinaryFormatter { Binder = new ItiDocumentBinder() }.Deserialize(stream);
        }
    }
}

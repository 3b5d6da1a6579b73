/*
 * Exposes the main form's per-page controls and objects as single properties that act on the page
 * chosen by CurrentPage. Each page property keeps its own list indexed by page, and a read returns
 * null instead of throwing when that list was never created or CurrentPage lies outside it. A
 * write creates the list on first use, inserts a non-null value at CurrentPage, and removes the
 * entry at CurrentPage when the value is null. Because every list is indexed on its own, one
 * page's controls line up across the lists only while all lists are inserted into and removed from
 * at the same positions, in the same page order. The two zoom button properties and the three
 * workspace values are the exceptions: they keep no per-page state.
 */
using System.Runtime.CompilerServices;
using FarPoint.Excel;
using FarPoint.Win;
using FarPoint.Win.Spread;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.PropSheet;
using BelneTo.Extension;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BelneTo
{
    internal partial class MainFrame : Form, IMessageFilter
    {
        #region Propertiy
        /// <summary>
        /// Returns the zoom-out button held by ToolTableZoomPanel, or null when that panel is not
        /// set, so callers need a null check before they wire events or toggle the button.
        /// </summary>
        public ItiToolStripRibbonButton ToolTableZoomOut
        {
            get
            {
                if (ToolTableZoomPanel != null)
                {
                    return ToolTableZoomPanel.ToolTableZoomOut;
                }
                return null;
            }
        }

        /// <summary>
        /// Works like ToolTableZoomOut, but for the zoom-in button. It reads the panel on each
        /// call, so a replaced panel is picked up with no extra bookkeeping.
        /// </summary>
        public ItiToolStripRibbonButton ToolTableZoomIn
        {
            get
            {
                if (ToolTableZoomPanel != null)
                {
                    return ToolTableZoomPanel.ToolTableZoomIn;
                }
                return null;
            }
        }
        #endregion

        #region ToolStripRibbonButton
        /// <summary>
        /// Per-page list behind ToolTableDock, where index N holds the dock button of page N. It
        /// stays null until the first set, and the getter treats that the same as having no entry.
        /// </summary>
        private List<ItiToolStripRibbonButton> lsttoolStripTableDock;
        /// <summary>
        /// 表格布局按钮
        /// </summary>
        public ItiToolStripRibbonButton ToolTableDock
        {
            get
            {
                if (lsttoolStripTableDock == null)
                {
                    return null;
                }
                // Guards both ends of the index: with 3 buttons stored, CurrentPage 3 or -1
                // returns null rather than throwing from the list indexer.
                if (CurrentPage > (lsttoolStripTableDock.Count - 1) || CurrentPage < 0)
                {
                    return null;
                }

                return this.lsttoolStripTableDock[CurrentPage];
            }
            set
            {
                if (lsttoolStripTableDock == null)
                {
                    lsttoolStripTableDock = new List<ItiToolStripRibbonButton>();
                }

                // Drops a set for any page more than one past the end, with no change and no
                // error: with 2 entries, CurrentPage 3 returns here, while CurrentPage 2 may
                // append. Page 0 always passes, since Count is never negative. Negative pages are
                // not caught and reach Insert or RemoveAt, which throw
                // ArgumentOutOfRangeException.
                if (CurrentPage != 0 && CurrentPage > lsttoolStripTableDock.Count)
                {
                    return;
                }

                // A null value removes this page's button and shifts each later page's entry down
                // by one. On an empty list, or when CurrentPage equals Count, RemoveAt throws
                // ArgumentOutOfRangeException.
                if (value == null)
                {
                    lsttoolStripTableDock.RemoveAt(CurrentPage);
                    return;
                }
                else
                {
                    // Either branch inserts rather than overwrites. With [A, B] and CurrentPage 1,
                    // setting C gives [A, C, B], so page 2 now reads B. Replacing a page's entry
                    // therefore takes a null set first, then the new value.
                    if (CurrentPage == lsttoolStripTableDock.Count)
                    {
                        lsttoolStripTableDock.Insert(CurrentPage, value);
                    }
                    else
                    {
                        lsttoolStripTableDock.Insert(CurrentPage, value);
                    }
                }
            }
        }
        #endregion

        #region ToolEditBox

        private List<ItiEditBox> lstm_itiInBox;
        #endregion

        #region Bitmap Background
        private IntPtr compatibleDC;

        private IntPtr compatibleBmp;





        /// <summary>
        /// Plain wrapper over nRefreshDrawCount with no range check. Any value passes straight
        /// through, and the setter only stores it.
        /// </summary>
        public int RefreshDrawCount
        {
            get
            {
                return this.nRefreshDrawCount;
            }
            set
            {
                this.nRefreshDrawCount = value;
            }
        }
        /// <summary>
        /// Exposes bRefreshWorkspace unchanged. Unlike the page properties, it holds one value for
        /// the whole form rather than one per CurrentPage.
        /// </summary>
        public bool IsRefreshWorkspaceBack
        {
            get
            {
                return this.bRefreshWorkspace;
            }
            set
            {
                this.bRefreshWorkspace = value;
            }
        }
        /// <summary>
        /// Stores ptWorkspaceLocation as given. Point is a value type, so a read hands back a copy,
        /// and changing X or Y means assigning a whole Point back.
        /// </summary>
        public Point WorkspaceLocation
        {
            get
            {
                return this.ptWorkspaceLocation;
            }
            set
            {
                this.ptWorkspaceLocation = value;
            }
        }
        #endregion

        #region SheetForFormula
        /// <summary>
        /// Per-page SheetView list used for formulas. It is kept apart from the spread lists, so a
        /// page's formula sheet and its spreads are tied together only by their index.
        /// </summary>
        private List<FarPoint.Win.Spread.SheetView> lstfpSheetForFormula;
        /// <summary>
        /// 公式用的Sheet
        /// </summary>
        public FarPoint.Win.Spread.SheetView SheetForFormula
        {
            get
            {
                if(lstfpSheetForFormula == null)
                {
                    return null;
                }
                // Uses Count - 1 as the last valid page. With 0 sheets this is -1, so every page,
                // including page 0, returns null.
                if (CurrentPage > (lstfpSheetForFormula.Count - 1) || CurrentPage < 0)
                {
                    return null;
                }

                return this.lstfpSheetForFormula[CurrentPage];
            }
            set
            {
                if (lstfpSheetForFormula == null)
                {
                    lstfpSheetForFormula = new List<FarPoint.Win.Spread.SheetView>();
                }

                // With 1 sheet stored and CurrentPage 1, the check passes because 1 is not greater
                // than 1, and the value is appended. With CurrentPage 2 the set is silently
                // dropped, and the getter keeps returning null for page 2.
                if (CurrentPage != 0 && CurrentPage > lstfpSheetForFormula.Count)
                {
                    return;
                }

                // A null set at page 0 of a one-sheet list leaves the list empty but keeps the
                // list object. Later reads then return null through the range check rather than
                // the null-list check.
                if (value == null)
                {
                    lstfpSheetForFormula.RemoveAt(CurrentPage);
                    return;
                }
                else
                {
                    if (CurrentPage == lstfpSheetForFormula.Count)
                    {
                        lstfpSheetForFormula.Insert(CurrentPage, value);
                    }
                    else
                    {
                        lstfpSheetForFormula.Insert(CurrentPage, value);
                    }
                }
            }
        }
        #endregion SheetForFormula

        #region SpreadForPrint
        /// <summary>
        /// Per-page print spread read from lstfpSpreadForPrint. It has the same type as SpreadMain,
        /// SpreadTemp and SpreadFormula, but each of them has its own list, so setting one never
        /// changes what the others return.
        /// </summary>
        public ItiFpSpread SpreadForPrint
        {
            get
            {
                if (lstfpSpreadForPrint == null)
                {
                    return null;
                }
                if (CurrentPage > (lstfpSpreadForPrint.Count - 1) || CurrentPage < 0)
                {
                    return null;
                }

                return this.lstfpSpreadForPrint[CurrentPage];
            }
            set
            {
                if (lstfpSpreadForPrint == null)
                {
                    lstfpSpreadForPrint = new List<ItiFpSpread>();
                }

                if (CurrentPage != 0 && CurrentPage > lstfpSpreadForPrint.Count)
                {
                    return;
                }

                if (value == null)
                {
                    // Removing here shifts every later page's print spread down by one. If the
                    // other per-page lists are not changed the same way, page N+1's print spread
                    // then sits at index N, beside page N's other controls.
                    lstfpSpreadForPrint.RemoveAt(CurrentPage);
                    return;
                }
                else
                {
                    if (CurrentPage == lstfpSpreadForPrint.Count)
                    {
                        lstfpSpreadForPrint.Insert(CurrentPage, value);
                    }
                    else
                    {
                        lstfpSpreadForPrint.Insert(CurrentPage, value);
                    }
                }
            }
        }
        #endregion SpreadForPrint

        #region OriginRuler
        /// <summary>
        /// Origin ruler picture box for the current page. HorizontalRuler and VerticalRuler keep
        /// separate lists, so all three must be set while CurrentPage holds the same value for them
        /// to belong to one page.
        /// </summary>
        public ItiPictureBox OriginRuler
        {
            get
            {
                if(lstpanelOriginRuler == null)
                {
                    return null;
                }
                if (CurrentPage > (lstpanelOriginRuler.Count - 1) || CurrentPage < 0)
                {
                    return null;
                }

                return this.lstpanelOriginRuler[CurrentPage];
            }
            set
            {
                if (lstpanelOriginRuler == null)
                {
                    lstpanelOriginRuler = new List<ItiPictureBox>();
                }

                if (CurrentPage != 0 && CurrentPage > lstpanelOriginRuler.Count)
                {
                    return;
                }

                if (value == null)
                {
                    lstpanelOriginRuler.RemoveAt(CurrentPage);
                    return;
                }
                else
                {
                    if (CurrentPage == lstpanelOriginRuler.Count)
                    {
                        // Setting a ruler for a new page appends only when CurrentPage equals
                        // Count: with 4 rulers stored and CurrentPage 4, the new one lands at
                        // index 4.
                        lstpanelOriginRuler.Insert(CurrentPage, value);
                    }
                    else
                    {
                        lstpanelOriginRuler.Insert(CurrentPage, value);
                    }
                }
            }
        }


        #endregion OriginRuler

        #region HorizontalRuler
        /// <summary>
        /// A read returns null for any page that has no entry yet. Code that reads it while a page
        /// is being built, before the set, gets null rather than another page's ruler.
        /// </summary>
        public ItiPictureBox HorizontalRuler
        {
            get
            {
                if (lstpanelHRuler == null)
                {
                    return null;
                }
                if (CurrentPage > (lstpanelHRuler.Count - 1) || CurrentPage < 0)
                {
                    return null;
                }

                return this.lstpanelHRuler[CurrentPage];
            }
            set
            {
                if (lstpanelHRuler == null)
                {
                    lstpanelHRuler = new List<ItiPictureBox>();
                }

                if (CurrentPage != 0 && CurrentPage > lstpanelHRuler.Count)
                {
                    return;
                }

                if (value == null)
                {
                    lstpanelHRuler.RemoveAt(CurrentPage);
                    return;
                }
                else
                {
                    if (CurrentPage == lstpanelHRuler.Count)
                    {
                        lstpanelHRuler.Insert(CurrentPage, value);
                    }
                    else
                    {
                        lstpanelHRuler.Insert(CurrentPage, value);
                    }
                }
            }
        }
        #endregion HorizontalRuler

        #region VerticalRuler
        /// <summary>
        /// A set for page 0 on an empty or missing list creates the list and inserts at index 0. A
        /// null set in that state throws from RemoveAt instead, because index 0 does not exist.
        /// </summary>
        public ItiPictureBox VerticalRuler
        {
            get
            {
                if (lstpanelVRuler == null)
                {
                    return null;
                }
                if (CurrentPage > (lstpanelVRuler.Count - 1) || CurrentPage < 0)
                {
                    return null;
                }

                return this.lstpanelVRuler[CurrentPage];
            }
            set
            {
                if (lstpanelVRuler == null)
                {
                    lstpanelVRuler = new List<ItiPictureBox>();
                }

                if (CurrentPage != 0 && CurrentPage > lstpanelVRuler.Count)
                {
                    return;
                }

                if (value == null)
                {
                    lstpanelVRuler.RemoveAt(CurrentPage);
                    return;
                }
                else
                {
                    if (CurrentPage == lstpanelVRuler.Count)
                    {
                        lstpanelVRuler.Insert(CurrentPage, value);
                    }
                    else
                    {
                        lstpanelVRuler.Insert(CurrentPage, value);
                    }
                }
            }
        }
        #endregion VerticalRuler

        #region VScrollObject
        #endregion VScrollObject

        #region PreviewPanelObject
        /// <summary>
        /// Per-page preview Panel. The setter only changes the list, so adding the control to a
        /// form's Controls collection, or taking it out, is left to the caller.
        /// </summary>
        public Panel PreviewPanelObject
        {
            get
            {
                if (lstpreviewPanel == null)
                {
                    return null;
                }
                if (CurrentPage > (lstpreviewPanel.Count - 1) || CurrentPage < 0)
                {
                    return null;
                }

                return this.lstpreviewPanel[CurrentPage];
            }
            set
            {
                if (lstpreviewPanel == null)
                {
                    lstpreviewPanel = new List<Panel>();
                }

                if (CurrentPage != 0 && CurrentPage > lstpreviewPanel.Count)
                {
                    return;
                }

                if (value == null)
                {
                    lstpreviewPanel.RemoveAt(CurrentPage);
                    return;
                }
                else
                {
                    if (CurrentPage == lstpreviewPanel.Count)
                    {
                        lstpreviewPanel.Insert(CurrentPage, value);
                    }
                    else
                    {
                        lstpreviewPanel.Insert(CurrentPage, value);
                    }
                }
            }
        }
        #endregion PreviewPanelObject

        #region WorkspacePanelObject
        /// <summary>
        /// Workspace ParentPanel for CurrentPage. Reads and writes both follow CurrentPage, so
        /// changing it between a get and a later set makes the two calls act on different pages.
        /// </summary>
        public ParentPanel WorkspacePanelObject
        {
            get
            {
                if (lstworkspacePanel == null)
                {
                    return null;
                }
                if (CurrentPage > (lstworkspacePanel.Count - 1) || CurrentPage < 0)
                {
                    return null;
                }

                return this.lstworkspacePanel[CurrentPage];
            }
            set
            {
                if (lstworkspacePanel == null)
                {
                    lstworkspacePanel = new List<ParentPanel>();
                }

                if (CurrentPage != 0 && CurrentPage > lstworkspacePanel.Count)
                {
                    return;
                }

                if (value == null)
                {
                    lstworkspacePanel.RemoveAt(CurrentPage);
                    return;
                }
                else
                {
                    if (CurrentPage == lstworkspacePanel.Count)
                    {
                        lstworkspacePanel.Insert(CurrentPage, value);
                    }
                    else
                    {
                        lstworkspacePanel.Insert(CurrentPage, value);
                    }
                }
            }
        }
        #endregion WorkspacePanelObject

        #region HScrollObject
        /// <summary>
        /// Per-page horizontal scroll bar. A set at CurrentPage 1 with [S0, S1, S2] stored gives
        /// [S0, X, S1, S2], so the old page-1 bar moves to page 2.
        /// </summary>
        public ItiHScrollBar HScrollObject
        {
            get
            {
                if (lsthscrollObjectView == null)
                {
                    return null;
                }
                if (CurrentPage > (lsthscrollObjectView.Count - 1) || CurrentPage < 0)
                {
                    return null;
                }

                return this.lsthscrollObjectView[CurrentPage];
            }
            set
            {
                if (lsthscrollObjectView == null)
                {
                    lsthscrollObjectView = new List<ItiHScrollBar>();
                }

                if (CurrentPage != 0 && CurrentPage > lsthscrollObjectView.Count)
                {
                    return;
                }

                if (value == null)
                {
                    lsthscrollObjectView.RemoveAt(CurrentPage);
                    return;
                }
                else
                {
                    if (CurrentPage == lsthscrollObjectView.Count)
                    {
                        lsthscrollObjectView.Insert(CurrentPage, value);
                    }
                    else
                    {
                        lsthscrollObjectView.Insert(CurrentPage, value);
                    }
                }
            }
        }
        #endregion HScrollObject

        #region ContainerAll
        /// <summary>
        /// Public, unlike the other backing lists here, so outside code can add or remove entries
        /// directly and bypass the setter's range check and lazy creation.
        /// </summary>
        public List<CustomSplitConatiner> lstsplitContainerAll;
        /// <summary>
        /// 整体分割窗口
        /// </summary>
        public CustomSplitConatiner ContainerAll
        {
            get
            {
                if (lstsplitContainerAll == null)
                {
                    return null;
                }
                if (CurrentPage > (lstsplitContainerAll.Count - 1) || CurrentPage < 0)
                {
                    return null;
                }

                return this.lstsplitContainerAll[CurrentPage];
            }
            set
            {
                if (lstsplitContainerAll == null)
                {
                    lstsplitContainerAll = new List<CustomSplitConatiner>();
                }

                if (CurrentPage != 0 && CurrentPage > lstsplitContainerAll.Count)
                {
                    return;
                }

                // A null set removes only the list entry; this setter does not dispose the removed
                // container or detach it from its parent.
                if (value == null)
                {
                    lstsplitContainerAll.RemoveAt(CurrentPage);
                    return;
                }
                else
                {
                    if (CurrentPage == lstsplitContainerAll.Count)
                    {
                        lstsplitContainerAll.Insert(CurrentPage, value);
                    }
                    else
                    {
                        lstsplitContainerAll.Insert(CurrentPage, value);
                    }
                }
            }
        }
        #endregion ContainerAll

        #region Splitter
        /// <summary>
        /// Per-page CollapsibleSplitter from lsthorzSpliter. A read returns null for a missing
        /// list, a negative page, or a page at or past Count.
        /// </summary>
        public CollapsibleSplitter Splitter
        {
            get
            {
                if (lsthorzSpliter == null)
                {
                    return null;
                }
                if (CurrentPage > (lsthorzSpliter.Count - 1) || CurrentPage < 0)
                {
                    return null;
                }

                return this.lsthorzSpliter[CurrentPage];
            }
            set
            {
                if (lsthorzSpliter == null)
                {
                    lsthorzSpliter = new List<CollapsibleSplitter>();
                }

                // With 0 splitters and CurrentPage 5, the check returns before anything is stored,
                // but the list has already been created empty just above it.
                if (CurrentPage != 0 && CurrentPage > lsthorzSpliter.Count)
                {
                    return;
                }

                if (value == null)
                {
                    lsthorzSpliter.RemoveAt(CurrentPage);
                    return;
                }
                else
                {
                    if (CurrentPage == lsthorzSpliter.Count)
                    {
                        lsthorzSpliter.Insert(CurrentPage, value);
                    }
                    else
                    {
                        lsthorzSpliter.Insert(CurrentPage, value);
                    }
                }
            }
        }
        #endregion Splitter

        #region LayoutPane
        /// <summary>
        /// Table layout panel for CurrentPage. With Count 2, pages 0 and 1 read their entries, and
        /// page 2 reads null until a set at page 2 appends one.
        /// </summary>
        public ItiTableLayoutPanel LayoutPane
        {
            get
            {
                if (lsttableLayoutPane == null)
                {
                    return null;
                }
                if (CurrentPage > (lsttableLayoutPane.Count - 1) || CurrentPage < 0)
                {
                    return null;
                }

                return this.lsttableLayoutPane[CurrentPage];
            }
            set
            {
                if (lsttableLayoutPane == null)
                {
                    lsttableLayoutPane = new List<ItiTableLayoutPanel>();
                }

                if (CurrentPage != 0 && CurrentPage > lsttableLayoutPane.Count)
                {
                    return;
                }

                if (value == null)
                {
                    lsttableLayoutPane.RemoveAt(CurrentPage);
                    return;
                }
                else
                {
                    if (CurrentPage == lsttableLayoutPane.Count)
                    {
                        lsttableLayoutPane.Insert(CurrentPage, value);
                    }
                    else
                    {
                        lsttableLayoutPane.Insert(CurrentPage, value);
                    }
                }
            }
        }
        #endregion LayoutPane

        #region ToolBackground
        /// <summary>
        /// Background tool strip for each page. ToolTable has the same type but its own list, so
        /// entries set through one never appear in the other.
        /// </summary>
        public CustomToolStrip ToolBackground
        {
            get
            {
                if (lsttoolStripBackground == null)
                {
                    return null;
                }
                if (CurrentPage > (lsttoolStripBackground.Count - 1) || CurrentPage < 0)
                {
                    return null;
                }

                return lsttoolStripBackground[CurrentPage];
            }
            set
            {
                if (lsttoolStripBackground == null)
                {
                    lsttoolStripBackground = new List<CustomToolStrip>();
                }

                if (CurrentPage != 0 && CurrentPage > lsttoolStripBackground.Count)
                {
                    return;
                }

                if (value == null)
                {
                    lsttoolStripBackground.RemoveAt(CurrentPage);
                    return;
                }
                else
                {
                    if (CurrentPage == lsttoolStripBackground.Count)
                    {
                        lsttoolStripBackground.Insert(CurrentPage, value);
                    }
                    else
                    {
                        lsttoolStripBackground.Insert(CurrentPage, value);
                    }
                }
            }
        }
        #endregion ToolBackground

        #region SpreadMain
        /// <summary>
        /// Main spread for CurrentPage. A read while CurrentPage is out of range returns null, so
        /// code that touches cells through it needs a null check.
        /// </summary>
        public ItiFpSpread SpreadMain
        {
            get
            {
                if (lstfpSpread == null)
                {
                    return null;
                }
                if (CurrentPage > (lstfpSpread.Count - 1) || CurrentPage < 0)
                {
                    return null;
                }

                return lstfpSpread[CurrentPage];
            }
            set
            {
                if (lstfpSpread == null)
                {
                    lstfpSpread = new List<ItiFpSpread>();
                }

                // CurrentPage equal to Count passes and appends, while one more than that is
                // dropped. Pages therefore have to be filled in ascending order from 0, without
                // gaps.
                if (CurrentPage != 0 && CurrentPage > lstfpSpread.Count)
                {
                    return;
                }

                if (value == null)
                {
                    lstfpSpread.RemoveAt(CurrentPage);
                    return;
                }
                else
                {
                    if (CurrentPage == lstfpSpread.Count)
                    {
                        lstfpSpread.Insert(CurrentPage, value);
                    }
                    else
                    {
                        lstfpSpread.Insert(CurrentPage, value);
                    }
                }
            }
        }
        #endregion SpreadMain

        #region ToolTable
        /// <summary>
        /// Table tool strip for each page. A null set removes the entry and renumbers later pages,
        /// which changes what ToolTable returns for each of them.
        /// </summary>
        public CustomToolStrip ToolTable
        {
            get
            {
                if (lsttoolStripTable == null)
                {
                    return null;
                }
                if (CurrentPage > (lsttoolStripTable.Count - 1) || CurrentPage < 0)
                {
                    return null;
                }

                return lsttoolStripTable[CurrentPage];
            }
            set
            {
                if (lsttoolStripTable == null)
                {
                    lsttoolStripTable = new List<CustomToolStrip>();
                }

                if (CurrentPage != 0 && CurrentPage > lsttoolStripTable.Count)
                {
                    return;
                }

                if (value == null)
                {
                    lsttoolStripTable.RemoveAt(CurrentPage);
                    return;
                }
                else
                {
                    if (CurrentPage == lsttoolStripTable.Count)
                    {
                        lsttoolStripTable.Insert(CurrentPage, value);
                    }
                    else
                    {
                        lsttoolStripTable.Insert(CurrentPage, value);
                    }
                }
            }
        }
        #endregion ToolTable

        #region SpreadTemp
        /// <summary>
        /// Temporary spread for each page, with the same read and write rules. A write while
        /// CurrentPage is more than one past Count is dropped with no error, so a missed earlier
        /// set shows up later as null reads.
        /// </summary>
        public ItiFpSpread SpreadTemp
        {
            get
            {
                if (lstfpTempSpread == null)
                {
                    return null;
                }
                if (CurrentPage > (lstfpTempSpread.Count - 1) || CurrentPage < 0)
                {
                    return null;
                }

                return this.lstfpTempSpread[CurrentPage];
            }
            set
            {
                if (lstfpTempSpread == null)
                {
                    lstfpTempSpread = new List<ItiFpSpread>();
                }

                if (CurrentPage != 0 && CurrentPage > lstfpTempSpread.Count)
                {
                    return;
                }

                if (value == null)
                {
                    lstfpTempSpread.RemoveAt(CurrentPage);
                    return;
                }
                else
                {
                    if (CurrentPage == lstfpTempSpread.Count)
                    {
                        lstfpTempSpread.Insert(CurrentPage, value);
                    }
                    else
                    {
                        lstfpTempSpread.Insert(CurrentPage, value);
                    }
                }
            }
        }
        #endregion SpreadTemp

        #region SpreadFormula
        /// <summary>
        /// Formula spread for each page, kept in a list separate from SheetForFormula's sheets. The
        /// two are tied to a page only through CurrentPage, not through any link between the
        /// objects.
        /// </summary>
        public ItiFpSpread SpreadFormula
        {
            get
            {
                if (lstfpSpreadForFormula == null)
                {
                    return null;
                }
                if (CurrentPage > (lstfpSpreadForFormula.Count - 1) || CurrentPage < 0)
                {
                    return null;
                }

                return this.lstfpSpreadForFormula[CurrentPage];
            }
            set
            {
                if (lstfpSpreadForFormula == null)
                {
                    lstfpSpreadForFormula = new List<ItiFpSpread>();
                }

                if (CurrentPage != 0 && CurrentPage > lstfpSpreadForFormula.Count)
                {
                    return;
                }

                if (value == null)
                {
                    // With three spreads stored, removing at page 0 moves the entries for pages 1
                    // and 2 to pages 0 and 1.
                    lstfpSpreadForFormula.RemoveAt(CurrentPage);
                    return;
                }
                else
                {
                    if (CurrentPage == lstfpSpreadForFormula.Count)
                    {
                        lstfpSpreadForFormula.Insert(CurrentPage, value);
                    }
                    else
                    {
                        lstfpSpreadForFormula.Insert(CurrentPage, value);
                    }
                }
            }
        }
        #endregion SpreadFormula
    }
}

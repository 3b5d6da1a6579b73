/*
 * Exposes the main form's toolbar controls as per-page properties. Each property keeps its own
 * list indexed by CurrentPage, so the same property name gives a different control for whichever
 * page is current. Getters check CurrentPage against the list and return null instead of throwing.
 * Setters create the list on first use, insert the given control at CurrentPage, or remove the
 * entry there when given null. Because every access reads CurrentPage at call time, callers must
 * set CurrentPage first and register pages in ascending order, since a setter ignores an index
 * beyond the list's end; the tracker bar and zoom in/out properties own no list and read through
 * the current page's zoom panel.
 */
using System;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Jalrelin.resources;
using BelneTo;
using BelneTo.PropSheet;

namespace BelneTo
{
    partial class MainFrame : Form, IMessageFilter
    {
        #region Bar背景zoom

        /// <summary>
        /// Per-page accessor for lsttoolStripBackgroundObjFieldInfo. Every list-backed property in
        /// this file repeats the same get and set logic, so the notes inside this property apply to
        /// each of them.
        /// </summary>
        public BelneTo.PropSheet.ItiToolStripRibbonButton toolStripObjectFieldInfo
        {
            // Returns the entry whose list index equals CurrentPage, or null when no entry exists
            // for that page.
            get
            {
                // The list is created lazily by the setter, so before the first assignment it is
                // still null and the getter reports no control.
                if (lsttoolStripBackgroundObjFieldInfo == null)
                {
                    return null;
                }
                // Rejects indexes outside 0..Count-1 so that List indexing never throws. With
                // Count 3 and CurrentPage 3, the test 3 > 2 holds and null is returned;
                // CurrentPage -1 is caught by the second test.
                if (CurrentPage > lsttoolStripBackgroundObjFieldInfo.Count - 1 || CurrentPage < 0)
                {
                    return null;
                }
                // Indexing is safe here because both bounds were checked just above.
                return lsttoolStripBackgroundObjFieldInfo[CurrentPage];
            }
            // Assigning a control registers it for the current page; assigning null unregisters
            // the current page's control.
            set
            {
                // The first assignment creates the empty backing list before any index checks run.
                if (this.lsttoolStripBackgroundObjFieldInfo == null)
                {
                    this.lsttoolStripBackgroundObjFieldInfo = new List<ItiToolStripRibbonButton>();
                }
                // Drops the assignment without error when CurrentPage is more than one past the
                // end, because Insert accepts indexes only up to Count. With Count 2, page 2 is
                // accepted and appended, while page 3 returns without storing anything, so a later
                // get for page 3 still yields null.
                if (CurrentPage != 0 && CurrentPage > lsttoolStripBackgroundObjFieldInfo.Count)
                {
                    return;
                }
                // A null value means removal; a null entry is never stored.
                if (value == null)
                {
                    // RemoveAt needs CurrentPage in 0..Count-1. The guard above lets CurrentPage
                    // equal to Count through, and List then throws ArgumentOutOfRangeException;
                    // this also happens for page 0 on a still-empty list. After removal every
                    // later page's entry moves down one index: with [A,B,C] and page 1, C becomes
                    // the entry for page 1.
                    lsttoolStripBackgroundObjFieldInfo.RemoveAt(CurrentPage);
                }
                else
                {
                    // Both branches call Insert at CurrentPage. When CurrentPage equals Count this
                    // appends; otherwise the item goes before the existing one and every later
                    // entry shifts up one index.
                    if (CurrentPage == lsttoolStripBackgroundObjFieldInfo.Count)
                    {
                        lsttoolStripBackgroundObjFieldInfo.Insert(CurrentPage, value);

                    }
                    else
                    {
                        // Insert does not replace anything. With [A,B] and page 0, assigning X
                        // gives [X,A,B], so the getter now returns X for page 0 and A has moved to
                        // page 1. Assigning the same page twice leaves both items in the list.
                        lsttoolStripBackgroundObjFieldInfo.Insert(CurrentPage, value);
                    }
                }
            }
        }
        /// <summary>
        /// Same per-page list pattern over lsttoolStripBackgroundSelectObj: null until the first
        /// assignment, null for out-of-range pages, Insert on assign and RemoveAt on null.
        /// </summary>
        public BelneTo.PropSheet.ItiToolStripRibbonButton toolStripObjectSelectObject
        {
            get
            {
                if (lsttoolStripBackgroundSelectObj == null)
                {
                    return null;
                }
                if (CurrentPage > lsttoolStripBackgroundSelectObj.Count - 1 || CurrentPage < 0)
                {
                    return null;
                }
                return lsttoolStripBackgroundSelectObj[CurrentPage];
            }
            set
            {
                if (this.lsttoolStripBackgroundSelectObj == null)
                {
                    this.lsttoolStripBackgroundSelectObj = new List<ItiToolStripRibbonButton>();
                }
                if (CurrentPage != 0 && CurrentPage > lsttoolStripBackgroundSelectObj.Count)
                {
                    return;
                }
                if (value == null)
                {
                    lsttoolStripBackgroundSelectObj.RemoveAt(CurrentPage);
                }
                else
                {
                    if (CurrentPage == lsttoolStripBackgroundSelectObj.Count)
                    {
                        lsttoolStripBackgroundSelectObj.Insert(CurrentPage, value);

                    }
                    else
                    {
                        lsttoolStripBackgroundSelectObj.Insert(CurrentPage, value);
                    }
                }
            }
        }
        /// <summary>
        /// Reads and writes lsttoolStripBackgroundEditUndo at CurrentPage. Registering pages 0, 1
        /// and 2 in that order with A, B and C builds [A,B,C]. Starting with page 1 on an empty
        /// list stores nothing instead, since 1 &gt; Count 0.
        /// </summary>
        public BelneTo.PropSheet.ItiToolStripRibbonButton toolStripEditUndo
        {
            get
            {
                if (lsttoolStripBackgroundEditUndo == null)
                {
                    return null;
                }
                if (CurrentPage > lsttoolStripBackgroundEditUndo.Count - 1 || CurrentPage < 0)
                {
                    return null;
                }
                return lsttoolStripBackgroundEditUndo[CurrentPage];
            }
            set
            {
                if (this.lsttoolStripBackgroundEditUndo == null)
                {
                    this.lsttoolStripBackgroundEditUndo = new List<ItiToolStripRibbonButton>();
                }
                if (CurrentPage != 0 && CurrentPage > lsttoolStripBackgroundEditUndo.Count)
                {
                    return;
                }
                if (value == null)
                {
                    lsttoolStripBackgroundEditUndo.RemoveAt(CurrentPage);
                }
                else
                {
                    if (CurrentPage == lsttoolStripBackgroundEditUndo.Count)
                    {
                        lsttoolStripBackgroundEditUndo.Insert(CurrentPage, value);

                    }
                    else
                    {
                        lsttoolStripBackgroundEditUndo.Insert(CurrentPage, value);
                    }
                }
            }
        }
        /// <summary>
        /// Backed by lsttoolStripBackgroundEditRedo. A read with negative CurrentPage returns null.
        /// An assignment with negative CurrentPage passes the early-return test and reaches Insert
        /// or RemoveAt, which throw for negative indexes, so CurrentPage must be at least 0 before
        /// any set.
        /// </summary>
        public BelneTo.PropSheet.ItiToolStripRibbonButton toolStripEditRedo
        {
            get
            {
                if (lsttoolStripBackgroundEditRedo == null)
                {
                    return null;
                }
                if (CurrentPage > lsttoolStripBackgroundEditRedo.Count - 1 || CurrentPage < 0)
                {
                    return null;
                }
                return lsttoolStripBackgroundEditRedo[CurrentPage];
            }
            set
            {
                if (this.lsttoolStripBackgroundEditRedo == null)
                {
                    this.lsttoolStripBackgroundEditRedo = new List<ItiToolStripRibbonButton>();
                }
                if (CurrentPage != 0 && CurrentPage > lsttoolStripBackgroundEditRedo.Count)
                {
                    return;
                }
                if (value == null)
                {
                    lsttoolStripBackgroundEditRedo.RemoveAt(CurrentPage);
                }
                else
                {
                    if (CurrentPage == lsttoolStripBackgroundEditRedo.Count)
                    {
                        lsttoolStripBackgroundEditRedo.Insert(CurrentPage, value);

                    }
                    else
                    {
                        lsttoolStripBackgroundEditRedo.Insert(CurrentPage, value);
                    }
                }
            }
        }
        /// <summary>
        /// Accessor for lsttoolStripBackgroundEditDelete. An entry's index is its page number, so
        /// one slot per page holds only while pages are registered in order and each is assigned
        /// once. Any insert or removal at a lower index changes which control a later page sees.
        /// </summary>
        public BelneTo.PropSheet.ItiToolStripRibbonButton toolStripEditDelete
        {
            get
            {
                if (lsttoolStripBackgroundEditDelete == null)
                {
                    return null;
                }
                if (CurrentPage > lsttoolStripBackgroundEditDelete.Count - 1 || CurrentPage < 0)
                {
                    return null;
                }
                return lsttoolStripBackgroundEditDelete[CurrentPage];
            }
            set
            {
                if (this.lsttoolStripBackgroundEditDelete == null)
                {
                    this.lsttoolStripBackgroundEditDelete = new List<ItiToolStripRibbonButton>();
                }
                if (CurrentPage != 0 && CurrentPage > lsttoolStripBackgroundEditDelete.Count)
                {
                    return;
                }
                if (value == null)
                {
                    lsttoolStripBackgroundEditDelete.RemoveAt(CurrentPage);
                }
                else
                {
                    if (CurrentPage == lsttoolStripBackgroundEditDelete.Count)
                    {
                        lsttoolStripBackgroundEditDelete.Insert(CurrentPage, value);

                    }
                    else
                    {
                        lsttoolStripBackgroundEditDelete.Insert(CurrentPage, value);
                    }
                }
            }
        }
        /// <summary>
        /// Accessor for lsttoolStripBackgroundEditPaste. Setting null for the last page, for
        /// example page 2 of [A,B,C], leaves [A,B]; a later get for page 2 returns null through the
        /// range check.
        /// </summary>
        public BelneTo.PropSheet.ItiToolStripRibbonButton toolStripEditPaste
        {
            get
            {
                if (lsttoolStripBackgroundEditPaste == null)
                {
                    return null;
                }
                if (CurrentPage > lsttoolStripBackgroundEditPaste.Count - 1 || CurrentPage < 0)
                {
                    return null;
                }
                return lsttoolStripBackgroundEditPaste[CurrentPage];
            }
            set
            {
                if (this.lsttoolStripBackgroundEditPaste == null)
                {
                    this.lsttoolStripBackgroundEditPaste = new List<ItiToolStripRibbonButton>();
                }
                if (CurrentPage != 0 && CurrentPage > lsttoolStripBackgroundEditPaste.Count)
                {
                    return;
                }
                if (value == null)
                {
                    lsttoolStripBackgroundEditPaste.RemoveAt(CurrentPage);
                }
                else
                {
                    if (CurrentPage == lsttoolStripBackgroundEditPaste.Count)
                    {
                        lsttoolStripBackgroundEditPaste.Insert(CurrentPage, value);

                    }
                    else
                    {
                        lsttoolStripBackgroundEditPaste.Insert(CurrentPage, value);
                    }
                }
            }
        }
        /// <summary>
        /// Accessor for lsttoolStripBackgroundEditCut. The result depends only on CurrentPage at
        /// the moment of the call, so a caller that keeps the returned reference still holds that
        /// page's control after CurrentPage changes.
        /// </summary>
        public BelneTo.PropSheet.ItiToolStripRibbonButton toolStripEditCut
        {
            get
            {
                if (lsttoolStripBackgroundEditCut == null)
                {
                    return null;
                }
                if (CurrentPage > lsttoolStripBackgroundEditCut.Count - 1 || CurrentPage < 0)
                {
                    return null;
                }
                return lsttoolStripBackgroundEditCut[CurrentPage];
            }
            set
            {
                if (this.lsttoolStripBackgroundEditCut == null)
                {
                    this.lsttoolStripBackgroundEditCut = new List<ItiToolStripRibbonButton>();
                }
                if (CurrentPage != 0 && CurrentPage > lsttoolStripBackgroundEditCut.Count)
                {
                    return;
                }
                if (value == null)
                {
                    lsttoolStripBackgroundEditCut.RemoveAt(CurrentPage);
                }
                else
                {
                    if (CurrentPage == lsttoolStripBackgroundEditCut.Count)
                    {
                        lsttoolStripBackgroundEditCut.Insert(CurrentPage, value);

                    }
                    else
                    {
                        lsttoolStripBackgroundEditCut.Insert(CurrentPage, value);
                    }
                }
            }
        }
        /// <summary>
        /// Accessor for lsttoolStripBackgroundEditCopy. Each property owns a separate list, so
        /// removing the copy entry for a page does not shift the cut, paste or other lists, and
        /// their indexes can fall out of step with this one.
        /// </summary>
        public BelneTo.PropSheet.ItiToolStripRibbonButton toolStripEditCopy
        {
            get
            {
                if (lsttoolStripBackgroundEditCopy == null)
                {
                    return null;
                }
                if (CurrentPage > lsttoolStripBackgroundEditCopy.Count - 1 || CurrentPage < 0)
                {
                    return null;
                }
                return lsttoolStripBackgroundEditCopy[CurrentPage];
            }
            set
            {
                if (this.lsttoolStripBackgroundEditCopy == null)
                {
                    this.lsttoolStripBackgroundEditCopy = new List<ItiToolStripRibbonButton>();
                }
                if (CurrentPage != 0 && CurrentPage > lsttoolStripBackgroundEditCopy.Count)
                {
                    return;
                }
                if (value == null)
                {
                    lsttoolStripBackgroundEditCopy.RemoveAt(CurrentPage);
                }
                else
                {
                    if (CurrentPage == lsttoolStripBackgroundEditCopy.Count)
                    {
                        lsttoolStripBackgroundEditCopy.Insert(CurrentPage, value);

                    }
                    else
                    {
                        lsttoolStripBackgroundEditCopy.Insert(CurrentPage, value);
                    }
                }
            }
        }
        //zoom Combox;
        public BelneTo.PropSheet.ItiToolStripComboBox ToolComboBoxZoom
        {
            // Getter over lsttoolStripComboBoxZoom, a list of ItiToolStripComboBox instead of
            // buttons. Out-of-range pages give null the same way, so callers must null-check
            // before using the box.
            get
            {
                if (lsttoolStripComboBoxZoom == null)
                {
                    return null;
                }
                if (CurrentPage > lsttoolStripComboBoxZoom.Count - 1 || CurrentPage < 0)
                {
                    return null;
                }
                return lsttoolStripComboBoxZoom[CurrentPage];
            }
            // Creates a List<ItiToolStripComboBox> on first use and follows the same append,
            // insert-in-front and RemoveAt rules as the button lists.
            set
            {
                if (this.lsttoolStripComboBoxZoom == null)
                {
                    this.lsttoolStripComboBoxZoom = new List<ItiToolStripComboBox>();
                }
                if (CurrentPage != 0 && CurrentPage > lsttoolStripComboBoxZoom.Count)
                {
                    return;
                }
                if (value == null)
                {
                    lsttoolStripComboBoxZoom.RemoveAt(CurrentPage);
                }
                else
                {
                    if (CurrentPage == lsttoolStripComboBoxZoom.Count)
                    {
                        lsttoolStripComboBoxZoom.Insert(CurrentPage, value);

                    }
                    else
                    {
                        lsttoolStripComboBoxZoom.Insert(CurrentPage, value);
                    }
                }
            }
        }
        //trackbar
        public Itipro.extension.ItiToolStripTrackerBar ToolBackgroundTrackerBar
        {
            // Owns no list. It reads ToolBackgroundZoomPanel, so it follows CurrentPage through
            // that panel's list and yields null when the current page has no panel. There is no
            // setter here; to change what this returns, assign a panel through
            // ToolBackgroundZoomPanel.
            get
            {
                // ToolBackgroundZoomPanel is evaluated twice, once for the test and once for the
                // read. Both lookups index by CurrentPage, so they give the same panel as long as
                // CurrentPage stays unchanged. The panel's own member may still be null.
                if (ToolBackgroundZoomPanel != null)
                {
                    return this.ToolBackgroundZoomPanel.ToolBackgroundTrackerBar;
                }
                return null;
            }
        }
        /// <summary>
        /// Delegates to the current page's background zoom panel, like the tracker bar. Returns
        /// null when no panel is registered for CurrentPage, for example page 2 while the panel
        /// list holds two entries.
        /// </summary>
        public BelneTo.PropSheet.ItiToolStripRibbonButton ToolBackgroundZoomIn
        {
            get
            {
                if (this.ToolBackgroundZoomPanel != null)
                {
                    return this.ToolBackgroundZoomPanel.ToolBackgroundZoomIn;
                }
                return null;
            }
        }
        /// <summary>
        /// Same delegation for the zoom-out button. The returned value is whatever the panel holds,
        /// which can itself be null even when the panel exists.
        /// </summary>
        public BelneTo.PropSheet.ItiToolStripRibbonButton ToolBackgroundZoomOut
        {
            get
            {
                if (this.ToolBackgroundZoomPanel != null)
                {
                    return this.ToolBackgroundZoomPanel.ToolBackgroundZoomOut;
                }
                return null;
            }
        }
        /// <summary>
        /// Accessor for lsttoolStripBackgroundZoomPanel, the list that the tracker bar and zoom
        /// in/out properties read through. Removing page 0's panel from [P0,P1] makes P1 the panel
        /// for page 0, so those three properties then return P1's controls for page 0.
        /// </summary>
        public BelneTo.PropSheet.ItiToolStripBackgroundPanel ToolBackgroundZoomPanel
        {
            get
            {

                // Null until the first panel is assigned; the delegating properties above then
                // return null too.
                if (lsttoolStripBackgroundZoomPanel == null)
                {
                    return null;
                }
                if (CurrentPage > lsttoolStripBackgroundZoomPanel.Count - 1 || CurrentPage < 0)
                {
                    return null;
                }
                return lsttoolStripBackgroundZoomPanel[CurrentPage];
            }
            set
            {
                if (this.lsttoolStripBackgroundZoomPanel == null)
                {
                    this.lsttoolStripBackgroundZoomPanel = new List<ItiToolStripBackgroundPanel>();
                }
                if (CurrentPage != 0 && CurrentPage > lsttoolStripBackgroundZoomPanel.Count)
                {
                    return;
                }
                // Removing a panel also changes what ToolBackgroundTrackerBar,
                // ToolBackgroundZoomIn and ToolBackgroundZoomOut return for this page and every
                // later page, because those entries shift down.
                if (value == null)
                {
                    lsttoolStripBackgroundZoomPanel.RemoveAt(CurrentPage);
                }
                else
                {
                    if (CurrentPage == lsttoolStripBackgroundZoomPanel.Count)
                    {
                        lsttoolStripBackgroundZoomPanel.Insert(CurrentPage, value);

                    }
                    else
                    {
                        lsttoolStripBackgroundZoomPanel.Insert(CurrentPage, value);
                    }
                }


            }
        }


        /// <summary>
        /// Accessor for lsttoolStripTableRefresh. With Count 0 and CurrentPage 0, the guard lets
        /// the assignment through and Insert(0) creates the first entry; with CurrentPage 1,
        /// nothing is stored.
        /// </summary>
        public BelneTo.PropSheet.ItiToolStripRibbonButton ToolTableRefresh
        {
            get
            {
                if (lsttoolStripTableRefresh == null)
                {
                    return null;
                }
                if (CurrentPage > lsttoolStripTableRefresh.Count - 1 || CurrentPage < 0)
                {
                    return null;
                }
                return lsttoolStripTableRefresh[CurrentPage];
            }
            set
            {
                if (this.lsttoolStripTableRefresh == null)
                {
                    this.lsttoolStripTableRefresh = new List<ItiToolStripRibbonButton>();
                }
                if (CurrentPage != 0 && CurrentPage > lsttoolStripTableRefresh.Count)
                {
                    return;
                }
                if (value == null)
                {
                    lsttoolStripTableRefresh.RemoveAt(CurrentPage);
                }
                else
                {
                    if (CurrentPage == lsttoolStripTableRefresh.Count)
                    {
                        lsttoolStripTableRefresh.Insert(CurrentPage, value);

                    }
                    else
                    {
                        lsttoolStripTableRefresh.Insert(CurrentPage, value);
                    }
                }
            }
        }
        /// <summary>
        /// Accessor for lsttoolStripTableLink. Assigning null on page 0 while the list is empty
        /// makes RemoveAt(0) throw, so a null assignment must follow a registered control for that
        /// page.
        /// </summary>
        public BelneTo.PropSheet.ItiToolStripRibbonButton ToolTableLink
        {
            get
            {
                if (lsttoolStripTableLink == null)
                {
                    return null;
                }
                if (CurrentPage > lsttoolStripTableLink.Count - 1 || CurrentPage < 0)
                {
                    return null;
                }
                return lsttoolStripTableLink[CurrentPage];
            }
            set
            {
                if (this.lsttoolStripTableLink == null)
                {
                    this.lsttoolStripTableLink = new List<ItiToolStripRibbonButton>();
                }
                if (CurrentPage != 0 && CurrentPage > lsttoolStripTableLink.Count)
                {
                    return;
                }
                if (value == null)
                {
                    lsttoolStripTableLink.RemoveAt(CurrentPage);
                }
                else
                {
                    if (CurrentPage == lsttoolStripTableLink.Count)
                    {
                        lsttoolStripTableLink.Insert(CurrentPage, value);

                    }
                    else
                    {
                        lsttoolStripTableLink.Insert(CurrentPage, value);
                    }
                }
            }
        }
        /// <summary>
        /// Accessor for lsttoolStripTableZoomPanel, which ToolTableTrackerBar reads. It is separate
        /// from the background zoom panel list, so the two panels for one page are registered and
        /// removed independently.
        /// </summary>
        public ItiToolStripTablePanel ToolTableZoomPanel
        {
            get
            {

                // Null before any table panel is assigned; ToolTableTrackerBar then returns null
                // as well.
                if (lsttoolStripTableZoomPanel == null)
                {
                    return null;
                }
                if (CurrentPage > lsttoolStripTableZoomPanel.Count - 1 || CurrentPage < 0)
                {
                    return null;
                }
                return lsttoolStripTableZoomPanel[CurrentPage];
            }
            set
            {
                if (this.lsttoolStripTableZoomPanel == null)
                {
                    this.lsttoolStripTableZoomPanel = new List<ItiToolStripTablePanel>();
                }
                if (CurrentPage != 0 && CurrentPage > lsttoolStripTableZoomPanel.Count)
                {
                    return;
                }
                if (value == null)
                {
                    // Removing a table panel shifts later panels down one index, which also
                    // changes the tracker bar that ToolTableTrackerBar returns for those pages.
                    lsttoolStripTableZoomPanel.RemoveAt(CurrentPage);
                }
                else
                {
                    if (CurrentPage == lsttoolStripTableZoomPanel.Count)
                    {
                        lsttoolStripTableZoomPanel.Insert(CurrentPage, value);

                    }
                    else
                    {
                        lsttoolStripTableZoomPanel.Insert(CurrentPage, value);
                    }
                }


            }
        }
        /// <summary>
        /// Accessor for lsttoolStripBackgroundZoomNormal. Zoom in and zoom out are read from the
        /// zoom panel, but this button is held in its own list, so it must be assigned separately
        /// for each page.
        /// </summary>
        public BelneTo.PropSheet.ItiToolStripRibbonButton ToolBackgroundZoomNormal
        {
            get
            {
                if (lsttoolStripBackgroundZoomNormal == null)
                {
                    return null;
                }
                if (CurrentPage > lsttoolStripBackgroundZoomNormal.Count - 1 || CurrentPage < 0)
                {
                    return null;
                }
                return lsttoolStripBackgroundZoomNormal[CurrentPage];
            }
            set
            {
                if (this.lsttoolStripBackgroundZoomNormal == null)
                {
                    this.lsttoolStripBackgroundZoomNormal = new List<ItiToolStripRibbonButton>();
                }
                if (CurrentPage != 0 && CurrentPage > lsttoolStripBackgroundZoomNormal.Count)
                {
                    return;
                }
                if (value == null)
                {
                    lsttoolStripBackgroundZoomNormal.RemoveAt(CurrentPage);
                }
                else
                {
                    if (CurrentPage == lsttoolStripBackgroundZoomNormal.Count)
                    {
                        lsttoolStripBackgroundZoomNormal.Insert(CurrentPage, value);

                    }
                    else
                    {
                        lsttoolStripBackgroundZoomNormal.Insert(CurrentPage, value);
                    }
                }
            }
        }
        /// <summary>
        /// Accessor for lsttoolStripBackgroundZoomAll, which is also its own list. For example,
        /// with Count 4 and CurrentPage 4, a get returns null, yet a set at that page appends at
        /// index 4.
        /// </summary>
        public BelneTo.PropSheet.ItiToolStripRibbonButton ToolBackgroundZoomAll
        {
            get
            {
                if (lsttoolStripBackgroundZoomAll == null)
                {
                    return null;
                }
                if (CurrentPage > lsttoolStripBackgroundZoomAll.Count - 1 || CurrentPage < 0)
                {
                    return null;
                }
                return lsttoolStripBackgroundZoomAll[CurrentPage];
            }
            set
            {
                if (this.lsttoolStripBackgroundZoomAll == null)
                {
                    this.lsttoolStripBackgroundZoomAll = new List<ItiToolStripRibbonButton>();
                }
                if (CurrentPage != 0 && CurrentPage > lsttoolStripBackgroundZoomAll.Count)
                {
                    return;
                }
                if (value == null)
                {
                    lsttoolStripBackgroundZoomAll.RemoveAt(CurrentPage);
                }
                else
                {
                    if (CurrentPage == lsttoolStripBackgroundZoomAll.Count)
                    {
                        lsttoolStripBackgroundZoomAll.Insert(CurrentPage, value);

                    }
                    else
                    {
                        lsttoolStripBackgroundZoomAll.Insert(CurrentPage, value);
                    }
                }
            }
        }
        /// <summary>
        /// Accessor for lsttoolstripBackgroundAdjustOffset, spelled with a lower-case s in
        /// toolstrip. A set with CurrentPage 5 while the list holds 3 entries is ignored without
        /// any error.
        /// </summary>
        public BelneTo.PropSheet.ItiToolStripRibbonButton ToolBackgroundAdjustOffset
        {
            get
            {
                if (lsttoolstripBackgroundAdjustOffset == null)
                {
                    return null;
                }
                if (CurrentPage > lsttoolstripBackgroundAdjustOffset.Count - 1 || CurrentPage < 0)
                {
                    return null;
                }
                return lsttoolstripBackgroundAdjustOffset[CurrentPage];
            }
            set
            {
                if (this.lsttoolstripBackgroundAdjustOffset == null)
                {
                    this.lsttoolstripBackgroundAdjustOffset = new List<ItiToolStripRibbonButton>();
                }
                if (CurrentPage != 0 && CurrentPage > lsttoolstripBackgroundAdjustOffset.Count)
                {
                    return;
                }
                if (value == null)
                {
                    lsttoolstripBackgroundAdjustOffset.RemoveAt(CurrentPage);
                }
                else
                {
                    if (CurrentPage == lsttoolstripBackgroundAdjustOffset.Count)
                    {
                        lsttoolstripBackgroundAdjustOffset.Insert(CurrentPage, value);

                    }
                    else
                    {
                        lsttoolstripBackgroundAdjustOffset.Insert(CurrentPage, value);
                    }
                }
            }
        }
        /// <summary>
        /// Accessor for lsttoolStripBackgroundAdjustAngle, typed ItiToolStripButton rather than the
        /// ribbon button type used by most properties here. The setter creates a
        /// List&lt;ItiToolStripButton&gt;, so values must be that type or derived from it.
        /// </summary>
        public ItiToolStripButton ToolBackgroundAdjustAngle
        {
            get
            {
                if (lsttoolStripBackgroundAdjustAngle == null)
                {
                    return null;
                }
                if (CurrentPage > lsttoolStripBackgroundAdjustAngle.Count - 1 || CurrentPage < 0)
                {
                    return null;
                }
                return lsttoolStripBackgroundAdjustAngle[CurrentPage];
            }
            set
            {
                if (this.lsttoolStripBackgroundAdjustAngle == null)
                {
                    this.lsttoolStripBackgroundAdjustAngle = new List<ItiToolStripButton>();
                }
                if (CurrentPage != 0 && CurrentPage > lsttoolStripBackgroundAdjustAngle.Count)
                {
                    return;
                }
                if (value == null)
                {
                    lsttoolStripBackgroundAdjustAngle.RemoveAt(CurrentPage);
                }
                else
                {
                    if (CurrentPage == lsttoolStripBackgroundAdjustAngle.Count)
                    {
                        lsttoolStripBackgroundAdjustAngle.Insert(CurrentPage, value);

                    }
                    else
                    {
                        lsttoolStripBackgroundAdjustAngle.Insert(CurrentPage, value);
                    }
                }
            }
        }
        /// <summary>
        /// Accessor for lsttoolStripBackgroundRotateCCW, another ItiToolStripButton list.
        /// Reassigning page 1 of [A,B] with X gives [A,X,B], and B then answers for page 2.
        /// </summary>
        public ItiToolStripButton ToolBackgroundRotateCCW
        {
            get
            {
                if (lsttoolStripBackgroundRotateCCW == null)
                {
                    return null;
                }
                if (CurrentPage > lsttoolStripBackgroundRotateCCW.Count - 1 || CurrentPage < 0)
                {
                    return null;
                }
                return lsttoolStripBackgroundRotateCCW[CurrentPage];
            }
            set
            {
                if (this.lsttoolStripBackgroundRotateCCW == null)
                {
                    this.lsttoolStripBackgroundRotateCCW = new List<ItiToolStripButton>();
                }
                if (CurrentPage != 0 && CurrentPage > lsttoolStripBackgroundRotateCCW.Count)
                {
                    return;
                }
                if (value == null)
                {
                    lsttoolStripBackgroundRotateCCW.RemoveAt(CurrentPage);
                }
                else
                {
                    if (CurrentPage == lsttoolStripBackgroundRotateCCW.Count)
                    {
                        lsttoolStripBackgroundRotateCCW.Insert(CurrentPage, value);

                    }
                    else
                    {
                        lsttoolStripBackgroundRotateCCW.Insert(CurrentPage, value);
                    }
                }
            }
        }
        /// <summary>
        /// Accessor for lsttoolStripBackgroundRotateFlip, an ItiToolStripButton list. A get never
        /// throws for any CurrentPage. A null set throws when CurrentPage equals Count or is
        /// negative, and is ignored when CurrentPage is larger than Count.
        /// </summary>
        public ItiToolStripButton ToolBackgroundRotateFlip
        {
            get
            {
                if (lsttoolStripBackgroundRotateFlip == null)
                {
                    return null;
                }
                if (CurrentPage > lsttoolStripBackgroundRotateFlip.Count - 1 || CurrentPage < 0)
                {
                    return null;
                }
                return lsttoolStripBackgroundRotateFlip[CurrentPage];
            }
            set
            {
                if (this.lsttoolStripBackgroundRotateFlip == null)
                {
                    this.lsttoolStripBackgroundRotateFlip = new List<ItiToolStripButton>();
                }
                if (CurrentPage != 0 && CurrentPage > lsttoolStripBackgroundRotateFlip.Count)
                {
                    return;
                }
                if (value == null)
                {
                    lsttoolStripBackgroundRotateFlip.RemoveAt(CurrentPage);
                }
                else
                {
                    if (CurrentPage == lsttoolStripBackgroundRotateFlip.Count)
                    {
                        lsttoolStripBackgroundRotateFlip.Insert(CurrentPage, value);

                    }
                    else
                    {
                        lsttoolStripBackgroundRotateFlip.Insert(CurrentPage, value);
                    }
                }
            }
        }
        /// <summary>
        /// Accessor for lsttoolStripBackgroundRotateCW, which holds ItiToolStripRibbonButton items,
        /// unlike the counter-clockwise and flip lists.
        /// </summary>
        public BelneTo.PropSheet.ItiToolStripRibbonButton ToolBackgroundRotateCW
        {
            get
            {
                if (lsttoolStripBackgroundRotateCW == null)
                {
                    return null;
                }
                if (CurrentPage > lsttoolStripBackgroundRotateCW.Count - 1 || CurrentPage < 0)
                {
                    return null;
                }
                return lsttoolStripBackgroundRotateCW[CurrentPage];
            }
            set
            {
                if (this.lsttoolStripBackgroundRotateCW == null)
                {
                    this.lsttoolStripBackgroundRotateCW = new List<ItiToolStripRibbonButton>();
                }
                if (CurrentPage != 0 && CurrentPage > lsttoolStripBackgroundRotateCW.Count)
                {
                    return;
                }
                if (value == null)
                {
                    lsttoolStripBackgroundRotateCW.RemoveAt(CurrentPage);
                }
                else
                {
                    if (CurrentPage == lsttoolStripBackgroundRotateCW.Count)
                    {
                        lsttoolStripBackgroundRotateCW.Insert(CurrentPage, value);

                    }
                    else
                    {
                        lsttoolStripBackgroundRotateCW.Insert(CurrentPage, value);
                    }
                }
            }
        }

        /// <summary>
        /// Accessor for lsttoolStripViewRuler. Pages are counted from 0, so the first page's entry
        /// is index 0 and a list with Count n covers pages 0 to n-1.
        /// </summary>
        public BelneTo.PropSheet.ItiToolStripRibbonButton ToolViewRuler
        {
            get
            {
                if (lsttoolStripViewRuler == null)
                {
                    return null;
                }
                if (CurrentPage > lsttoolStripViewRuler.Count - 1 || CurrentPage < 0)
                {
                    return null;
                }
                return lsttoolStripViewRuler[CurrentPage];
            }
            set
            {
                if (this.lsttoolStripViewRuler == null)
                {
                    this.lsttoolStripViewRuler = new List<ItiToolStripRibbonButton>();
                }
                if (CurrentPage != 0 && CurrentPage > lsttoolStripViewRuler.Count)
                {
                    return;
                }
                if (value == null)
                {
                    lsttoolStripViewRuler.RemoveAt(CurrentPage);
                }
                else
                {
                    if (CurrentPage == lsttoolStripViewRuler.Count)
                    {
                        lsttoolStripViewRuler.Insert(CurrentPage, value);

                    }
                    else
                    {
                        lsttoolStripViewRuler.Insert(CurrentPage, value);
                    }
                }
            }
        }
        /// <summary>
        /// Accessor for lsttoolStripViewGrid. A page's entry stays in place when CurrentPage moves
        /// on; the list keeps every page's control until null is assigned while that page is
        /// current.
        /// </summary>
        public BelneTo.PropSheet.ItiToolStripRibbonButton ToolViewGrid
        {
            get
            {
                if (lsttoolStripViewGrid == null)
                {
                    return null;
                }
                if (CurrentPage > lsttoolStripViewGrid.Count - 1 || CurrentPage < 0)
                {
                    return null;
                }
                return lsttoolStripViewGrid[CurrentPage];
            }
            set
            {
                if (this.lsttoolStripViewGrid == null)
                {
                    this.lsttoolStripViewGrid = new List<ItiToolStripRibbonButton>();
                }
                if (CurrentPage != 0 && CurrentPage > lsttoolStripViewGrid.Count)
                {
                    return;
                }
                if (value == null)
                {
                    lsttoolStripViewGrid.RemoveAt(CurrentPage);
                }
                else
                {
                    if (CurrentPage == lsttoolStripViewGrid.Count)
                    {
                        lsttoolStripViewGrid.Insert(CurrentPage, value);

                    }
                    else
                    {
                        lsttoolStripViewGrid.Insert(CurrentPage, value);
                    }
                }
            }
        }
        #endregion
        //表格
        //Table
        #region Bar Table
        //new;
        public ItiToolStripRibbonButton ToolTableNew
        {
            // Getter over lsttoolStripTableNew. Returns the control at index CurrentPage, or null
            // for a missing list or an index outside 0..Count-1.
            get
            {
                if (lsttoolStripTableNew == null)
                {
                    return null;
                }
                if (CurrentPage > lsttoolStripTableNew.Count - 1 || CurrentPage < 0)
                {
                    return null;
                }
                return lsttoolStripTableNew[CurrentPage];
            }
            // Lazily creates the list, ignores pages beyond Count, removes the entry on null and
            // otherwise inserts at CurrentPage.
            set
            {
                if (this.lsttoolStripTableNew == null)
                {
                    this.lsttoolStripTableNew = new List<ItiToolStripRibbonButton>();
                }
                if (CurrentPage != 0 && CurrentPage > lsttoolStripTableNew.Count)
                {
                    return;
                }
                if (value == null)
                {
                    lsttoolStripTableNew.RemoveAt(CurrentPage);
                }
                else
                {
                    if (CurrentPage == lsttoolStripTableNew.Count)
                    {
                        lsttoolStripTableNew.Insert(CurrentPage, value);

                    }
                    else
                    {
                        lsttoolStripTableNew.Insert(CurrentPage, value);
                    }
                }
            }
        }
        /// <summary>
        /// Accessor for lsttoolStripTableOpen. With [A] and CurrentPage 1, a set with B appends to
        /// give [A,B]; a second set on page 1 with C gives [A,C,B].
        /// </summary>
        public BelneTo.PropSheet.ItiToolStripRibbonButton ToolTableOpen
        {
            get
            {
                if (lsttoolStripTableOpen == null)
                {
                    return null;
                }
                if (CurrentPage > lsttoolStripTableOpen.Count - 1 || CurrentPage < 0)
                {
                    return null;
                }
                return lsttoolStripTableOpen[CurrentPage];
            }
            set
            {
                if (this.lsttoolStripTableOpen == null)
                {
                    this.lsttoolStripTableOpen = new List<ItiToolStripRibbonButton>();
                }
                if (CurrentPage != 0 && CurrentPage > lsttoolStripTableOpen.Count)
                {
                    return;
                }
                if (value == null)
                {
                    lsttoolStripTableOpen.RemoveAt(CurrentPage);
                }
                else
                {
                    if (CurrentPage == lsttoolStripTableOpen.Count)
                    {
                        lsttoolStripTableOpen.Insert(CurrentPage, value);

                    }
                    else
                    {
                        lsttoolStripTableOpen.Insert(CurrentPage, value);
                    }
                }
            }
        }
        /// <summary>
        /// Accessor for lsttoolStripTableSave. The getter returns null instead of throwing, so code
        /// that uses this control must handle a page with no save control registered.
        /// </summary>
        public BelneTo.PropSheet.ItiToolStripRibbonButton ToolTableSave
        {
            get
            {
                if (lsttoolStripTableSave == null)
                {
                    return null;
                }
                if (CurrentPage > lsttoolStripTableSave.Count - 1 || CurrentPage < 0)
                {
                    return null;
                }
                return lsttoolStripTableSave[CurrentPage];
            }
            set
            {
                if (this.lsttoolStripTableSave == null)
                {
                    this.lsttoolStripTableSave = new List<ItiToolStripRibbonButton>();
                }
                if (CurrentPage != 0 && CurrentPage > lsttoolStripTableSave.Count)
                {
                    return;
                }
                if (value == null)
                {
                    lsttoolStripTableSave.RemoveAt(CurrentPage);
                }
                else
                {
                    if (CurrentPage == lsttoolStripTableSave.Count)
                    {
                        lsttoolStripTableSave.Insert(CurrentPage, value);

                    }
                    else
                    {
                        lsttoolStripTableSave.Insert(CurrentPage, value);
                    }
                }
            }
        }
        //autosize
        public ItiToolStripButton ToolTableAutoSize
        {
            // Getter over lsttoolStripTableAutoSize, an ItiToolStripButton list like the rotate
            // and angle lists. Returns null when CurrentPage has no entry.
            get
            {
                if (lsttoolStripTableAutoSize == null)
                {
                    return null;
                }
                if (CurrentPage > lsttoolStripTableAutoSize.Count - 1 || CurrentPage < 0)
                {
                    return null;
                }
                return lsttoolStripTableAutoSize[CurrentPage];
            }
            // Creates a List<ItiToolStripButton> on first use, then applies the shared rules: skip
            // when CurrentPage > Count, RemoveAt on null, Insert otherwise.
            set
            {
                if (this.lsttoolStripTableAutoSize == null)
                {
                    this.lsttoolStripTableAutoSize = new List<ItiToolStripButton>();
                }
                if (CurrentPage != 0 && CurrentPage > lsttoolStripTableAutoSize.Count)
                {
                    return;
                }
                if (value == null)
                {
                    lsttoolStripTableAutoSize.RemoveAt(CurrentPage);
                }
                else
                {
                    if (CurrentPage == lsttoolStripTableAutoSize.Count)
                    {
                        lsttoolStripTableAutoSize.Insert(CurrentPage, value);

                    }
                    else
                    {
                        lsttoolStripTableAutoSize.Insert(CurrentPage, value);
                    }
                }
            }
        }
        /// <summary>
        /// Accessor for lsttoolStripTableSize. After page 0's entry is removed from [A,B,C], a get
        /// for page 2 returns null because Count drops to 2.
        /// </summary>
        public BelneTo.PropSheet.ItiToolStripRibbonButton ToolTableSize
        {
            get
            {
                if (lsttoolStripTableSize == null)
                {
                    return null;
                }
                if (CurrentPage > lsttoolStripTableSize.Count - 1 || CurrentPage < 0)
                {
                    return null;
                }
                return lsttoolStripTableSize[CurrentPage];
            }
            set
            {
                if (this.lsttoolStripTableSize == null)
                {
                    this.lsttoolStripTableSize = new List<ItiToolStripRibbonButton>();
                }
                if (CurrentPage != 0 && CurrentPage > lsttoolStripTableSize.Count)
                {
                    return;
                }
                if (value == null)
                {
                    lsttoolStripTableSize.RemoveAt(CurrentPage);
                }
                else
                {
                    if (CurrentPage == lsttoolStripTableSize.Count)
                    {
                        lsttoolStripTableSize.Insert(CurrentPage, value);

                    }
                    else
                    {
                        lsttoolStripTableSize.Insert(CurrentPage, value);
                    }
                }
            }
        }
        //Zoom combox;
        public BelneTo.PropSheet.ItiToolStripComboBox ToolTableZoom
        {
            // Getter over lsttoolStripComboBoxTableZoom. This combo box list is separate from
            // lsttoolStripComboBoxZoom, so the table and background zoom boxes for a page are
            // distinct entries.
            get
            {
                if (lsttoolStripComboBoxTableZoom == null)
                {
                    return null;
                }
                if (CurrentPage > lsttoolStripComboBoxTableZoom.Count - 1 || CurrentPage < 0)
                {
                    return null;
                }
                return lsttoolStripComboBoxTableZoom[CurrentPage];
            }
            // Stores or removes the table zoom box at CurrentPage. A null assignment for a page
            // beyond Count is ignored; one for page Count throws from RemoveAt.
            set
            {
                if (this.lsttoolStripComboBoxTableZoom == null)
                {
                    this.lsttoolStripComboBoxTableZoom = new List<ItiToolStripComboBox>();
                }
                if (CurrentPage != 0 && CurrentPage > lsttoolStripComboBoxTableZoom.Count)
                {
                    return;
                }
                if (value == null)
                {
                    lsttoolStripComboBoxTableZoom.RemoveAt(CurrentPage);
                }
                else
                {
                    if (CurrentPage == lsttoolStripComboBoxTableZoom.Count)
                    {
                        lsttoolStripComboBoxTableZoom.Insert(CurrentPage, value);

                    }
                    else
                    {
                        lsttoolStripComboBoxTableZoom.Insert(CurrentPage, value);
                    }
                }
            }
        }
        //trackbar
        public Itipro.extension.ItiToolStripTrackerBar ToolTableTrackerBar
        {
            // Read-only with no setter of its own. Reads the tracker bar from the current page's
            // table zoom panel, so it returns null when ToolTableZoomPanel is null for
            // CurrentPage.
            get
            {
                if (ToolTableZoomPanel != null)
                {
                    return this.ToolTableZoomPanel.ToolTableTrackerBar;
                }
                return null;
            }
        }
        #endregion
    }
}

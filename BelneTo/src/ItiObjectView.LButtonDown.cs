/*
 * Handles a left mouse press on the form view by turning the click into document coordinates and
 * then either selecting what lies under it or starting a new object there. The click point is
 * stored in m_ptLBtnDown, shifted so that the centre of the background image is the origin. That
 * point is then shared by the continuous-form page check, the double-click bookkeeping, guide-line
 * grabbing, hit testing and object creation. Before and after a selection change, the selected
 * objects are cloned into _old_selected_objects together with their indices in
 * Document.m_listObjects. The set of creation options then decides the path. Select mode ends
 * after hit testing. Each creation option adds a 1×1 object at the click point and then calls
 * ResizeObject, with Round resize state and LeftTop snapping, to grow it.
 */
using BelneTo.Objects;
using BelneTo.PropSheet.Commons;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

namespace BelneTo
{
	internal partial class ItiObjectView : IDisposable
	{
        /// <summary>マウスの左ボタンダウンのハンドラ</summary>
        public void On_LButtonDown(object sender, MouseEventArgs e)
        {
            // Set before any early return, so the dragging flag stays on even when the zoom check
            // below exits.
            m_bDragging = true;

            // A zoom of zero or less would break the coordinate conversion, and the division by
            // m_fZoom further down, so nothing more is done.
            if (ItiApp.MainFrame.Document.m_fZoom <= 0)
                return;

            //ポイント座標として保存
            if (!ItiDocument.DisplaySystemPixelUnit)
                m_ptLBtnDown = ConvertToUnitPoint(e.Location);
            else
                m_ptLBtnDown = ConvertToLogicPixel(e.Location);
            // Shifts the click so the background image centre becomes the origin. For example,
            // with an 800×600 background, a converted point (500, 350) becomes (100, 50).
            m_ptLBtnDown.X -= Document.BackgroundImage.Width / 2;
            m_ptLBtnDown.Y -= Document.BackgroundImage.Height / 2;

            // In continuous-form mode the clicked page is worked out from the vertical position.
            // Editing objects is only allowed on the first page.
            if (Document.m_bIsContinueModeOn)               //Pad連続帳票のとき
            {
                m_bMouseLeftBtClick = true;

                // The page height is taken as ptCoor.Height*2 when that is larger than the paper
                // height, otherwise szPaper.Height. For example, with a page height of 1200 and Y
                // = 2500, the page index is (int)(2500/1200) = 2.
                if (ptCoor.Height * 2 > szPaper.Height)
                    m_nContinue_ClickPageIndex = (int)(m_ptLBtnDown.Y / (ptCoor.Height * 2));
                else
                    m_nContinue_ClickPageIndex = (int)(m_ptLBtnDown.Y / szPaper.Height);
                //万が一にマイナスページを取らないように
                if (m_nContinue_ClickPageIndex < 0)
                    m_nContinue_ClickPageIndex = 0;
                // Sets the workspace-background refresh flag before invalidating the frame, so the
                // repaint reflects the clicked page.
                ItiApp.MainFrame.IsRefreshWorkspaceBack = true;
                ItiApp.MainFrame.Invalidate();
                ItiApp.MainFrame.UpdateItiRectRegion();

                // A click on page two or later of a multi-page layout never reaches selection or
                // creation. OK moves the page navigator back to page 1 and resizes the back
                // screen; the other button returns at once.
                if (m_nContinue_ClickPageIndex > 0 && Document.m_nContinue_PageCount > 1)	//2ページ以降で、
                {
                    CustomAlert alert = new CustomAlert("オブジェクトの編集は1ページ目で行ってください。", Application.ProductName, "1ページ目に戻る", "閉じる");
                    alert.ShowDialog(ItiApp.MainFrame);	//	親フォームを指定しないと必ずタスク上に表示されてしまう
                    if (alert.DialogResult == DialogResult.OK)
                    {
                        // Clears the click flag before the page navigator is reset to 1.
                        m_bMouseLeftBtClick = false;
                        ItiApp.MainFrame.m_ctrlPageNav.Value = 1;
                    }
                    else
                        return;
                    ItiApp.MainFrame.ResizeBackScreen(sender, e);
                    return;
                }
            }
            else
            {
                // Outside continuous mode the page index is pinned to 0 and the page count to 1,
                // so later page logic always sees a single page.
                m_nContinue_PageIndex = 0;
                Document.m_nContinue_PageCount = 1;
            }

            // For the second click of a double click, only the point and a flag are recorded. The
            // method returns before anything about the selection changes.
            if (e.Clicks > 1)   //ダブルクリック
            {
                bDoubleClickPeriod = true;
                ptDoubleClick = m_ptLBtnDown;
                return;
            }
            else
            {
                // A single click resets the flag that marks a double click starting from a
                // selection, and records the click as the first click.
                bDoubleClickBySelect = false;
                ptFirstClick = m_ptLBtnDown;
                // While the formula editor is picking an object to insert by name, the click is
                // only recorded and nothing is selected or created.
                if (ItiApp.MainFrame.Document.IsSelectObjectModeForFormulaEdit)   //数式言語エディター機能にてオブジェクトを名称挿入
                {
                    return;
                }
            }
            // The selected object's index and name are cleared on every single click that gets
            // this far, before hit testing sets them again.
            ItiApp.MainFrame.Document.SelectedObjectIdx = "";
            ItiApp.MainFrame.Document.SelectedObjectName = "";

            Cursor cursorDirection = null;
            // The pre-click selection is snapshotted here, before the click can change it.
            if (_selected_objects.Count > 0 )
            {
                //サイズ調節ボックスをクリックしたをクリックし,
                if (this._selected_objects[0] is ItiRectSet
                    && this._selected_objects[0].Region.Contains(this.m_ptLBtnDown) == false
                    && this._selected_objects[0].IsMouseOnHandle(this.m_ptLBtnDown, ref cursorDirection) == ItiEnumResize.none)
                {
                    // When the first selected object is an ItiRectSet and the click falls outside
                    // its region and not on one of its resize handles, the set's dialog opens
                    // instead of normal handling. The workspace is repainted only when
                    // RectSetDlgFunction returns true.
                    ItiRectSet ris = _selected_objects[0] as ItiRectSet;
                    if (RectSetDlgFunction(sender, ris)) ItiApp.MainFrame.Workspace.Invalidate();
                    return;
                }

                // Each snapshot is rebuilt from scratch, so these two lists only ever describe the
                // latest selection.
                _old_selected_objects.Clear();
                _old_selected_indexs.Clear();

                // bNoIncreaseIndex is reset to false unconditionally after the loop, while
                // DontRefresh goes back to whatever value it had before.
                ItiApp.bNoIncreaseIndex = true;

                bool bOldDontRefresh = ItiApp.DontRefresh;
                ItiApp.DontRefresh = true;      //新規にオブジェクトを作成する際に、クローンを作ることで作りすぎないように


                foreach (ItiDrawObject itiObj in _selected_objects)
                {
                    ItiDrawObject itiObjClone;
                    int idx;
                    // A group member is recorded through its parent group: the group's list index
                    // is stored and the whole group is cloned, not the member alone.
                    if (itiObj.m_bIsGroupMember)
                    {
                        idx = ItiApp.MainFrame.Document.m_listObjects.IndexOf(itiObj.m_itiGroupParent);
                        itiObjClone = itiObj.m_itiGroupParent.Clone() as ItiGroup;
                    }
                    else
                    {
                        idx = ItiApp.MainFrame.Document.m_listObjects.IndexOf(itiObj);
                        itiObjClone = (itiObj.Clone() as ItiDrawObject);
                    }

                    // Duplicate indices are skipped. For example, two selected members of the
                    // group at index 5 produce a single entry, with one group clone.
                    if (_old_selected_indexs.IndexOf(idx) == -1)
                    {
                        _old_selected_indexs.Add(idx);
                        _old_selected_objects.Add(itiObjClone);
                    }
                }
                // Restores the caller's refresh setting now that cloning is finished.
                ItiApp.DontRefresh = bOldDontRefresh;
                ItiApp.bNoIncreaseIndex = false;
            }

            // A right-button event forces select mode, so it can never create an object.
            if (e.Button == MouseButtons.Right)
                m_itiCreateOption = ItiEnumCreateOption.select;

            // A formula string still waiting to be settled in the property sheet blocks the whole
            // click behind a message box.
            if (BelneTo.PropSheet.ItiPrpRect.m_bInputSettle == false)   //(数式言語エディターから)入力した文字列を確定しないまま次の操作に移った場合
            {
                MessageBox.Show(BelneTo.Properties.Resources.MsgEquInputSettle, Application.ProductName);
                return;
            }

            // While the text editor is editing, a click near its frame hides the editor and
            // switches to select mode, and handling then continues.
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                // The margin is 12 screen pixels expressed in document units. At zoom 2 it is 6
                // units on each side; at zoom 0.5 it is 24.
                float fMargin = 12 / ItiApp.MainFrame.Document.m_fZoom;
                RectangleF rect = ItiApp.MainFrame.TextEditor.m_itiRect.Region;
                rect.Inflate(fMargin, fMargin);
                if (rect.Contains(m_ptLBtnDown))
                {
                    //再クリックはカーソルの移動
                    ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE; //テキストエディターフォームを非表示
                    m_itiCreateOption = ItiEnumCreateOption.select;
                    // The text-object view form is restored only if it exists and its window
                    // handle has been created.
                    if (ItiApp.MainFrame.form_view_text_object != null && ItiApp.MainFrame.form_view_text_object.IsHandleCreated)
                        ItiApp.MainFrame.form_view_text_object.Restore();
                    ItiApp.MainFrame.Workspace.Invalidate();
                    ItiApp.MainFrame.UpdateToolStrip();
                }
            }

            string sPreName = "";
            // When creating from the object preview panel, the currently selected object's name is
            // passed on to the new object. It is dropped if IsUsedName reports it as already in
            // use.
            if (ItiApp.IsPreviewObjectPanel && m_itiCreateOption != 0 && SelctedObjectAll.Count > 0)//OBJECTクリックによる作成処理,100%の場合のみ
            {
                sPreName = SelctedObject.Name;
                int nMode = -1;
                if (ItiApp.MainFrame.Document.IsUsedName(sPreName, ref nMode, 0))
                    sPreName = "";
                // Leaves preview mode and clears the selection and property view, so the new
                // object starts from an empty selection.
                ItiApp.IsPreviewObjectPanel = false;
                ClearSelectObjectList(sender, true);
                ItiApp.MainFrame.ClearProperty();
            }
            
            // Any creation option is refused once the document holds 2000 or more objects, as
            // counted by GetObjectsCount.
            if (m_itiCreateOption != ItiEnumCreateOption.select)
                if (!(ItiDocument.GetObjectsCount(Document.m_listObjects) < 2000))
                {
                    MessageBox.Show(Properties.Resources.ErrorOverloadObject, Application.ProductName);
                    return;
                }
            {
                // Keeps the create option seen on entry to the switch. The branches call methods
                // such as ClearSelectObjectList and On_LButtonUp, and the option is reset from
                // this copy afterwards.
                ItiEnumCreateOption nMemory_SelectOption = m_itiCreateOption;
                // Receives IsUsedName's ref output for every creation case. The value is not read
                // afterwards.
                int nModeWrd = 0;
                switch (m_itiCreateOption)
                {
                    case ItiEnumCreateOption.select:
                        //選択することで(縦)ガイド線の移動のために、マウスクリックされた座標を含む場所に現在(縦)ガイド線が存在していないかを確認する。
                        if (!Document.m_bLockGuid && ObjectCount < 1) //(横)ガイド線の移動
                        {
                            // Searches both guide lists for the one closest to the click along its
                            // own axis: Y for horizontal guides, X for vertical guides.
                            PointF pt = m_ptLBtnDown;
                            float minVX = float.MaxValue;
                            float minHY = float.MaxValue;
                            // With an empty list the index stays -1 and the minimum stays
                            // float.MaxValue, so the 3-unit test below can never pass for that
                            // axis.
                            nIdxVGuide = -1;
                            nIdxHGuide = -1;
                            for (int i = 0; i < Document.m_listHGuide.Count; i++)
                            {
                                if (minHY > Math.Abs(pt.Y - Document.m_listHGuide[i]))
                                {
                                    minHY = Math.Abs(pt.Y - Document.m_listHGuide[i]);
                                    nIdxHGuide = i;
                                }
                            }
                            for (int i = 0; i < Document.m_listVGuide.Count; i++)
                            {
                                if (minVX > Math.Abs(pt.X - Document.m_listVGuide[i]))
                                {
                                    minVX = Math.Abs(pt.X - Document.m_listVGuide[i]);
                                    nIdxVGuide = i;
                                }
                            }

                            // The selected-guide lists are emptied on every such click, even when
                            // no guide turns out to be near.
                            this.m_listSelectedVGuide.Clear();
                            this.m_listSelectedHGuide.Clear();

                            // A guide counts as hit within 3 document units. For example, a click
                            // at Y 101.5 next to a horizontal guide at 100 gives minHY = 1.5,
                            // which is a hit.
                            if (minHY <= 3 || minVX <= 3) //ガイド線付近にマウスカーソルがあるか
                            {
                                bIsGuideReLocation = true;
                                // Only the closer axis is grabbed. On a tie, or when only a
                                // vertical guide is near, the vertical guide is taken.
                                if (minHY < minVX)
                                {
                                    ItiApp.MainFrame.Workspace.Cursor = Cursors.HSplit;
                                    m_listSelectedHGuide.Add(Document.m_listHGuide[nIdxHGuide]);
                                }
                                else
                                {
                                    ItiApp.MainFrame.Workspace.Cursor = Cursors.VSplit;
                                    m_listSelectedVGuide.Add(Document.m_listVGuide[nIdxVGuide]);
                                }
                                // Leaves the switch, so no object hit test or selection change
                                // happens for a guide grab.
                                break;
                            }
                        }

                        // 選択の時にヒットした時のみ、まずShift Keyルーチンと進む
                        ItiDrawObject itiCurObj = GetObjectOnPoint(m_ptLBtnDown, sender, true, false, true);
                        // True only when Control alone or Shift alone is held. Any mixed
                        // combination counts as a plain click.
                        bool bCtrlDown = Control.ModifierKeys == Keys.Control || Control.ModifierKeys == Keys.Shift;

                        // When objects are selected and a resize state is already active, the
                        // selection is kept. The hit object, if already selected, is only moved to
                        // the end of the list.
                        if (ObjectCount > 0 && m_itiResizeState != ItiEnumResize.none)
                        {
                            if (itiCurObj != null && itiCurObj.SetSelection)
                                if (0 <= _selected_objects.IndexOf(itiCurObj))
                                {
                                    // aktuellen Selektierten nach vorne
                                    _selected_objects.Remove(itiCurObj);
                                    // Removing and re-adding moves the object to the last position
                                    // in _selected_objects.
                                    _selected_objects.Add(itiCurObj);
                                }
                            break;
                        }

                        if (itiCurObj == null)
                        {
                            // A click on empty space clears the selection and the property view.
                            ClearSelectObjectList(sender, true);
                            ItiApp.MainFrame.ClearProperty();
                        }
                        else
                        {
                            // For a group, the object inside the group at the click point is used
                            // instead. The group itself is kept when none is found.
                            if (itiCurObj is ItiGroup)
                            {
                                ItiDrawObject itiObj = ObjectContainPoint(itiCurObj, m_ptLBtnDown,
                                    sender, true, false, true);
                                if (itiObj != null) itiCurObj = itiObj;
                            }

                            if (itiCurObj is ItiCheck)
                            {
                                // Remembers whether a check object was already selected before
                                // this click sets SelectionState to true below.
                                bPrevCheckObjectSelection = itiCurObj.SetSelection;
                            }

                            // Clicking an object that is already selected only reorders the list
                            // and leaves the other selected objects alone, even without a modifier
                            // key.
                            if (itiCurObj.SetSelection)
                                if (0 <= _selected_objects.IndexOf(itiCurObj))
                                {
                                    // aktuellen Selektierten nach vorne
                                    _selected_objects.Remove(itiCurObj);
                                    _selected_objects.Add(itiCurObj);
                                    break;
                                }

                            //directEditor 表示時にSHIFTクリックでマウス左クリックイベントが発生する
                            if (bCtrlDown && ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
                            {
                                ItiApp.MainFrame.TextEditor.Visible = false;
                                ItiApp.MainFrame.TextEditor.Enabled = false;
                            }

                            // A plain click replaces the selection. Control or Shift adds to it.
                            if (!bCtrlDown)
                                ClearSelectObjectList(sender, true);    //////////先行オブジェクトをすべてを選択を外す///////////////////////

                            // The IndexOf check keeps the object from being added twice.
                            if (_selected_objects.IndexOf(itiCurObj) < 0)
                                _selected_objects.Add(itiCurObj);       ////////選択オブジェクトリストに加える/////////////

                            #region 要素の順序変更
                            // The snapshot is taken again so it matches the selection as it is
                            // after this click, using the same group-parent and duplicate-index
                            // rules as before.
                            _old_selected_objects.Clear();
                            _old_selected_indexs.Clear();
                            ItiApp.bNoIncreaseIndex = true;

                            bool bOldDontRefresh = ItiApp.DontRefresh;
                            ItiApp.DontRefresh = true;      //新規にオブジェクトを作成する際に、クローンを作ることで作りすぎないように
                            foreach (ItiDrawObject itiObj in _selected_objects)
                            {
                                ItiDrawObject itiObjClone;
                                int idx;
                                if (itiObj.m_bIsGroupMember)
                                {
                                    idx = ItiApp.MainFrame.Document.m_listObjects.IndexOf(itiObj.m_itiGroupParent);
                                    itiObjClone = itiObj.m_itiGroupParent.Clone() as ItiGroup;
                                }
                                else
                                {
                                    idx = ItiApp.MainFrame.Document.m_listObjects.IndexOf(itiObj);
                                    itiObjClone = (itiObj.Clone() as ItiDrawObject);
                                }

                                if (_old_selected_indexs.IndexOf(idx) == -1)
                                {
                                    _old_selected_indexs.Add(idx);
                                    _old_selected_objects.Add(itiObjClone);
                                }
                            }
                            ItiApp.DontRefresh = bOldDontRefresh;
                            ItiApp.bNoIncreaseIndex = false;
                            #endregion

                            // Marks the object as added by this press, selects it, refreshes the
                            // toolbar and property view, and remembers it as the previous object.
                            bAddByLBtnDown = true;
                            itiCurObj.SetSelection = true;
                            ItiApp.MainFrame.UpdateToolStrip();
                            ItiApp.MainFrame.ShowProperty();
                            m_itiPrevObj = itiCurObj;

                            // The move cursor shows that the selection can now be dragged.
                            ItiApp.MainFrame.Workspace.Cursor = Cursors.SizeAll;
                        }
                        // Set for every select-mode click that reaches here, whether or not an
                        // object was hit.
                        bDoubleClickBySelect = true;

                        ItiApp.MainFrame.Workspace.Invalidate();
                        break;
                    // Each creation case follows the same order: clear the selection, build the
                    // object on Document, settle its name, give it a 1×1 region at the click
                    // point, append it to m_listObjects, mark it as being created and selected,
                    // and set m_bIsObjectCreating. The resize at the end of the method grows the
                    // region.
                    case ItiEnumCreateOption.createText:
                        ClearSelectObjectList(sender, true);

                        ItiRect itiRectText = new ItiRect(Document);

                        //罫線の方からの新規作成分を処理
                        if (ItiApp.MainFrame.ForcedEdit_LabelTable != null)
                        {
                            itiRectText.IsInLabelTable = true;
                            itiRectText.IsFixCharNum = false;
                        }

                        if (sPreName != "")//オブジェクトクリックにより作成された場合
                            itiRectText.Name = sPreName;

                        // If the name is taken, whether preset or carried over from the preview
                        // panel, it is replaced by one from GetProperName, based on the type and
                        // Index.
                        if (Document.IsUsedName(itiRectText.Name, ref nModeWrd, 1))
                            itiRectText.Name = Document.GetProperName(itiRectText.GetType(), itiRectText.Index);

                        itiRectText.Region = new RectangleF(m_ptLBtnDown, new SizeF(1, 1));
                        Document.m_listObjects.Add(itiRectText);
                        itiRectText.m_bIsCreating = true;

                        // One-click text mode is recorded on the new frame.
                        if (ItiApp.MainFrame.textOneClickMode)
                            itiRectText.Is1ClickCreating = true;

                        _selected_objects.Add(itiRectText);
                        ItiApp.MainFrame.RefreshProperty();

                        itiRectText.SetSelection = true;
                        m_bIsObjectCreating = true;
                        break;
                    // Check boxes use the same name rules as text frames but pass 0 as the last
                    // IsUsedName argument.
                    case ItiEnumCreateOption.createChecker:
                        ClearSelectObjectList(sender, true);
                        ItiCheck itiCheck = new ItiCheck(Document);

                        if (ItiApp.MainFrame.ForcedEdit_LabelTable != null)
                            itiCheck.IsInLabelTable = true;
                        if (sPreName != "")//オブジェクトクリックにより作成された場合
                            itiCheck.Name = sPreName;
                        if (Document.IsUsedName(itiCheck.Name, ref nModeWrd, 0))
                            itiCheck.Name = Document.GetProperName(itiCheck.GetType(), itiCheck.Index);

                        itiCheck.Region = new RectangleF(m_ptLBtnDown, new SizeF(1, 1));
                        Document.m_listObjects.Add(itiCheck);
                        itiCheck.m_bIsCreating = true;

                        _selected_objects.Add(itiCheck);

                        ItiApp.MainFrame.RefreshProperty();
                        itiCheck.SetSelection = true;
                        m_bIsObjectCreating = true;
                        break;
                    case ItiEnumCreateOption.createImage:
                        ClearSelectObjectList(sender, true);

                        ItiImage itiImage = new ItiImage(Document);
                        // An illustration image is preloaded only when illustration selection is
                        // on and a non-negative illustration number is set.
                        if (ItiApp.bIllustSelect && ItiApp.nIllustNum > -1)
                            itiImage.Image = ItiImage.GetIllustImg(ItiApp.nIllustNum);

                        if (ItiApp.MainFrame.ForcedEdit_LabelTable != null)
                            itiImage.IsInLabelTable = true;
                        if (sPreName != "")//オブジェクトクリックにより作成された場合
                            itiImage.Name = sPreName;
                        if (Document.IsUsedName(itiImage.Name, ref nModeWrd, 0))
                            itiImage.Name = Document.GetProperName(itiImage.GetType(), itiImage.Index);

                        itiImage.Region = new RectangleF(m_ptLBtnDown, new Size(1, 1));
                        Document.m_listObjects.Add(itiImage);
                        itiImage.m_bIsCreating = true;

                        _selected_objects.Add(itiImage);

                        ItiApp.MainFrame.RefreshProperty();
                        itiImage.SetSelection = true;
                        m_bIsObjectCreating = true;
                        break;
                    // The shape kind comes from CreatingShape.
                    case ItiEnumCreateOption.createShap:
                        ClearSelectObjectList(sender, true);
                        // Naming happens before the shape kind is checked, so a rejected shape
                        // still runs the name step.
                        ItiShape itiShape = new ItiShape(Document);
                        if (sPreName != "")//オブジェクトクリックにより作成された場合
                            itiShape.Name = sPreName;
                        if (Document.IsUsedName(itiShape.Name, ref nModeWrd, 0))
                            itiShape.Name = Document.GetProperName(itiShape.GetType(), itiShape.Index);

                        if (ItiApp.MainFrame.ForcedEdit_LabelTable != null)
                            itiShape.IsInLabelTable = true;

                        itiShape.Region = new RectangleF(m_ptLBtnDown, new Size(1, 1));
                        Document.m_listObjects.Add(itiShape);

                        itiShape.m_bIsCreating = true;
                        itiShape.m_shape = this.CreatingShape;
                        // With no shape kind chosen, the just-added shape is removed again and the
                        // release handler is called directly. Afterwards the shape case still
                        // reaches the resize step, because of the second switch.
                        if (itiShape.m_shape == ItiKindShape.none)
                        {
                            Document.m_listObjects.Remove(itiShape);
                            On_LButtonUp(sender, e);
                            break;
                        }

                        // All other shape styling is copied from the AutoValue defaults in the
                        // registry. Curl always starts at 0.
                        itiShape.m_nNumberOfBorn = ItiRegistry.AutoValue.ItiShapeNumOfBorn;
                        itiShape.m_nRoundedSize = ItiRegistry.AutoValue.ItiShapeRoundedSize;
                        itiShape.Curl = 0;
                        //直線とチェックの場合はEdgedは自動でTrue
                        if (itiShape.m_shape == ItiKindShape.line || itiShape.m_shape == ItiKindShape.check1 || itiShape.m_shape == ItiKindShape.check2)
                            itiShape.m_bEdged = true;
                        else
                            itiShape.m_bEdged = ItiRegistry.AutoValue.ItiShapeIsEdged;
                        itiShape.m_colorPen = ItiRegistry.AutoValue.ItiShapePenColor;
                        itiShape.m_fPenWidth = ItiRegistry.AutoValue.ItiShapeFPenWidth;
                        itiShape.m_bDashLine = ItiRegistry.AutoValue.ItiShapeIsDashLine;
                        itiShape.m_fDash1 = ItiRegistry.AutoValue.ItiShapeFDash1;
                        itiShape.m_fDash2 = ItiRegistry.AutoValue.ItiShapeFDash2;
                        itiShape.m_bFilled = ItiRegistry.AutoValue.ItiShapeIsFilled;
                        itiShape.m_colorBrush = ItiRegistry.AutoValue.ItiShapeBrushColor;
                        itiShape.m_nFillPattern = ItiRegistry.AutoValue.ItiShapeNFillPattern;
                        itiShape.m_nLineStyleBegin = ItiRegistry.AutoValue.ItiShapeLineStyleBegin;
                        itiShape.m_nLineStyleEnd = ItiRegistry.AutoValue.ItiShapeLineStyleEnd;
                        itiShape.m_fSizeBeginPt = ItiRegistry.AutoValue.ItiShapeSizeBeginPt;
                        itiShape.m_fSizeEndPt = ItiRegistry.AutoValue.ItiShapeSizeEndPt;

                        _selected_objects.Add(itiShape);

                        ItiApp.MainFrame.RefreshProperty();
                        itiShape.SetSelection = true;
                        m_bIsObjectCreating = true;
                        break;
                    // Rect sets skip the naming step.
                    case ItiEnumCreateOption.createRectSet:
                        ClearSelectObjectList(sender, true);

                        // A rect set is created together with a companion preview text frame.
                        ItiRectSet itiRectSet = new ItiRectSet(Document);
                        itiRectSet.Region = new RectangleF(m_ptLBtnDown, new Size(1, 1));
                        Document.m_listObjects.Add(itiRectSet);
                        itiRectSet.m_bIsCreating = true;

                        _selected_objects.Add(itiRectSet);

                        //プレビュー用の文字枠を併せて追加
                        ItiRect itiRectPrev = new ItiRect(Document);
                        // The preview frame is parked far outside the page with zero size and
                        // flagged as a preview. It goes into the selection list only and is never
                        // added to m_listObjects.
                        itiRectPrev.Region = new RectangleF(-100000, -100000, 0, 0);
                        itiRectPrev.SetPreview = true;
                        itiRectPrev.SetSelection = true;

                        _selected_objects.Add(itiRectPrev);

                        ItiApp.MainFrame.RefreshProperty();
                        itiRectSet.SetSelection = true;

                        m_bIsObjectCreating = true;
                        break;
                    // For a table linker, the name is settled before it is added to m_listObjects,
                    // and Initialize runs only after it is in the list.
                    case ItiEnumCreateOption.createTableLinker:
                        ClearSelectObjectList(sender, true);    //////////先行オブジェクトをすべてを選択を外す///////////////////////
                        ItiTableLink itiTableLink = new ItiTableLink(Document);

                        itiTableLink.Region = new RectangleF(m_ptLBtnDown, new Size(1, 1));
                        if (Document.IsUsedName(itiTableLink.Name, ref nModeWrd, 0))
                            itiTableLink.Name = Document.GetProperName(itiTableLink.GetType(), itiTableLink.Index);

                        Document.m_listObjects.Add(itiTableLink);

                        itiTableLink.Initialize();

                        itiTableLink.SetSelection = true;
                        // The linker starts at the row that is active in the main frame.
                        itiTableLink.BeginRow = ItiApp.MainFrame.nActiveRowIdx;
                        itiTableLink.m_bIsCreating = true;
                        m_bIsObjectCreating = true;

                        _selected_objects.Add(itiTableLink);           ////////選択オブジェクトリストに加える/////////////
                        ItiApp.MainFrame.RefreshProperty();

                        break;
                    // Ruled tables, recognition regions and OCR regions are placed and selected
                    // without the naming step.
                    case ItiEnumCreateOption.createLabelTable:	//罫線作成
                        ClearSelectObjectList(sender, true);

                        // Unlike the other creation cases, this one does not set m_bIsCreating.
                        ItiLabelTable itiLabelTable = new ItiLabelTable(Document);

                        itiLabelTable.Region = new RectangleF(m_ptLBtnDown, new Size(1, 1));
                        Document.m_listObjects.Add(itiLabelTable);

                        _selected_objects.Add(itiLabelTable);
                        ItiApp.MainFrame.RefreshProperty();

                        itiLabelTable.SetSelection = true;
                        m_bIsObjectCreating = true;
                        break;
                    case ItiEnumCreateOption.createRecogRegion:
                        ClearSelectObjectList(sender, true);
                        ItiRecogRegion itiRecogRegion = new ItiRecogRegion(Document);

                        itiRecogRegion.Region = new RectangleF(m_ptLBtnDown, new Size(1, 1));
                        Document.m_listObjects.Add(itiRecogRegion);

                        _selected_objects.Add(itiRecogRegion);
                        ItiApp.MainFrame.RefreshProperty();

                        itiRecogRegion.SetSelection = true;
                        m_bIsObjectCreating = true;
                        break;
                    case ItiEnumCreateOption.createOCRRegion:
                        ClearSelectObjectList(sender, true);
                        ItiOCRRegion ItiOCRRegion = new ItiOCRRegion(Document);

                        ItiOCRRegion.Region = new RectangleF(m_ptLBtnDown, new Size(1, 1));
                        Document.m_listObjects.Add(ItiOCRRegion);

                        _selected_objects.Add(ItiOCRRegion);
                        ItiApp.MainFrame.RefreshProperty();

                        ItiOCRRegion.SetSelection = true;
                        m_bIsObjectCreating = true;
                        break;
                    case ItiEnumCreateOption.createQrcode:
                        ClearSelectObjectList(sender, true);
                        ItiQRCode itiQRCode = new ItiQRCode(Document);

                        if (sPreName != "")//オブジェクトクリックにより作成された場合
                            itiQRCode.Name = sPreName;
                        if (Document.IsUsedName(itiQRCode.Name, ref nModeWrd, 0))
                            itiQRCode.Name = Document.GetProperName(itiQRCode.GetType(), itiQRCode.Index);

                        itiQRCode.Region = new RectangleF(m_ptLBtnDown, new Size(1, 1));

                        // The QR text and error-correction level come from the current QR property
                        // page values.
                        string sQRCodeText = ItiApp.MainFrame.m_prpQRCode.m_curQRCodeText;
                        string sQRCodeLevel = ItiApp.MainFrame.m_prpQRCode.m_curQRCodeEccLevel;
                        int nLevel = ItiApp.MainFrame.m_prpQRCode.m_curnEccLevel;
                        // An empty level falls back to "L".
                        if (sQRCodeLevel == "") sQRCodeLevel = "L";

                        itiQRCode.m_QRCodeText = sQRCodeText;
                        itiQRCode.m_QRCodeEccLevel = sQRCodeLevel;
                        itiQRCode.m_nEccLevel = nLevel;

                        // Maps "L", "M" and "Q" to their QRCoder levels. Any other string,
                        // including "H", maps to level H.
                        QRCoder.QRCodeGenerator.ECCLevel eccLevel =
                            sQRCodeLevel == "L" ? QRCoder.QRCodeGenerator.ECCLevel.L :
                            sQRCodeLevel == "M" ? QRCoder.QRCodeGenerator.ECCLevel.M :
                            sQRCodeLevel == "Q" ? QRCoder.QRCodeGenerator.ECCLevel.Q : QRCoder.QRCodeGenerator.ECCLevel.H;

                        QRCoder.QRCodeGenerator qrGenerator = new QRCoder.QRCodeGenerator();
                        // The last argument turns off forced UTF-8 encoding in QRCoder.
                        QRCoder.QRCodeData qrCodeData = qrGenerator.CreateQrCode(sQRCodeText, eccLevel, false);

                        QRCoder.QRCode qrCode = new QRCoder.QRCode(qrCodeData);

                        // Any image the new object already holds is disposed before it is
                        // replaced.
                        if (itiQRCode.m_QRCodeImage != null)
                            itiQRCode.m_QRCodeImage.Dispose();

                        // Renders with QRCoder at 20 pixels per module, black modules on white,
                        // quiet zone included.
                        itiQRCode.m_QRCodeImage = qrCode.GetGraphic(20, Color.Black, Color.White, true);

                        // The QR object is added to the document only after its image has been
                        // generated.
                        Document.m_listObjects.Add(itiQRCode);
                        itiQRCode.m_bIsCreating = true;

                        _selected_objects.Add(itiQRCode);

                        ItiApp.MainFrame.RefreshProperty();
                        itiQRCode.SetSelection = true;
                        m_bIsObjectCreating = true;
                        break;
                    case ItiEnumCreateOption.createBarcode:
                        ClearSelectObjectList(sender, true);
                        ItiBarCode itiBarCode = new ItiBarCode(Document);

                        if (sPreName != "")//オブジェクトクリックにより作成された場合
                            itiBarCode.Name = sPreName;
                        if (Document.IsUsedName(itiBarCode.Name, ref nModeWrd, 0))
                            itiBarCode.Name = Document.GetProperName(itiBarCode.GetType(), itiBarCode.Index);

                        // Every barcode setting is copied from the current values of the barcode
                        // property page, so a new barcode matches what that page shows.
                        itiBarCode.Region = new RectangleF(m_ptLBtnDown, new Size(1, 1));

                        itiBarCode.m_BarCodeText = ItiApp.MainFrame.m_prpBarCode.m_curBarCodeText;
                        itiBarCode.m_BarCodeType = ItiApp.MainFrame.m_prpBarCode.m_curBarCodeType;
                        itiBarCode.m_nType = ItiApp.MainFrame.m_prpBarCode.m_curnType;
                        itiBarCode.m_showText = ItiApp.MainFrame.m_prpBarCode.m_curShowText;
                        itiBarCode.m_codePosition = ItiApp.MainFrame.m_prpBarCode.m_curCodePosition;
                        itiBarCode.m_distance = ItiApp.MainFrame.m_prpBarCode.m_curDistance;
                        itiBarCode.m_checkDigit = ItiApp.MainFrame.m_prpBarCode.m_curCheckDigit;
                        itiBarCode.m_nCheckDigit = ItiApp.MainFrame.m_prpBarCode.m_curnCheckDigit;
                        itiBarCode.m_showCheckDigit = ItiApp.MainFrame.m_prpBarCode.m_curShowCheckDigit;
                        itiBarCode.m_startCharacter = ItiApp.MainFrame.m_prpBarCode.m_curStartCharacter;
                        itiBarCode.m_nStartCharacter = ItiApp.MainFrame.m_prpBarCode.m_curnStartCharacter;
                        itiBarCode.m_endCharacter = ItiApp.MainFrame.m_prpBarCode.m_curEndCharacter;
                        itiBarCode.m_nEndCharacter = ItiApp.MainFrame.m_prpBarCode.m_curnEndCharacter;
                        itiBarCode.m_strFontName = ItiApp.MainFrame.m_prpBarCode.m_curFontName;
                        itiBarCode.m_fontSize = ItiApp.MainFrame.m_prpBarCode.m_curFontSize;
                        itiBarCode.m_bFontSizeAuto = ItiApp.MainFrame.m_prpBarCode.m_curFontSizeAuto;
                        itiBarCode.m_fBarHeight = ItiApp.MainFrame.m_prpBarCode.m_curBarHeight;
                        itiBarCode.m_fNarrowWidth = ItiApp.MainFrame.m_prpBarCode.m_curNarrow;
                        itiBarCode.m_fCharacterSpace = ItiApp.MainFrame.m_prpBarCode.m_curCharacterSpace;
                        itiBarCode.m_fRatio = ItiApp.MainFrame.m_prpBarCode.m_curRatio;
                        itiBarCode.m_fViewPercent = ItiApp.MainFrame.m_prpBarCode.m_curPercent;

                        BarCoder.Barcode_Ext barcodeObject = itiBarCode.GetBarcodeImageObject();

                        Document.m_listObjects.Add(itiBarCode);
                        itiBarCode.m_bIsCreating = true;

                        _selected_objects.Add(itiBarCode);

                        ItiApp.MainFrame.RefreshProperty();
                        itiBarCode.SetSelection = true;
                        m_bIsObjectCreating = true;
                        break;
                    // Zoom-in does nothing here, and the second switch makes it return before the
                    // resize step.
                    case ItiEnumCreateOption.zoomIn:
                        break;
                }
                #region 中身が空のラベルでヒットテストを避ける方法
                // Rebuilt on every click that reaches here. It holds each unselected top-level
                // object followed by its children.
                Document.m_lstNotSelected_Objects.Clear();
                for (int i = 0; i < Document.m_listObjects.Count; i++)
                {
                    ItiDrawObject obj = Document.m_listObjects[i];
                    // Selected top-level objects are skipped together with all their children.
                    // Children of an unselected container are added whatever their own selection
                    // flag is.
                    if (obj.SetSelection)
                        continue;
                    Document.m_lstNotSelected_Objects.Add(obj);

                    if (obj is ItiGroup)
                    {
                        foreach (ItiDrawObject groupObj in ((ItiGroup)obj).m_listGroupObject)
                            Document.m_lstNotSelected_Objects.Add(groupObj);
                    }

                    // Table linkers contribute their linked rects, and ruled tables contribute
                    // each of their six child lists in turn.
                    if (obj is ItiTableLink)
                    {
                        foreach (ItiRect rcObj in ((ItiTableLink)obj).m_listLinkRect)
                            Document.m_lstNotSelected_Objects.Add(rcObj);
                    }

                    if (obj is ItiLabelTable)
                    {
                        foreach (ItiDrawObject rct in ((ItiLabelTable)obj).m_listRects)
                            Document.m_lstNotSelected_Objects.Add(rct);
                        foreach (ItiDrawObject chk in ((ItiLabelTable)obj).m_listChecks)
                            Document.m_lstNotSelected_Objects.Add(chk);
                        foreach (ItiDrawObject shp in ((ItiLabelTable)obj).m_listShapes)
                            Document.m_lstNotSelected_Objects.Add(shp);
                        foreach (ItiDrawObject img in ((ItiLabelTable)obj).m_listImages)
                            Document.m_lstNotSelected_Objects.Add(img);
                        foreach (ItiDrawObject qrc in ((ItiLabelTable)obj).m_listQrcode)
                            Document.m_lstNotSelected_Objects.Add(qrc);
                        foreach (ItiDrawObject brc in ((ItiLabelTable)obj).m_listBarcode)
                            Document.m_lstNotSelected_Objects.Add(brc);
                    }
                }
                // Puts back the option saved before the switch, undoing any change made by the
                // calls inside it.
                m_itiCreateOption = nMemory_SelectOption;
                #endregion

                // Only the creation options go on to the initial resize. Select, zoom-in and any
                // other option stop here.
                switch (nMemory_SelectOption)
                {
                    case ItiEnumCreateOption.createText:
                    case ItiEnumCreateOption.createImage:
                    case ItiEnumCreateOption.createShap:
                    case ItiEnumCreateOption.createRectSet:
                    case ItiEnumCreateOption.createTableLinker:
                    case ItiEnumCreateOption.createRecogRegion:
                    case ItiEnumCreateOption.createOCRRegion:
                    case ItiEnumCreateOption.createLabelTable:
                    case ItiEnumCreateOption.createChecker:
                    case ItiEnumCreateOption.createQrcode:
                    case ItiEnumCreateOption.createBarcode:
                        break;
                    default:
                        return;
                }
            }

            // Nothing is resized when ObjectCount is below 1.
            if (ObjectCount < 1) return;

            // The document's snap direction is forced to LeftTop for this first resize, and the
            // previous setting is put back only when ResizeObject returns true.
            ItiGridSnapDirection itiGridSnapDirect = Document.m_itiGridSnapDirect;
            Document.m_itiGridSnapDirect = ItiGridSnapDirection.LeftTop;
            // Round is the resize state used to grow the new 1×1 object from the click point.
            m_itiResizeState = ItiEnumResize.Round;
            if(!ResizeObject(sender, m_ptLBtnDown, 0)) return;
            Document.m_itiGridSnapDirect = itiGridSnapDirect;
            // After a successful resize, m_ptLBtnDown holds the top-left of the first selected
            // object's region instead of the raw click.
            this.m_ptLBtnDown = _selected_objects[0].Region.Location;
        }
    }
}

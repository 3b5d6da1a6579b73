/*
 * Handles the main frame's edit-menu commands that act on the current selection and manages the
 * floating toolbar forms. The edit commands work through View. They copy or paste a rect's text
 * and number format through ItiClipboard, set print and lock flags, select objects of one kind,
 * group or ungroup, and clear the selection. Most of them then set the document's IsModified flag,
 * refresh the property sheet and tool strip, and invalidate Workspace. For toolbars, a strip
 * dropped over the content panel is moved into a DockingForm, which FormMouse_Move then drags. A
 * double-click stores and then reloads the toolbar locations.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using BelneTo.PropSheet.Background;

namespace BelneTo
{
    /// <summary>
    /// ドキュメント編集エリアを埋め込んだメイン画面
    /// </summary>
    internal partial class MainFrame : Form, IMessageFilter
    {

        #region 編集メニュー-コピー形式
        /// <summary>
        /// コピー形式
        /// （ユーザが編集メニューで「コピー形式」を選択したときに呼ばれる）
        /// </summary>
        private void menuEditCopyFormat_Click(object sender, EventArgs e)
        {
            // Copy works only when exactly one object is selected and that object is an ItiRect;
            // in any other case the clipboard is left unchanged.
            if (this.View.ObjectCount != 1 || (this.View.SelctedObject as BelneTo.Objects.ItiRect) == null) return;
            BelneTo.MainClasses.ItiClipboard.SetData(this.View.SelctedObject as BelneTo.Objects.ItiRect);

            // Refreshes the tool strip after the clipboard content has changed.
            this.UpdateToolStrip();
        }
        #endregion

        #region 編集メニュー-書式貼付
        /// <summary>
        /// 書式貼付
        /// （ユーザが編集メニューで「書式貼付」を選択したときに呼ばれる）
        /// </summary>
        private void menuEditPasteFormat_Click(object sender, EventArgs e)
        {
            if (this.View.ObjectCount < 1) return;
            // While the rect property sheet's m_bInputSettle flag is false, the paste is refused
            // with a message box and nothing is changed.
            if (BelneTo.PropSheet.ItiPrpRect.m_bInputSettle == false)
            {
                MessageBox.Show(BelneTo.Properties.Resources.MsgEquInputSettle, Application.ProductName);
                return;
            }
            if (this.View.ObjectCount > 0)
            {
                // If the primary selected object is an ItiRectSet, the command goes to
                // RectSetDlgFunction with the same sender, and the format clipboard is not read.
                BelneTo.Objects.ItiRectSet rectSet = this.View.SelctedObject as BelneTo.Objects.ItiRectSet;
                if (rectSet != null)
                {
                    this.View.RectSetDlgFunction(sender, rectSet);
                    return;
                }
            }
            if (BelneTo.MainClasses.ItiClipboard.ContainsFormat() == false) return;

            // The undo snapshot over the range 0 to int.MaxValue is taken before any property is
            // written, so one undo restores every rect changed in the loop below.
            BelneTo.MainClasses.ItiUndoRedoAction.Add(this.Document, 0, int.MaxValue);
            BelneTo.Objects.ItiRect format = BelneTo.MainClasses.ItiClipboard.GetFormat();
            if (format == null) return;

            // Every selected object is visited, but only ItiRect instances are changed; other
            // kinds in a mixed selection are skipped silently.
            foreach (BelneTo.Objects.ItiDrawObject obj in this.View.SelctedObjectAll)
            {
                BelneTo.Objects.ItiRect rect = obj as BelneTo.Objects.ItiRect;
                if (rect == null) continue;

                rect.DefaultFontSizeAutoLimit = format.DefaultFontSizeAutoLimit;
                rect.DefaultFontSizeMin = format.DefaultFontSizeMin;
                rect.DefaultFontSizeMax = format.DefaultFontSizeMax;
                rect.TypographyUseState = format.TypographyUseState;
                // Insertion, prefix/suffix, hidden-character and date-format settings are copied
                // only to a rect that is bound to a table field (TableFieldIndex not -1) and is
                // not a table cell number; other rects keep their own values.
                if (rect.IsTableCellNumber == false && rect.TableFieldIndex != -1)
                {
                    rect.UseInsertion = format.UseInsertion;
                    rect.SpinInsertionPre = format.SpinInsertionPre;
                    rect.SpinInsertionSuf = format.SpinInsertionSuf;
                    rect.UsePreSuffix = format.UsePreSuffix;
                    rect.PrefixText = format.PrefixText;
                    rect.SuffixText = format.SuffixText;
                    rect.UseHideChar = format.UseHideChar;
                    rect.HideText = format.HideText;
                    rect.SPDateFormat = format.SPDateFormat;
                    rect.SPDateFormatBefore = format.SPDateFormatBefore;
                    rect.SPDateFormatAfter = format.SPDateFormatAfter;
                }
                // A fixed-cell format detaches the target from its table field by setting
                // TableFieldIndex to -1 before UseFixCell is assigned.
                if (format.UseFixCell == true) rect.TableFieldIndex = -1;
                rect.UseFixCell = format.UseFixCell;
                // The fixed row and column indexes are copied whenever the format uses a fixed
                // cell.
                if (rect.UseFixCell != format.UseFixCell || format.UseFixCell == true)
                {
                    rect.TableFixRowIndex = format.TableFixRowIndex;
                    rect.TableFixColIndex = format.TableFixColIndex;
                }
                rect.FontAutoSize = format.FontAutoSize;
                rect.AlignTextHorizon = format.AlignTextHorizon;
                rect.AlignTextVertical = format.AlignTextVertical;
                rect.CharDistance = format.CharDistance;
                rect.LineSpace = format.LineSpace;
                rect.fontSize = format.fontSize;
                rect.fontName = format.fontName;
                rect.fontStyle = format.fontStyle;
                rect.fontColor = format.fontColor;
                rect.Vertical = format.Vertical;
                rect.Curl = format.Curl;
                rect.SetMargin(format.GetMargin());
                rect.m_nTransparent = format.m_nTransparent;
                rect.IsFixCharNum = format.IsFixCharNum;
                rect.NumPerRows = format.NumPerRows;
                rect.NumOfRows = format.NumOfRows;
                rect.Trim = format.Trim;
                rect.NumericConvertState = format.NumericConvertState;
                // CopyFormat is set to true only when the format's DateTimeFormat is empty, and it
                // is reset to false after the date properties. Any setter below that reads it
                // therefore sees true only in that case.
                if (format.DateTimeFormat == "") rect.CopyFormat = true;
                rect.DefaultShiftDateTimeState = format.DefaultShiftDateTimeState;
                // The shift amount is copied only when shifting is enabled; otherwise the target
                // keeps its previous DefaultShiftDateTime.
                if (rect.DefaultShiftDateTimeState == true) rect.DefaultShiftDateTime = format.DefaultShiftDateTime;
                rect.DateTimeFormat = format.DateTimeFormat;
                rect.DefaultDateFormat = format.DefaultDateFormat;
                rect.DefaultDateFormatState = format.DefaultDateFormatState;
                // As with the shift, DateTimeFormatStyle is copied only when the default date
                // format state is on.
                if (rect.DefaultDateFormatState == true) rect.DateTimeFormatStyle = format.DateTimeFormatStyle;
                rect.CopyFormat = false;
                rect.m_bHideZero = format.m_bHideZero;
                // When the target auto-sizes its font and the format is no-wrap, NoWrap is
                // assigned while FontAutoSize is temporarily false, and auto-size is then turned
                // back on. Any setter logic for NoWrap therefore runs with auto-size off.
                if (rect.FontAutoSize == true && format.NoWrap == true)
                {
                    rect.FontAutoSize = false;
                    rect.NoWrap = format.NoWrap;
                    rect.FontAutoSize = true;
                }
                else
                {
                    rect.NoWrap = format.NoWrap;
                }
                rect.m_bNoBackInPrint = format.m_bNoBackInPrint;
                rect.m_bUseComma = format.m_bUseComma;
                rect.m_enumCurrencyIdx = format.m_enumCurrencyIdx;
                rect.m_enumNumPoint = format.m_enumNumPoint;
                rect.m_enumRound = format.m_enumRound;
                // Called only after the comma, currency, decimal-point and rounding fields are
                // assigned, so the rebuilt number format uses the pasted values.
                rect.MakeFormatNumber();
            }
            // The document is marked modified even if no selected object was an ItiRect.
            ItiApp.MainFrame._iti6document.IsModified = true;
            this.ShowProperty();
            ItiApp.MainFrame.UpdateToolStrip();
            ItiApp.MainFrame.Workspace.Invalidate();
        }
        #endregion

        #region 編集メニュー-印刷対象
        /// <summary>
        /// 印刷対象
        /// （ユーザが編集メニューで「印刷対象」を選択したときに呼ばれる）
        /// </summary>
        private void menuChkObjectPrint_Click(object sender, EventArgs e)
        {
            // The refresh below runs with IsLoading set to true, so any call to this handler
            // during that refresh returns here without changing objects.
            if (this.IsLoading == true) return;
            foreach (BelneTo.Objects.ItiDrawObject obj in this.View.SelctedObjectAll)
            {
                // The type test is an exact match, so subclasses of ItiRect, ItiCheck or ItiImage
                // are not changed. The value always comes from contextChkObjectPrint, whichever
                // control raised the event.
                if (obj.GetType() == typeof(BelneTo.Objects.ItiRect) || obj.GetType() == typeof(BelneTo.Objects.ItiCheck) ||
                    obj.GetType() == typeof(BelneTo.Objects.ItiImage))
                    obj.IsPrinted = contextChkObjectPrint.Checked;
            }
            this.IsLoading = true;
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame.ShowProperty();
            this.IsLoading = false;
        }
        #endregion

        #region 編集メニュー-ロック
        /// <summary>
        /// ロック
        /// （ユーザが編集メニューで「ロック」を選択したときに呼ばれる）
        /// </summary>
        private void menuChkObjectLock_Click(object sender, EventArgs e)
        {
            // Locking cascades one level. Each member of a group and each rect of a label table
            // receives the same lock state as its container, and then the container itself is set.
            foreach (BelneTo.Objects.ItiDrawObject obj in this.View.SelctedObjectAll)
            {
                if (obj is BelneTo.Objects.ItiGroup)
                {
                    BelneTo.Objects.ItiGroup group = (BelneTo.Objects.ItiGroup)obj;
                    foreach (BelneTo.Objects.ItiDrawObject o in group.m_listGroupObject) o.SetLockRegion = this.contextChkObjectLock.Checked;
                }
                else if (obj is BelneTo.Objects.ItiLabelTable)
                {
                    BelneTo.Objects.ItiLabelTable labtable = (BelneTo.Objects.ItiLabelTable)obj;
                    foreach (BelneTo.Objects.ItiRect rect in labtable.m_listRects) rect.SetLockRegion = this.contextChkObjectLock.Checked;
                }
                obj.SetLockRegion = this.contextChkObjectLock.Checked;
            }
            // As in the print-target handler, IsLoading is true during the UI refresh and is
            // cleared at the end.
            this.IsLoading = true;

            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame.ShowProperty();
            // An operation log entry is written only when the context-menu item raised the event
            // and the lock is being turned on; unlocking is not logged.
            if (sender == this.contextChkObjectLock && this.contextChkObjectLock.Checked == true)
            {
                //ローカルログに格納
                ItiApp.SetOpLogs(ItiEnumOpLog.PM_lock_this_object);
            }

            this.IsLoading = false;
        }

        #endregion

        #region 編集メニュー-すべて選択
        /// <summary>
        /// すべて選択
        /// （ユーザが編集メニューで「すべて選択」を選択したときに呼ばれる）
        /// </summary>
        private void menuEditSelectAll_Click(object sender, EventArgs e)
        {
            // CanDoOperation gates the command, and SelectAll then selects by the kind given in
            // the option; the other select-by-kind handlers follow the same pattern.
            if (!this.CanDoOperation(sender, false)) return;
            this.View.SelectAll(ItiEnumCreateOption.select);
        }
        #endregion

        #region 編集メニュー-テキスト選択
        /// <summary>
        /// テキスト選択
        /// （ユーザが編集メニューで「テキスト選択」を選択したときに呼ばれる）
        /// </summary>
        private void menuEditSelectText_Click(object sender, EventArgs e)
        {
            // Text selection does not call CanDoOperation. It uses the same settle check and
            // ItiRectSet delegation as the paste-format command before selecting text objects.
            if (BelneTo.PropSheet.ItiPrpRect.m_bInputSettle == false)
            {
                MessageBox.Show(BelneTo.Properties.Resources.MsgEquInputSettle, Application.ProductName);
                return;
            }
            if (this.View.ObjectCount > 0)
            {
                BelneTo.Objects.ItiRectSet rectSet = this.View.SelctedObject as BelneTo.Objects.ItiRectSet;
                if (rectSet != null)
                {
                    this.View.RectSetDlgFunction(sender, rectSet);
                    return;
                }
            }
            this.View.SelectAll(ItiEnumCreateOption.createText);
        }
        #endregion

        #region 編集メニュー-図形選択
        /// <summary>
        /// 図形選択
        /// （ユーザが編集メニューで「図形選択」を選択したときに呼ばれる）
        /// </summary>
        private void menuEditSelectShape_Click(object sender, EventArgs e)
        {
            if (!this.CanDoOperation(sender, false)) return;
            this.View.SelectAll(ItiEnumCreateOption.createShap);
        }
        #endregion

        #region 編集メニュー-画像選択
        /// <summary>
        /// 画像選択
        /// （ユーザが編集メニューで「画像選択」を選択したときに呼ばれる）
        /// </summary>
        private void menuEditSelectImage_Click(object sender, EventArgs e)
        {
            if (!this.CanDoOperation(sender, false)) return;
            this.View.SelectAll(ItiEnumCreateOption.createImage);
        }
        #endregion

        #region 編集メニュー-チェック選択
        /// <summary>
        /// チェック選択
        /// （ユーザが編集メニューで「チェック選択」を選択したときに呼ばれる）
        /// </summary>
        private void menuEditSelectCheck_Click(object sender, EventArgs e)
        {
            if (!this.CanDoOperation(sender, false)) return;
            this.View.SelectAll(ItiEnumCreateOption.createChecker);
        }
        #endregion

        #region 編集メニュー-二次元コード選択
        /// <summary>
        /// 二次元コード
        /// ユーザが編集メニューで「二次元コード選択」を選択したときに呼ばれる）
        /// </summary>
        private void menuEditSelectQrcode_Click(object sender, EventArgs e)
        {
            if (!this.CanDoOperation(sender, false)) return;
            this.View.SelectAll(ItiEnumCreateOption.createQrcode);
        }
        #endregion

        #region 編集メニュー-バーコード選択
        /// <summary>
        /// バーコード
        ///（ユーザが編集メニューで「バーコード選択」を選択したときに呼ばれる）
        /// </summary>
        private void menuEditSelectBarcode_Click(object sender, EventArgs e)
        {
            if (!this.CanDoOperation(sender, false)) return;
            this.View.SelectAll(ItiEnumCreateOption.createBarcode);
        }
        #endregion

        #region 編集メニュー-グループ
        /// <summary>
        /// グループ
        ///（ユーザが編集メニューで「グループ」を選択したときに呼ばれる）
        /// </summary>
        private void toolEditGroup_Click(object sender, EventArgs e)
        {
            if (!this.CanDoOperation(sender, false)) return;
            // After grouping, the property sheet is cleared, while ungrouping calls ShowProperty;
            // in both cases the document is marked modified.
            this.View.GroupObjects();
            this.ClearProperty();
            ItiApp.MainFrame._iti6document.IsModified = true;
            this.UpdateToolStrip();
        }
        #endregion

        #region 編集メニュー-グループ解除
        /// <summary>
        /// グループ解除
        ///（ユーザが編集メニューで「グループ解除」を選択したときに呼ばれる）
        /// </summary>
        private void toolEditUnGroup_Click(object sender, EventArgs e)
        {
            if (!this.CanDoOperation(sender, false)) return;
            this.View.UnGroupObjects();
            this.ShowProperty();
            ItiApp.MainFrame._iti6document.IsModified = true;
            this.UpdateToolStrip();
        }
        #endregion

        #region 編集メニュー-選択解除
        /// <summary>
        /// 選択解除
        ///（ユーザが編集メニューで「選択解除」を選択したときに呼ばれる）
        /// </summary>
        private void menuEditClearSelection_Click(object sender, EventArgs e)
        {
            if (!this.CanDoOperation(sender, false)) return;
            // Empties the selection list on Workspace, then clears the property sheet, because
            // nothing is selected anymore.
            this.View.ClearSelectObjectList(this.Workspace, true);
            this.ClearProperty();
            // Redraws the workspace after the selection list is emptied.
            this.Workspace.Invalidate();
            this.UpdateToolStrip();
        }
        #endregion

        #region 編集メニュー-選択反転
        #endregion


        #region 文字／図形作成ツールバー
        /// <summary>
        /// ドラッグ開始時イベント／文字／図形作成ツールバー
        /// </summary>
        private void toolCreateShapeBeginDrag(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// ドラッグ後修正イベント／文字／図形作成ツールバー
        /// </summary>
        private void toolCreateShapeEndDrag(object sender, EventArgs e)
        {
        }
        #endregion

        #region 編集ツールバー
        /// <summary>
        /// ドラッグ開始時イベント／編集ツールバー
        /// </summary>
        private void toolEditBeginDrag(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// ドラッグ後修正イベント／編集ツールバー
        /// </summary>
        private void toolEditEndDrag(object sender, EventArgs e)
        {
        }
        #endregion

        #region アレンジツールバー
        /// <summary>
        /// ドラッグ開始時イベント／アレンジツールバー
        /// </summary>
        private void toolArrangeObjectBeginDrag(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// ドラッグ後修正イベント／アレンジツールバー
        /// </summary>
        private void toolArrangeObjectEndDrag(object sender, EventArgs e)
        {
        }
        #endregion

        #region オブジェクト操作ツールバー
        /// <summary>
        /// ドラッグ開始時イベント／オブジェクト操作ツールバー
        /// </summary>
        private void toolControlObjectBeginDrag(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// ドラッグ後修正イベント／オブジェクト操作ツールバー
        /// </summary>
        private void toolControlObjectEndDrag(object sender, EventArgs e)
        {
        }
        #endregion

        #region オブジェクト作成ツールバー
        /// <summary>
        /// ドラッグ開始時イベント／オブジェクト作成ツールバー
        /// </summary>
        private void toolCreateObjectsBeginDrag(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// ドラッグ後修正イベント／オブジェクト作成ツールバー
        /// </summary>
        private void toolCreateObjectsEndDrag(object sender, EventArgs e)
        {
        }
        #endregion

        #region 標準ツールバー
        /// <summary>
        /// ドラッグ開始時イベント／標準ツールバー
        /// </summary>
        private void toolStandardBeginDrag(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// ドラッグ後修正イベント／標準ツールバー
        /// </summary>
        private void toolStandardEndDrag(object sender, EventArgs e)
        {
        }
        #endregion

        #region ツールストリップドラッグ後修正
        /// <summary>
        /// ドラッグ後修正イベント共通
        /// </summary>
        private void ToolStripEndDrag(DockingForm frm, ToolStrip toolStrip)
        {
            // The cursor is converted to content-panel client coordinates so it can be tested
            // against the panel's client rectangle.
            Rectangle rect = toolStripContainer.ContentPanel.ClientRectangle;
            Point pt = toolStripContainer.ContentPanel.PointToClient(
                new Point(Control.MousePosition.X, Control.MousePosition.Y));
            // The strip is floated only if its form is hidden and the drop point lies inside the
            // content panel. Otherwise only the strip's current location is recorded in
            // toolOrgLocation.
            if (frm.Visible == false && rect.Contains(pt) == true)
            {
                // Keeps a reference to the ToolStripPanel the strip was docked in before it is
                // reparented.
                frm.parentPanel = (ToolStripPanel)toolStrip.Parent;

                // Adding the strip to the form's Controls moves it out of its previous parent,
                // because a WinForms control has one parent.
                frm.Controls.Add(toolStrip);
                toolStrip.GripStyle = ToolStripGripStyle.Hidden;
                // The strip sits below a title area of toolFormTitleHeight pixels. For example, a
                // 200x25 strip with a title height of 18 gives a client size of 200x43.
                toolStrip.Location = new Point(0, toolFormTitleHeight);

                // The form's location is in this frame's client coordinates because the form is
                // added below as a child control of the main frame.
                frm.Location = this.PointToClient(
                    new Point(Control.MousePosition.X, Control.MousePosition.Y));
                frm.ClientSize = new Size(toolStrip.Size.Width, toolStrip.Size.Height + toolFormTitleHeight);

                frm.ShowForm();

                // The form is added to the main frame only after ShowForm, and it is brought to
                // front so it draws above the other child controls.
                this.Controls.Add(frm);
                frm.BringToFront();
            }
            else frm.toolOrgLocation = toolStrip.Location;
        }
        #endregion

        #region 編集ボタン左ダブルクリック
        /// <summary>
        /// 編集ボタン左ダブルクリック
        /// </summary>
        private void EditFormDoubleClick(object sender, MouseEventArgs e)
        {
            // Storing and then immediately loading re-applies the saved toolbar layout from the
            // locations just stored; the other double-click handlers do the same.
            ItiApp.MainFrame.StoreToolbarLocation();
            ItiApp.MainFrame.LoadToolbarLocation();
        }
        #endregion

        #region アレンジオブジェクトボタン左ダブルクリック
        /// <summary>
        /// アレンジオブジェクトボタン左ダブルクリック
        /// </summary>
        private void ArrangeObjectFormDoubleClick(object sender, MouseEventArgs e)
        {
            // Same store-then-load sequence for the arrange-object toolbar form.
            ItiApp.MainFrame.StoreToolbarLocation();
            ItiApp.MainFrame.LoadToolbarLocation();
        }
        #endregion

        #region オブジェクト操作ボタン左ダブルクリック
        /// <summary>
        /// オブジェクト操作ボタン左ダブルクリック
        /// </summary>
        private void ControlObjectFormDoubleClick(object sender, MouseEventArgs e)
        {
            // Same store-then-load sequence for the object-control toolbar form.
            ItiApp.MainFrame.StoreToolbarLocation();
            ItiApp.MainFrame.LoadToolbarLocation();
        }
        #endregion

        #region オブジェクト生成ボタン左ダブルクリック
        /// <summary>
        /// オブジェクト生成ボタン左ダブルクリック
        /// </summary>
        private void CreateObjectsFormDoubleClick(object sender, MouseEventArgs e)
        {
            // Same store-then-load sequence for the object-creation toolbar form.
            ItiApp.MainFrame.StoreToolbarLocation();
            ItiApp.MainFrame.LoadToolbarLocation();
        }
        #endregion

        #region 文字オブジェクト生成ボタン左ダブルクリック
        /// <summary>
        /// 文字オブジェクト生成ボタン左ダブルクリック
        /// </summary>
        private void CreateShapeFormDoubleClick(object sender, MouseEventArgs e)
        {
            // Same store-then-load sequence for the shape-creation toolbar form.
            ItiApp.MainFrame.StoreToolbarLocation();
            ItiApp.MainFrame.LoadToolbarLocation();
        }
        #endregion

        #region 標準ボタン左ダブルクリック
        /// <summary>
        /// 標準ボタン左ダブルクリック
        /// </summary>
        private void StandardFormDoubleClick(object sender, EventArgs e)
        {
            // Same store-then-load sequence for the standard toolbar form, which is wired with
            // EventArgs rather than MouseEventArgs.
            ItiApp.MainFrame.StoreToolbarLocation();
            ItiApp.MainFrame.LoadToolbarLocation();
        }
        #endregion

        #region フォームドラッグイベント
        /// <summary>
        /// マウスボタンを押しながら移動したとき
        /// </summary>
        public void FormMouse_Move(object sender, MouseEventArgs e)
        {
            // Only a left-button drag moves the form; any other button, or no button, is ignored.
            if (e.Button != MouseButtons.Left) return;

            // The sender must be a DockingForm; any other sender throws InvalidCastException here.
            DockingForm frm = (DockingForm)sender;

            Point pt = this.PointToClient(Cursor.Position);
            // Subtracting the grab offset ptInFormStart keeps the grabbed point under the cursor.
            // For example, a cursor at (300,200) with an offset of (10,5) places the form at
            // (290,195).
            pt.Offset(-frm.ptInFormStart.X, -frm.ptInFormStart.Y);
            frm.Location = pt;
        }
        #endregion

        #region フォームマウスアップイベント
        /// <summary>
        /// The mouse-up handlers for each floating toolbar form have empty bodies, so releasing the
        /// mouse on a form takes no action here.
        /// </summary>
        public void formStandardMouseUp(object sender, MouseEventArgs e)
        {
        }
        public void formEditMouseUp(object sender, MouseEventArgs e)
        {
        }
        public void formCreateObjectsMouseUp(object sender, MouseEventArgs e)
        {
        }
        public void formCreateShapeMouseUp(object sender, MouseEventArgs e)
        {
        }
        public void formArrangeObjectMouseUp(object sender, MouseEventArgs e)
        {
        }
        public void formControlObjectMouseUp(object sender, MouseEventArgs e)
        {
        }
        #endregion
    }
}

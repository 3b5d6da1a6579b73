/*
 * These main-window handlers respond to object-menu and toolbar commands. They put the view into a
 * creation mode for a chosen object kind, flip fill and lock flags on selected or on all objects,
 * and toggle display aids and tool windows. They also reset settings to factory state and start
 * scanning or mark-sheet printing. The editing handlers add an undo entry before changing any
 * flag, then mark the document modified and refresh the toolbar, property panel and workspace.
 * Before changing mode, most creation handlers let a selected table object's dialog finish its
 * pending work, and they stop if that call returns false. A mode-entry code is stored in
 * ItiApp.g_nOpLog or written through ItiApp.SetOpLogs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using FarPoint.Win.Spread;
using BelneTo.Objects;
using BelneTo.PropSheet;
using BelneTo.MainClasses;
using BelneTo.PropSheet.Commons;

namespace BelneTo
{
    partial class MainFrame
    {

        //*********************************************************************
        //　帳票ファイル編集
        //*********************************************************************
        public void toolStripCreateShape_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            //オブジェクトを選択している場合
            if (View.ObjectCount > 0)
            {
                //オブジェクトが表（罫線）オブジェクトである場合？
                if (View.SelctedObject is ItiRectSet)
                {
                    // Only a single selected table object gets this check; with no selection, or
                    // with another kind selected, creation mode is entered directly.
                    ItiRectSet obj = (ItiRectSet)View.SelctedObject;
                    //表（罫線）のダイヤログ内から行う処理があれば処理を行ない、戻り値がfalseの場合は、処理を中止
                    if (!View.RectSetDlgFunction(sender, obj)) return;
                }
            }

            // Creation mode must be set before CreatingShape so that the preview panel and the
            // next mouse actions on the workspace use shape creation.
            View.m_itiCreateOption = ItiEnumCreateOption.createShap;
            // The shape kind comes from the clicked button's position in its tool strip plus one.
            // For example, the third button has index 2 and gives shape value 3, so button order
            // has to match the ItiKindShape numbering.
            View.CreatingShape = (ItiKindShape)(((ToolStrip)sender).Items.IndexOf(e.ClickedItem) + 1);

            // The chosen shape number is also stored in the registry auto values, as the named
            // menu cases below do.
            ItiRegistry.AutoValue.ItiShapeNType = (int)View.CreatingShape;
            // The selection is cleared before the preview panel is prepared, so the new shape is
            // not combined with objects that were selected earlier.
            View.ClearSelectObjectList(sender, true);
            readyToPreviewPanel(ItiEnumCreateOption.createShap);

            // The whole workspace is redrawn and given focus so that the next input reaches the
            // drawing area.
            Workspace.Invalidate();
            Workspace.Focus();
        }

        // オブジェクトの塗りつぶし
        private void menuObjectTransparency_Click(object sender, EventArgs e)
        {
            // bIsColor becomes true if any selected non-group object, or any member of a selected
            // group, already has IsNoBackColor set. Every object then gets the opposite, so a
            // mixed selection becomes filled and only a selection with no transparent object
            // becomes transparent.
            bool bIsColor = false;
            // The undo entry is added before any flag changes, so undo brings back the state from
            // before the toggle.
            ItiUndoRedoAction.Add(Document, 0, int.MaxValue);

            foreach (ItiDrawObject obj in View.SelctedObjectAll)
            {
                // Group objects themselves are skipped here; only their members are checked, by
                // the branch below.
                if (!(obj is ItiGroup) && obj.IsNoBackColor)
                {
                    bIsColor = true;
                    break;
                }
            
                // The break inside this loop leaves only the member loop, but bIsColor is already
                // true, so the rest of the outer loop cannot change the result.
                if (obj is ItiGroup)
                {
                    // リスト内のオブジェクトも着色をチェック
                    foreach (ItiDrawObject s in ((ItiGroup)obj).m_listGroupObject)
                    {
                        if (s.IsNoBackColor)
                        {
                            bIsColor = true;
                            break;
                        }
                    }
                }
            }

            // Each changed object's clip region is unioned into this region, which is then passed
            // to Invalidate for the repaint.
            Region clipregion = new Region();

            foreach (ItiDrawObject obj in View.SelctedObjectAll)
            {
                // For a group, only the members get the new flag and the group object itself is
                // left as it is, the same split used in the check above.
                if (!(obj is ItiGroup))
                    obj.IsNoBackColor = !bIsColor;
                else if (obj is ItiGroup)
                {
                    // リスト内のオブジェクトも着色を変更
                    ItiGroup g = obj as ItiGroup;
                    foreach (ItiDrawObject s in g.m_listGroupObject)
                        s.IsNoBackColor = !bIsColor;
                }

                clipregion.Union(obj.ClipRegion());
            }

            // The document is marked modified through the application's main frame reference.
            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
            ShowProperty();
            Workspace.Invalidate(clipregion);

            // The operation log is written only when the toggle set IsNoBackColor to false.
            if (bIsColor)
                ItiApp.SetOpLogs(ItiEnumOpLog.M_transparent_display_of_objects);
        }

        // オブジェクトの新規作成
        private void menuObjectNew_Click(object sender, EventArgs e)
        {
            // While the view is held, no creation mode can be entered from these menu items.
            if (bIsHoldView)
                return;

            // In continuous-form mode, the table-link and label-table-link items are refused with
            // a message, and the mode stays unchanged.
            if (Document.m_bIsContinueModeOn)
            {
                if (((ToolStripMenuItem)sender).Name.Equals("menuObjectNewTableLinker") || ((ToolStripMenuItem)sender).Name.Equals("menuObjectNewLabelTableLnk"))
                {
                    MessageBox.Show("連続帳票モードの有効時は、表オブジェクト\nおよびラベルオブジェクトは作成できません。");
                    return;
                }
            }

            // This first pass only runs the pending-dialog check for the creation items. The
            // select item and the field-info item skip it.
            switch (((ToolStripMenuItem)sender).Name)
            {
                case "menuObjectNewText":
                case "menuObjectNewCheck":
                case "menuObjectNewMatrix":
                case "menuObjectShapeNewLine":
                case "menuObjectShapeRect":
                case "menuObjectShapeRound":
                case "menuObjectShapeRoundRect":
                case "menuObjectShapeHeart":
                case "menuObjectShapeDiamond":
                case "menuObjectShapeStar":
                case "menuObjectShapeCheck1":
                case "menuObjectShapeCheck2":
                case "menuObjectNewImage":
                case "menuObjectNewTableLinker":
                case "menuObjectNewLabelTableLnk":
                case "menuObjectNewQrcode":
                case "menuObjectNewBarcode":
                case "menuObjectRecognize":
                    //オブジェクトを選択している場合
                    if (View.ObjectCount > 0)
                    {
                        //オブジェクトが表（罫線）オブジェクトである場合？
                        if (View.SelctedObject is ItiRectSet)
                        {
                            ItiRectSet obj = (ItiRectSet)View.SelctedObject;
                            //表（罫線）のダイヤログ内から行う処理があれば処理を行ない、戻り値がfalseの場合は、処理を中止
                            if (!View.RectSetDlgFunction(sender, obj)) return;
                        }
                    }
                    break;
            }

            // This second pass sets the creation mode. The matrix, table-link, label-table and
            // recognition cases do not prepare the preview panel.
            switch (((ToolStripMenuItem) sender).Name)
            {
                case "menuObjectNewText":
                    View.m_itiCreateOption = ItiEnumCreateOption.createText;
                    readyToPreviewPanel(ItiEnumCreateOption.createText);
                    break;
                case "menuObjectNewCheck":
                    View.m_itiCreateOption = ItiEnumCreateOption.createChecker;
                    readyToPreviewPanel(ItiEnumCreateOption.createChecker);
                    // The log code is stored directly in g_nOpLog here rather than written through
                    // SetOpLogs. The text and recognition cases leave it unchanged.
                    ItiApp.g_nOpLog = (int)ItiEnumOpLog.S_enter_the_mode_to_draw_checkbox_objects;
                    break;
                case "menuObjectNewMatrix":
                    View.m_itiCreateOption = ItiEnumCreateOption.createRectSet;
                    ItiApp.g_nOpLog = (int)ItiEnumOpLog.S_enter_the_mode_to_draw_table_objects;
                    break;
                case "menuObjectShapeNewLine":
                    View.m_itiCreateOption = ItiEnumCreateOption.createShap;
                    View.CreatingShape = ItiKindShape.line;
                    ItiRegistry.AutoValue.ItiShapeNType = (int)View.CreatingShape;
                    readyToPreviewPanel(ItiEnumCreateOption.createShap);
                    ItiApp.g_nOpLog = (int)ItiEnumOpLog.S_enter_the_mode_to_draw_figure_objects;
                    break;
                case "menuObjectShapeRect":
                    View.m_itiCreateOption = ItiEnumCreateOption.createShap;
                    View.CreatingShape = ItiKindShape.rectangle;
                    ItiRegistry.AutoValue.ItiShapeNType = (int)View.CreatingShape;
                    readyToPreviewPanel(ItiEnumCreateOption.createShap);
                    ItiApp.g_nOpLog = (int)ItiEnumOpLog.S_enter_the_mode_to_draw_figure_objects;
                    break;
                case "menuObjectShapeRound":
                    View.m_itiCreateOption = ItiEnumCreateOption.createShap;
                    View.CreatingShape = ItiKindShape.ellipse;
                    ItiRegistry.AutoValue.ItiShapeNType = (int)View.CreatingShape;
                    readyToPreviewPanel(ItiEnumCreateOption.createShap);
                    ItiApp.g_nOpLog = (int)ItiEnumOpLog.S_enter_the_mode_to_draw_figure_objects;
                    break;
                case "menuObjectShapeRoundRect":
                    View.m_itiCreateOption = ItiEnumCreateOption.createShap;
                    View.CreatingShape = ItiKindShape.roundedrectangle;
                    ItiRegistry.AutoValue.ItiShapeNType = (int)View.CreatingShape;
                    readyToPreviewPanel(ItiEnumCreateOption.createShap);
                    ItiApp.g_nOpLog = (int)ItiEnumOpLog.S_enter_the_mode_to_draw_figure_objects;
                    break;
                case "menuObjectShapeStar":
                    View.m_itiCreateOption = ItiEnumCreateOption.createShap;
                    View.CreatingShape = ItiKindShape.star;
                    ItiRegistry.AutoValue.ItiShapeNType = (int)View.CreatingShape;
                    readyToPreviewPanel(ItiEnumCreateOption.createShap);
                    ItiApp.g_nOpLog = (int)ItiEnumOpLog.S_enter_the_mode_to_draw_figure_objects;
                    break;
                case "menuObjectShapeDiamond":
                    View.m_itiCreateOption = ItiEnumCreateOption.createShap;
                    View.CreatingShape = ItiKindShape.diamond;
                    ItiRegistry.AutoValue.ItiShapeNType = (int)View.CreatingShape;
                    readyToPreviewPanel(ItiEnumCreateOption.createShap);
                    ItiApp.g_nOpLog = (int)ItiEnumOpLog.S_enter_the_mode_to_draw_figure_objects;
                    break;
                case "menuObjectShapeHeart":
                    View.m_itiCreateOption = ItiEnumCreateOption.createShap;
                    View.CreatingShape = ItiKindShape.heart;
                    ItiRegistry.AutoValue.ItiShapeNType = (int)View.CreatingShape;
                    readyToPreviewPanel(ItiEnumCreateOption.createShap);
                    ItiApp.g_nOpLog = (int)ItiEnumOpLog.S_enter_the_mode_to_draw_figure_objects;
                    break;
                case "menuObjectShapeCheck1":
                    View.m_itiCreateOption = ItiEnumCreateOption.createShap;
                    View.CreatingShape = ItiKindShape.check1;
                    ItiRegistry.AutoValue.ItiShapeNType = (int)View.CreatingShape;
                    readyToPreviewPanel(ItiEnumCreateOption.createShap);
                    ItiApp.g_nOpLog = (int)ItiEnumOpLog.S_enter_the_mode_to_draw_figure_objects;
                    break;
                case "menuObjectShapeCheck2":
                    View.m_itiCreateOption = ItiEnumCreateOption.createShap;
                    View.CreatingShape = ItiKindShape.check2;
                    ItiRegistry.AutoValue.ItiShapeNType = (int)View.CreatingShape;
                    readyToPreviewPanel(ItiEnumCreateOption.createShap);
                    ItiApp.g_nOpLog = (int)ItiEnumOpLog.S_enter_the_mode_to_draw_figure_objects;
                    break;
                case "menuObjectNewImage":
                    View.m_itiCreateOption = ItiEnumCreateOption.createImage;
                    readyToPreviewPanel(ItiEnumCreateOption.createImage);
                    ItiApp.g_nOpLog = (int)ItiEnumOpLog.S_enter_the_mode_to_draw_image_objects;
                    break;
                case "menuObjectNewTableLinker":
                    View.m_itiCreateOption = ItiEnumCreateOption.createTableLinker;
                    ItiApp.g_nOpLog = (int)ItiEnumOpLog.S_enter_the_mode_to_draw_table_link_objects;
                    break;
                case "menuObjectNewLabelTableLnk":
                    View.m_itiCreateOption = ItiEnumCreateOption.createLabelTable;
                    ItiApp.g_nOpLog = (int)ItiEnumOpLog.S_enter_the_mode_to_draw_label_table_linker_objects;
                    break;
                case "menuObjectNewQrcode":
                    View.m_itiCreateOption = ItiEnumCreateOption.createQrcode;
                    readyToPreviewPanel(ItiEnumCreateOption.createQrcode);
                    ItiApp.g_nOpLog = (int)ItiEnumOpLog.S_enter_the_mode_to_draw_qrcode_objects;
                    break;
                case "menuObjectNewBarcode":
                    View.m_itiCreateOption = ItiEnumCreateOption.createBarcode;
                    readyToPreviewPanel(ItiEnumCreateOption.createBarcode);
                    ItiApp.g_nOpLog = (int)ItiEnumOpLog.S_enter_the_mode_to_draw_barcode_objects;
                    break;
                // Going back to select mode also resets the cursor and clears any pending
                // mode-entry log code.
                case "menuObjectSelectObject":
                    View.m_itiCreateOption = ItiEnumCreateOption.select;
                    Workspace.Cursor = Cursors.Default;
                    ItiApp.g_nOpLog = (int)ItiEnumOpLog.Ignored;
                    break;
                case "menuObjectRecognize":
                    View.m_itiCreateOption = ItiEnumCreateOption.createRecogRegion;
                    break;
                // Field display is a plain toggle. The log entry is made only when display is
                // switched on.
                case "menuObjectFieldInfo":
                    Document.m_bShowField = !Document.m_bShowField;
                    Workspace.Invalidate();

                    if (Document.m_bShowField)
                        ItiApp.SetOpLogs(ItiEnumOpLog.M_viewing_field_information);
                    break;
                // An unknown item name returns before UpdateToolStrip, so the toolbar is not
                // refreshed.
                default:
                    return;
            }

            UpdateToolStrip();
        }
        
        // オブジェクトの固定
        private void menuObjectLock_Click(object sender, EventArgs e)
        {
            // bIsLock becomes true if any selected object is locked. All selected objects then get
            // the opposite value, so with two selected and one locked, both end up unlocked.
            bool bIsLock = false;
            ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
            foreach (ItiDrawObject obj in View.SelctedObjectAll)
            {
                if (obj.SetLockRegion)
                {
                    bIsLock = true;
                    break;
                }
            }

            foreach (ItiDrawObject obj in View.SelctedObjectAll)
            {
                obj.SetLockRegion = !bIsLock;
            }

            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.ShowProperty();
            Workspace.Invalidate();
            UpdateToolStrip();

            // The log entry is made only when the toggle cleared the locks.
            if (bIsLock)
                ItiApp.SetOpLogs(ItiEnumOpLog.M_anchoring_objects);
        }

        // オブジェクトの一括固定
        private void menuObjectLockAll_Click(object sender, EventArgs e)
        {
            // Bulk locking needs an open document with a background image; otherwise nothing
            // happens and no undo entry is added.
            if (Document == null || Document.BackgroundImage == null)
                return;

            // bIsLock stays true only if every top-level non-group object and every group member
            // is locked. Then everything is unlocked; if even one is unlocked, everything is
            // locked.
            bool bIsLock = true;
            ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
            foreach (ItiDrawObject obj in Document.m_listObjects)
            {
                if (obj is ItiGroup)
                {
                    ItiGroup g = obj as ItiGroup;
                    foreach (ItiDrawObject objc in g.m_listGroupObject)
                        if (!objc.SetLockRegion)
                        {
                            bIsLock = false;
                            // This break leaves only the member loop, but bIsLock is already
                            // false, so the outcome of the outer loop does not change.
                            break;
                        }
                }
                else if (!obj.SetLockRegion)
                {
                    bIsLock = false;
                    break;
                }
            }

            foreach (ItiDrawObject obj in Document.m_listObjects)
            {
                // Unlike the fill toggle, groups get the new value both on the group object and on
                // each member.
                obj.SetLockRegion = !bIsLock;

                if (obj is ItiGroup)
                {
                    ItiGroup g = obj as ItiGroup;
                    foreach (ItiDrawObject objc in g.m_listGroupObject)
                        objc.SetLockRegion = !bIsLock;
                }
            }

            // 選択しているオブジェクトを一度リリース
            foreach (ItiDrawObject obj in View.SelctedObjectAll)
            {
                // Objects in the selection list get the same value as the document objects.
                obj.SetLockRegion = !bIsLock;
            }

            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
            ItiApp.MainFrame.ShowProperty();

            Workspace.Invalidate();

            ItiApp.SetOpLogs(ItiEnumOpLog.M_bulk_pinning_objects);
        }

        // オブジェクトの着色を一括変更
        private void menuObectTransparentAll_Click(object sender, EventArgs e)
        {
            // Like bulk locking, this needs a document with a background image.
            if (Document == null || Document.BackgroundImage == null)
                return;

            // bIsColor stays true only when every top-level non-group object and every group
            // member is already transparent. In that case all become filled; otherwise all become
            // transparent.
            bool bIsColor = true;
            ItiUndoRedoAction.Add(Document, 0, int.MaxValue);

            foreach (ItiDrawObject obj in Document.m_listObjects)
            {
                if (!(obj is ItiGroup) && !obj.IsNoBackColor)
                {
                    bIsColor = false;
                    break;
                }
                else if (obj is ItiGroup)
                {
                    foreach (ItiDrawObject objc in ((ItiGroup)obj).m_listGroupObject)
                    {
                        if (!objc.IsNoBackColor)
                        {
                            bIsColor = false;
                            break;
                        }
                    }
                } 
            }

            Region clipregion = new Region();
            foreach (ItiDrawObject obj in Document.m_listObjects)
            {
                // As in the selection toggle, only group members change and the group object keeps
                // its own flag.
                if (!(obj is ItiGroup)) 
                    obj.IsNoBackColor = !bIsColor;
                else if (obj is ItiGroup)
                {
                    foreach (ItiDrawObject objc in ((ItiGroup)obj).m_listGroupObject)
                         objc.IsNoBackColor = !bIsColor;
                }

                clipregion.Union(obj.ClipRegion());
            }

            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
            ShowProperty();
            Workspace.Invalidate();

            // Unlike the selection toggle, this log entry is written every time.
            ItiApp.SetOpLogs(ItiEnumOpLog.M_bulk_transparency_of_objects);
        }

        // バーコードと目視領域
        public void menuObjectNewRecogRegionToggle(bool var)
        {
            // The check mark and the selected state of the two recognition controls are always set
            // to the same value.
            lblCheckPrintBack.Checked = var;
            lblRecogManual.Selected = var;
        }

        // バーコードと目視領域
        private void menuObjectNewRecogRegion_Click(object sender, EventArgs e)
        {
            // Each click flips recognition-region editing. Turning it on enters recognition-region
            // creation mode, and turning it off returns to select mode.
            Document.m_bEditRecog = !Document.m_bEditRecog;

            if (Document.m_bEditRecog)
            {
                View.m_itiCreateOption = ItiEnumCreateOption.createRecogRegion;
                
                // The mode-entry code is set only when no other code is pending, so an earlier
                // pending code is kept.
                if (ItiApp.g_nOpLog == (int)ItiEnumOpLog.Ignored)
                    ItiApp.g_nOpLog = (int)ItiEnumOpLog.S_enter_the_mode_to_draw_barcode_and_verification_objects;
            }
            else
                View.m_itiCreateOption = ItiEnumCreateOption.select;
            
            // The automatic-entry code is cleared in both directions of the toggle.
            if (ItiApp.g_nOpLog == (int)ItiEnumOpLog.S_enter_the_automatic_information_entry_mode)
                ItiApp.g_nOpLog = (int)ItiEnumOpLog.Ignored;

            UpdateToolStrip();
        }

        // 画像オブジェクト
        private void menuObjectNewImage_Click(object sender, EventArgs e)
        {
            // Unlike the generic creation handler, this one lets a selected table's dialog do its
            // work, ignores the result, and always returns without entering image mode.
            if (bIsHoldView)
                return;

            //オブジェクトを選択している場合
            if (View.ObjectCount > 0)
            {
                //オブジェクトが表（罫線）オブジェクトである場合？
                if (View.SelctedObject is ItiRectSet)
                {
                    ItiRectSet obj = (ItiRectSet)View.SelctedObject;
                    //表（罫線）のダイヤログ内から行う処理があれば処理を行なう
                    View.RectSetDlgFunction(sender, obj);
                    return;
                }
            }

            // The count covers the objects in the document list as GetObjectsCount totals them. At
            // 2000 or more, no new image can be placed, so 1999 still passes.
            if (ItiDocument.GetObjectsCount(Document.m_listObjects) >= 2000)
            {
                MessageBox.Show(Properties.Resources.ErrorOverloadObject, Application.ProductName);
                return;
            }

            View.m_itiCreateOption = ItiEnumCreateOption.createImage;
            readyToPreviewPanel(ItiEnumCreateOption.createImage);

            ItiApp.g_nOpLog = (int)ItiEnumOpLog.S_enter_the_mode_to_draw_image_objects;
        }

        // 開く - 標準のプロパティ設定に戻す
        private void menuSettingRestoreProperty_Click(object sender, EventArgs e)
        {
            // FactoryMode is set before Close() so the closing code can see that a reset was asked
            // for. If it is false again after Close() returns, nothing is deleted.
            if (MessageBox.Show(Properties.Resources.MsgConfirmRestore, Application.ProductName, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                ItiApp.FactoryMode = true;
                Close();

                if (!ItiApp.FactoryMode)
                    return;

                // 工場設定リセット
                // The settings folder (Settings.xml lies directly in it).
                string path = ItiApp.AppPath;

                // A missing settings folder ends the reset quietly.
                if (!Directory.Exists(path))
                    return;

                DirectoryInfo di = new DirectoryInfo(path);
                try
                {
                    // Every subfolder matching this pattern is deleted with its contents. Any
                    // error is swallowed, and because the try encloses the loop, the first failure
                    // skips the remaining folders.
                    string dirpattern = "Itipro14*";
                    // 指定されたパターンのディレクトリを削除
                    foreach (DirectoryInfo curdir in di.GetDirectories(dirpattern))
                    {
                        curdir.Delete(true);
                    }
                }
                catch
                { }
                // フォルダのファイルを削除
                try
                {
                    // Only files directly in the settings folder are deleted, with errors
                    // swallowed as above.
                    foreach (FileInfo file in di.GetFiles())
                    {
                        file.Delete();
                    }
                }
                catch
                { }

                // EndingScan runs only after a confirmed reset that got past the two early
                // returns.
                EndingScan();
            }
        }

        // 設定 - デフォルトのプロパティ設定
        private void menuSettingDefaultProperty_Click(object sender, EventArgs e)
        {
            //iti6documentで単位変わっていたら、定規を再描画
            ItiUnit tmpUnit = _iti6document.m_enumUnit;

            // The dialog is modal, so the unit read before it can be compared with the unit after
            // it closes.
            SetDefaultProperty frmSetDefault = new SetDefaultProperty();
            frmSetDefault.ShowDialog(this);

            // The rulers are redrawn only when the dialog changed the unit.
            if (!(tmpUnit == _iti6document.m_enumUnit))
            {
                HorizontalRuler.Invalidate();
                VerticalRuler.Invalidate();
            }
            
            Workspace.Invalidate();
            // The document is marked modified only when a background image is loaded.
            if (Document.BackgroundImage != null) ItiApp.MainFrame._iti6document.IsModified = true;
            ShowProperty();

            UpdateToolStrip();
        }


        // オプション - 自動入力（AI付き）
        private void menuObjectSemiauto_Click(object sender, EventArgs e)
        {
            // bFlagSemiAuto blocks a second dialog while this modal dialog is open, and it is
            // cleared only after ShowDialog returns.
            if (bFlagSemiAuto)
                return;

            // A pending semi-automatic mode-entry code is cleared before the dialog opens.
            if (ItiApp.g_nOpLog == (int)ItiEnumOpLog.S_semi_automatic_drawing_mode)
                ItiApp.g_nOpLog = (int)ItiEnumOpLog.Ignored;

            bFlagSemiAuto = true;
            ConfirmAIObject AIdlg = new ConfirmAIObject();
            AIdlg.ShowDialog();
            bFlagSemiAuto = false;
        }
        
        // スキャナからの読み取り
        public void menuObjectMarksheetRead_Click(object sender, EventArgs e)
        {
            if (Document == null)
                return;

            string logstring = "";
            // CheckIfTwainOK returns 1 when reading failed, -1 when no scanner is found and 0 when
            // reading can go ahead. Any other value does nothing.
            int ret = CheckIfTwainOK(ref logstring);

            if (1 == ret)
            {
                MessageBox.Show("スキャナからの読み取りができませんでした。スキャナの接続を確認してください。", Application.ProductName);
                // Enabled is set back to true on both failure paths so the window can be used
                // again.
                Enabled = true;
            }
            else if (-1 == ret)
            {
                MessageBox.Show(Properties.Resources.ScanerNoneMessage, Properties.Resources.ConfirmActionTitle, MessageBoxButtons.OK);
                Enabled = true;
            }
            else if (0 == ret)
            {
                // The print-adjusting flag is cleared before the scan so the read images are
                // handled as mark-sheet input.
                Document.m_bIsAdjustingPrint = false;
                ReadFromTwain(ItiInputImageType.INPUT_MARKSHEET);
            }
        }

        /// <summary>
        /// Prints the mark sheet through a print dialog. The document's printer, paper and
        /// orientation settings are saved first and put back after printing.
        /// </summary>
        public void menuObjectMarksheetPrint_Click(object sender, EventArgs e)
        {
            // This print does not go through GetPrintInfo, so it starts plain here: a preview leaves its own controller
            // in printDocument, which the print would draw into, printing nothing.
            printDocument.PrintController = new StandardPrintController();
            // No printing is allowed while formula input is still being edited.
            if (Document != null && Document.IsSelectObjectModeForFormulaEdit)
            {
                MessageBox.Show(Properties.Resources.MsgEquInputSettle, Application.ProductName);
                return;
            }
            // プリンター無し
            if (0 == PrinterSettings.InstalledPrinters.Count)
            {
                // When no printer is installed, only a message is shown.
                MessageBox.Show(Properties.Resources.NoPrinter, Application.ProductName);
                return;
            }

            // With no document or no background image, the method does nothing at all.
            if (Document != null && Document.BackgroundImage != null)
            {
                //ファイル名をデフォルトに
                string _title = _iti6document.m_strFileName;
                if (_title != Properties.Resources.NoTitle)
                {
                    // The document name is the part after the last backslash. For example,
                    // "dir\\sheet.x" gives "sheet.x", and a name with no backslash stays whole
                    // because LastIndexOf returns -1.
                    _title = _title.Substring(_title.LastIndexOf("\\") + 1, _title.Length - _title.LastIndexOf("\\") - 1);
                    printDocument.DocumentName = _title;
                }

                //プリントダイアログ表示
                PrintDialog printDialog = new PrintDialog();
                printDialog.Document = printDocument;
                printDialog.UseEXDialog = true;

                // The printer name, paper size and orientation are saved here because the dialog
                // and ControlPrintSetting can change them.
                Document.bIsPreview = false;
                bool tmpval = Document.m_bPrintPortrait;
                string tmpname = Document.m_strPrinterName;
                PaperSize tmpsize = Document.m_PaperSize;
                DialogResult dlgResult = printDialog.ShowDialog();

                if (dlgResult == DialogResult.OK)
                {
                    Document.m_strPrinterName = printDialog.PrinterSettings.PrinterName;
                    Document.m_bPrintMarkSheet = true;
                    // nNowPage is zero-based, so a FromPage of 1 starts the page counter at 0.
                    nNowPage = printDialog.PrinterSettings.FromPage - 1; //ページ番号初期化
                    try
                    {
                        // A print failure is logged and the window reactivated. The cleanup below
                        // still runs.
                        printDocument.Print();
                    }
                    catch (Exception ex)
                    {
                        Activate();
                        ItiApp.WriteBJYLogFile(ex.ToString());
                    }

                    // The mark-sheet flag is cleared and ControlPrintSetting runs before the saved
                    // settings are restored. When the dialog is cancelled, none of this runs.
                    Document.m_bPrintMarkSheet = false;
                    ControlPrintSetting();
                    Document.m_strPrinterName = tmpname;
                    Document.m_PaperSize = tmpsize;
                    Document.m_bPrintPortrait = tmpval;
                }
            }
        }

        // 表示 - オブジェクトマネージャー
        private void menuObjectManager_Click(object sender, EventArgs e)
        {
            // Any stored value other than 1 becomes 1, so the flag always ends as 0 or 1 before
            // the dialog is shown.
            if (ItiRegistry.AutoValue.ObjectListDialogShowed == 1)
                ItiRegistry.AutoValue.ObjectListDialogShowed = 0;
            else
                ItiRegistry.AutoValue.ObjectListDialogShowed = 1;

            ShowObjectListDialog();  //オブジェクト一覧ダイアログ表示
            UpdateToolStrip();
        }

        // 表示 - テキストオブジェクトマネージャー
        private void menuRectObjectManager_Click(object sender, EventArgs e)
        {
            // The text object manager is shown modeless and owned by this window. A second click
            // hides it and drops the reference, so the next click creates a new one.
            if (form_view_text_object == null)
            {
                form_view_text_object = new DlgViewRectObject();
                form_view_text_object.Show(this);
            }
            else
            {
                form_view_text_object.Hide();
                form_view_text_object = null;
            }

            UpdateToolStrip();
        }



    }

}

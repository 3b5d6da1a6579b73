namespace BelneTo
{
  using System;
  using System.Drawing;
  using System.Drawing.Design;
  using System.Drawing.Drawing2D;
  using System.Drawing.Printing;
  using System.IO;
  using System.Windows.Forms;

  using Itiprojp;
  using Itiprojp.Dlg;

  using BelneTo.Objects;

  internal partial class MainFrame : Form, IMessageFilter
  {
    private void panelOriginRuler_MouseUp(object sender, MouseEventArgs e)
    {
      if (e.Button != MouseButtons.Left){ return; }
      System.Drawing.Point point = e.Location;
      // Ruler coordinates are mapped to screen and back into Workspace client space, then shifted
      // by the scroll offsets, so the point is in document pixels rather than visible pixels.
      point = Workspace.PointToClient(OriginRuler.PointToScreen(point));
      point.X = point.X + HScrollObject.Value;
      point.Y = point.Y + VScrollObject.Value;

      //最初に指定した原点のニュートラル描画ライン解除
      Workspace.Invalidate();
      Workspace.Update();

      Cursor = Cursors.Default;
      // A release above or left of the page is ignored; only non-negative document positions
      // become the origin.
      if (point.X < 0 || point.Y < 0){ return; }
      // A double click also raises MouseUp; m_bDblClk is set by the double-click handler so the
      // centred origin it just chose is not overwritten by the click position here.
      if (m_bDblClk){ m_bDblClk = false; return; }
      if (Document.BackgroundImage != null)
      {
        // Division by the zoom stores the origin in unzoomed page units, e.g. a point at 300,150
        // with zoom 1.5 gives an origin of 200,100.
        Document.m_ptViewOffset = new PointF(point.X / Document.m_fZoom, point.Y / Document.m_fZoom);
      }
    }

    private void panelOriginRuler_MouseDown(object sender, MouseEventArgs e)
    {
      if (e.Button != MouseButtons.Left){ return; }
      if (Document.m_bIsRulerOn){ cursorPre = Cursor; Cursor = Cursors.Cross; }
    }

    private void panelOriginRuler_MouseMove(object sender, MouseEventArgs e)
    {
      if (e.Button != MouseButtons.Left){ return; }
      System.Drawing.Point point = e.Location;
      point = Workspace.PointToClient(OriginRuler.PointToScreen(point));
      // The visible part of the Workspace, in its own client coordinates, so the horizontal guide
      // starts at the left edge of what is on screen even when scrolled.
      Rectangle rectVisible = Workspace.RectangleToClient(Workspace.Parent.RectangleToScreen(Workspace.Parent.ClientRectangle));

      //最初にマウスポインタの位置にニュートラルなラインを描画
      Workspace.Invalidate();
      Workspace.Update();

      Pen pen = new Pen(Color.Black);
      pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
      Graphics g = Workspace.CreateGraphics();
      g.DrawLine(pen, rectVisible.X, point.Y, Workspace.Width, point.Y);
      g.DrawLine(pen, point.X, rectVisible.Y, point.X, Workspace.Height);
      g.Dispose();
      g = null;

      // The caret is positioned in the coordinates of the Workspace parent, which hosts the
      // rulers.
      DrawRulerCaret(Workspace.Parent.PointToClient(OriginRuler.PointToScreen(e.Location)));
      point = OriginRuler.PointToScreen(e.Location);
      rectVisible = Workspace.Parent.RectangleToScreen(Workspace.Parent.ClientRectangle);
      // The cross cursor is shown only while the pointer is over the visible page area; outside it
      // a release gives no useful origin.
      if (rectVisible.Contains(point))
      {
        Cursor = Cursors.Cross;
      }
      else
      {
        Cursor = Cursors.Default;
      }
    }

    private void ContainerPanel_MouseDown(object sender, MouseEventArgs e)
    {
      Workspace.Focus();
      this.txtRenameTab.Visible = false;
      this.UpdateToolStrip();
    }

    private void panelOriginRuler_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      if (!Document.m_bIsRulerOn){ return; }
      // The origin resets to the centre of the background image in image pixels, with integer
      // division, e.g. a 1001 by 700 image gives 500,350. This needs a loaded background image.
      Document.m_ptViewOffset = new Point(Document.BackgroundImage.Width / 2, Document.BackgroundImage.Height / 2);
      m_bDblClk = true;
      this.HorizontalRuler.Invalidate();
      this.VerticalRuler.Invalidate();
    }

    /// <summary>
    /// 新規オブジェクト作成まえ、オブジェクトプロパティプレビュー
    /// </summary>
    private void readyToPreviewPanel(ItiEnumCreateOption enumOption)
    {
      //プレビューオブジェクトありの場合は、強制的に作成オブジェクトを解除する。
      if (ItiApp.IsPreviewObjectPanel)
      {
        // An existing preview object is removed first so only one preview sits in the selection
        // list at a time.
        View.ClearSelectObjectList(null, true);
      }

      //オブジェクトが１つ以上ある場合はなにもしない。
      if (View.ObjectCount >= 1){ return; }

      //重複名許可しておく。
      Boolean bDuplicateName = ItiApp.bDuplicateName;
      ItiApp.bDuplicateName = false;

      BelneTo.Objects.ItiDrawObject itiPreviewObject;

      if (enumOption == ItiEnumCreateOption.createText)
      {
        itiPreviewObject = new BelneTo.Objects.ItiRect(Document);
      }
      else if (enumOption == ItiEnumCreateOption.createImage)
      {
        itiPreviewObject = new BelneTo.Objects.ItiImage(Document);
      }
      else if (enumOption == ItiEnumCreateOption.createQrcode)
      {
        itiPreviewObject = new BelneTo.Objects.ItiQRCode(Document);
      }
      else if (enumOption == ItiEnumCreateOption.createShap)
      {
        itiPreviewObject = new BelneTo.Objects.ItiShape(Document);
        BelneTo.Objects.ItiShape itiPreview = (BelneTo.Objects.ItiShape)itiPreviewObject;
        //デフォルト属性をプロパティかられロードする。
        itiPreview.m_shape = (ItiKindShape)ItiRegistry.AutoValue.ItiShapeNType;
        itiPreview.m_nNumberOfBorn = ItiRegistry.AutoValue.ItiShapeNumOfBorn;
        itiPreview.m_nRoundedSize = ItiRegistry.AutoValue.ItiShapeRoundedSize;
        // The preview always starts unrotated, whatever rotation the last shape had.
        itiPreview.Curl = 0;
        itiPreview.m_bEdged = ItiRegistry.AutoValue.ItiShapeIsEdged;
        itiPreview.m_colorPen = ItiRegistry.AutoValue.ItiShapePenColor;
        itiPreview.m_fPenWidth = ItiRegistry.AutoValue.ItiShapeFPenWidth;
        itiPreview.m_bDashLine = ItiRegistry.AutoValue.ItiShapeIsDashLine;
        itiPreview.m_fDash1 = ItiRegistry.AutoValue.ItiShapeFDash1;
        itiPreview.m_fDash2 = ItiRegistry.AutoValue.ItiShapeFDash2;

        itiPreview.m_bFilled = ItiRegistry.AutoValue.ItiShapeIsFilled;

        //プロパティclickで透明かどうか判定。
        itiPreview.m_colorBrush = ItiRegistry.AutoValue.ItiShapeBrushColor;
        itiPreview.m_nFillPattern = ItiRegistry.AutoValue.ItiShapeNFillPattern;

        itiPreview.m_nLineStyleBegin = ItiRegistry.AutoValue.ItiShapeLineStyleBegin;
        itiPreview.m_nLineStyleEnd = ItiRegistry.AutoValue.ItiShapeLineStyleEnd;
        itiPreview.m_fSizeBeginPt = ItiRegistry.AutoValue.ItiShapeSizeBeginPt;
        itiPreview.m_fSizeEndPt = ItiRegistry.AutoValue.ItiShapeSizeEndPt;

        // The preview shape is placed off the page at -100,-100 with a 1 by 1 size so it is never
        // drawn over the layout while its properties are edited.
        itiPreview.Region = new RectangleF(new PointF(-100, -100), new SizeF(1, 1));
      }
      else
      {
        // Every other option, the checkbox included, falls through to a checkbox preview.
        itiPreviewObject = new BelneTo.Objects.ItiCheck(Document);
      }

      ItiApp.bDuplicateName = bDuplicateName;

      //プレビューモードONとする。
      ItiApp.IsPreviewObjectPanel = true;
      // IsRectObject marks whether the preview being edited is a text field, which the property
      // panel has to know.
      ItiApp.IsRectObject = (enumOption == ItiEnumCreateOption.createText);

      // The preview enters the selection list so ShowProperty displays its defaults; the object
      // belongs to the selection list from here on.
      View.SelctedObjectAll.Add(itiPreviewObject);
      itiPreviewObject.SetPreview = true;
      this.ShowProperty();

      itiPreviewObject = null;
    }


    public void toolStripObjectFieldInfo_Click(object sender, EventArgs e)
    {
      toolStripBackgroundItemClickedMethod(sender, 3);
    }

    public void toolStripObjectSelectObject_Click(object sender, EventArgs e)
    {

      if (!ProcessRectSet(sender))
      {
        this.toolStripObjectSelectObject.ribbonButton.Checked = false;
        return;
      }


      toolStripBackgroundItemClickedMethod(sender, 0);


    }
    public void toolStripBackgroundItemClickedMethod(object sender, int nIndex)
    {
      //選択されたオブジェクトがマグナ ならマグナのUI表示
      if (nIndex != 0)
      {
        if (View.ObjectCount > 0 && View.SelctedObject is BelneTo.Objects.ItiRectSet)
        {
          BelneTo.Objects.ItiRectSet itiRect = (BelneTo.Objects.ItiRectSet)View.SelctedObject;
          if (!View.RectSetDlgFunction(sender, itiRect))
          {
            return;
          }
        }
      }
      // Index 3 only toggles the field-info overlay, so it keeps the current selection.
      if (nIndex != 3)
      {
        View.ClearSelectObjectList(sender,true);
      }

      switch (nIndex)
      {
        case 0:    //select
          View.m_itiCreateOption = ItiEnumCreateOption.select;
          bIsHoldView = false;
          ItiApp.IsPreviewObjectPanel = false;
          break;
        case 3:
          Document.m_bShowField = !Document.m_bShowField;
          Workspace.Invalidate();
          // The menu item and ribbon button both mirror m_bShowField, so the two cannot drift
          // apart.
          this.menuObjectFieldInfo.Checked = toolStripObjectFieldInfo.ribbonButton.Checked = Document.m_bShowField;
          return;
        default:
          return;

      }

      Document.IsSelectObjectModeForFormulaEdit = false;
      ShowProperty();
      UpdateToolStrip();
      Workspace.Invalidate();
    }

    void mozToolbar_ItemClickedAfterSelected(object sender, Pabo.MozBar.MozItemEventArgs e)
    {
      if (e.MozItem.TabIndex == 0)
      {
        // Tab index 0 toggles one-click text mode on every click, and the text button image shows
        // which mode is on.
        textOneClickMode = !textOneClickMode;
      }
      if (textOneClickMode)
      {
        // An empty region marks the one-click preview object as having no placement yet.
        View._preview1ClickObject.Region = new RectangleF(0,0,0,0);
        this.toolStripObjectNewText.Images.SelectedImage = Properties.Resources.TextOneObj_Down;
      }
      else
      {
        this.toolStripObjectNewText.Images.SelectedImage = Properties.Resources.TextObj_Down;
      }
      Document.IsSelectObjectModeForFormulaEdit = false;
      //プレビーダウンをここで実装しないとだめだ。
      readyToPreviewPanel(ItiEnumCreateOption.createText);
      ShowProperty();
      UpdateToolStrip();
      Workspace.Invalidate();
      Workspace.Focus();
   }

    void mozToolbar_ItemSelected(object sender, Pabo.MozBar.MozItemEventArgs e)
    {
      if (!ProcessRectSet(sender))
      {
        for (int i = 0; i < mozToolbar.Items.Count; i++)
        {
          mozToolbar.DeselectItem(i);
        }

        return;
      }

      ItiApp.MainFrame.toolStipItemClicked(sender, e.MozItem.TabIndex);
      if (ItiApp.MainFrame.Workspace != null)
      {
        ItiApp.MainFrame.Workspace.Focus();
      }
    }

    public void toolStipItemClicked(object sender, int nIndex)
    {
      // MozBar tab indices start at zero for the rectangle tool, while this switch numbers select
      // as 0; the increment moves each tab onto its case.
      nIndex++;
      //    選択オブジェクト全解除 ;
      View.ClearSelectObjectList(sender, true);
      switch (nIndex)
      {
        case 0:    //select
          View.m_itiCreateOption = ItiEnumCreateOption.select;
          bIsHoldView = false;
          ItiApp.IsPreviewObjectPanel = false;
          break;
        case 1:    //rect
          textOneClickMode = false;
          this.toolStripObjectNewText.Images.SelectedImage = Properties.Resources.TextObj_Down;
          View.m_itiCreateOption = ItiEnumCreateOption.createText;
          readyToPreviewPanel(ItiEnumCreateOption.createText);
          break;
        case 2:    //rectset  Magna
          View.m_itiCreateOption = ItiEnumCreateOption.createRectSet;
          ItiApp.IsPreviewObjectPanel = false;
          break;
        case 3:    //check
          View.m_itiCreateOption = ItiEnumCreateOption.createChecker;
          readyToPreviewPanel(ItiEnumCreateOption.createChecker);
          break;
        case 4:    //shap
          View.m_itiCreateOption = ItiEnumCreateOption.createShap;
          readyToPreviewPanel(ItiEnumCreateOption.createShap);
          break;
        case 5:   //image
          View.m_itiCreateOption = ItiEnumCreateOption.createImage;
          readyToPreviewPanel(ItiEnumCreateOption.createImage);
          break;
        case 6:   //tableLinker
          View.m_itiCreateOption = ItiEnumCreateOption.createTableLinker;
          ItiApp.IsPreviewObjectPanel = false;
          break;
        case 7:   //createLabelTable
          View.m_itiCreateOption = ItiEnumCreateOption.createLabelTable;
          ItiApp.IsPreviewObjectPanel = false;
          break;
        case 8:   //createQrcode
          View.m_itiCreateOption = ItiEnumCreateOption.createQrcode;
          readyToPreviewPanel(ItiEnumCreateOption.createQrcode);
          break;
        case 10:   //createRecogRegion
          // The recognition-region tab toggles edit mode through the same handler as the menu.
          menuObjectNewRecogRegion_Click(sender, new EventArgs());
          break;
        case 9:  //区分け
          // Index 9 is a separator and returns without refreshing anything, although the selection
          // has already been cleared above.
          return;
        default:
          return;
      }
      Document.IsSelectObjectModeForFormulaEdit = false;
      ShowProperty();
      UpdateToolStrip();
      Workspace.Invalidate();
    }

    private void toolStripObjectRotateImageCCW90_Click(object sender, EventArgs e)
    {
      // An undo snapshot of the whole document is taken before any rotation is changed.
      MainClasses.ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
      Region regionInvalidate = new Region();
      foreach (BelneTo.Objects.ItiDrawObject objPos in View.SelctedObjectAll)
        if (objPos is BelneTo.Objects.ItiShape || objPos is BelneTo.Objects.ItiRect || objPos is BelneTo.Objects.ItiCheck)
        {
          // The counter-clockwise and flip handlers subtract without wrapping, so Curl can go
          // negative; the clockwise handler keeps it within 0 to 359, e.g. 270 + 90 gives 0.
          objPos.Curl -= 90;
          // Only the areas of rotated objects are repainted, each measured after the change to
          // Curl.
          regionInvalidate.Union(objPos.ClipRegion());
        }
      ItiApp.MainFrame._iti6document.IsModified = true;
      UpdateToolStrip();
      Workspace.Invalidate(regionInvalidate);
    }

    private void toolStripObjectRotateImageFlip_Click(object sender, EventArgs e)
    {
      MainClasses.ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
      Region regionInvalidate = new Region();
      foreach (BelneTo.Objects.ItiDrawObject objPos in View.SelctedObjectAll)
        if (objPos is BelneTo.Objects.ItiShape || objPos is BelneTo.Objects.ItiCheck || objPos is BelneTo.Objects.ItiRect)
        {
          objPos.Curl -= 180;
          regionInvalidate.Union(objPos.ClipRegion());
        }
      ItiApp.MainFrame._iti6document.IsModified = true;
      UpdateToolStrip();
      ItiApp.MainFrame.RefreshProperty();
      Workspace.Invalidate(regionInvalidate);
    }

    private void toolStripObjectRotateCW90_Click(object sender, EventArgs e)
    {
      MainClasses.ItiUndoRedoAction.Add(Document, 0, int.MaxValue);

      foreach (BelneTo.Objects.ItiDrawObject objPos in View.SelctedObjectAll)
      {
        // Locked objects and group members are left as they are by the clockwise rotation.
        if (objPos.SetLockRegion) { continue;  }
        if (objPos.m_bIsGroupMember) { continue; }

        if (objPos is BelneTo.Objects.ItiShape || objPos is BelneTo.Objects.ItiRect || objPos is BelneTo.Objects.ItiCheck)
        {
          objPos.Curl = (objPos.Curl + 90) % 360;
        }
      }
      ItiApp.MainFrame._iti6document.IsModified = true;
      UpdateToolStrip();
      ItiApp.MainFrame.RefreshProperty();
      Workspace.Invalidate();
    }

    private void toolStripObjectRecogRegion_Click(object sender, EventArgs e)
    {
      if (bIsHoldView) { return; }

      //保留解除バツ。
      if (!CanDoOperation(sender,false))
      {
        return;
      }

      Document.RecogeRectangle(true);
      View.m_itiCreateOption = ItiEnumCreateOption.select;
      ItiApp.MainFrame._iti6document.IsModified = true;
      UpdateToolStrip();
      ClearProperty();
      Workspace.Invalidate();
    }

    public void toolStripCreateShape_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
      //選択されたオブジェクトがマグナ ならマグナのUI表示
      if (View.ObjectCount > 0 && View.SelctedObject is BelneTo.Objects.ItiRectSet)
      {
        BelneTo.Objects.ItiRectSet itiRect = (BelneTo.Objects.ItiRectSet)View.SelctedObject;
        if (!View.RectSetDlgFunction(sender, itiRect))
        {
          return;
        }
      }

      View.m_itiCreateOption = ItiEnumCreateOption.createShap;
      // Shape kinds are offset by one from the dropdown item position, so the first item maps to
      // kind 1. The chosen kind is saved to the registry as the next default.
      View.CreatingShape = (ItiKindShape)(((ToolStrip)sender).Items.IndexOf(e.ClickedItem) + 1);
      ItiRegistry.AutoValue.ItiShapeNType = (int)View.CreatingShape;

      //選択オブジェクト全解除 ;
      View.ClearSelectObjectList(sender, true);
      readyToPreviewPanel(ItiEnumCreateOption.createShap);

      Workspace.Invalidate();
      Workspace.Focus();
    }

    private void menuObjectTransparency_Click(object sender, EventArgs e)
    {
      // If any selected object, or member of a selected group, is already transparent, the whole
      // selection becomes opaque; otherwise it all becomes transparent.
      bool bIsAllTrans = false;
      MainClasses.ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
      foreach (BelneTo.Objects.ItiDrawObject objPos in View.SelctedObjectAll)
      {
        if (!(objPos is BelneTo.Objects.ItiGroup) && objPos.IsNoBackColor)
        {
          bIsAllTrans = true;
          break;
        }
        else if (objPos is BelneTo.Objects.ItiGroup)
        {
          foreach (BelneTo.Objects.ItiDrawObject obj in ((BelneTo.Objects.ItiGroup)objPos).m_listGroupObject)
          {
            if (obj.IsNoBackColor)
            {
              bIsAllTrans = true;
              break;
            }
          }
        }
      }
      Region regionInvalidate = new Region();
      BelneTo.Objects.ItiGroup group;
      foreach (BelneTo.Objects.ItiDrawObject objPos in View.SelctedObjectAll)
      {
        if (!(objPos is BelneTo.Objects.ItiGroup))
        {
          objPos.IsNoBackColor = !bIsAllTrans;
        }
        else if (objPos is BelneTo.Objects.ItiGroup)
        {
          group = objPos as BelneTo.Objects.ItiGroup;
          foreach (BelneTo.Objects.ItiDrawObject obj in group.m_listGroupObject)
          {
            obj.IsNoBackColor = !bIsAllTrans;
          }
        }
        regionInvalidate.Union(objPos.ClipRegion());
      }

      ItiApp.MainFrame._iti6document.IsModified = true;
      UpdateToolStrip();
      ShowProperty();
      Workspace.Invalidate(regionInvalidate);
    }

    private void menuObjectNew_Click(object sender, EventArgs e)
    {
      if (bIsHoldView) { return; }
      // The first switch only runs the RectSet dialog check for creation commands; selecting and
      // toggling field info skip it.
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
        case "menuObjectRecognize":
          //選択されたオブジェクトがマグナ ならマグナのUI表示
          if (View.ObjectCount > 0 && View.SelctedObject is BelneTo.Objects.ItiRectSet)
          {
            BelneTo.Objects.ItiRectSet itiRect = (BelneTo.Objects.ItiRectSet)View.SelctedObject;
            if (!View.RectSetDlgFunction(sender, itiRect))
            {
              return;
            }
          }
          break;
      }

      switch (((ToolStripMenuItem)sender).Name)
      {
        case "menuObjectNewText":
          View.m_itiCreateOption = ItiEnumCreateOption.createText;
          readyToPreviewPanel(ItiEnumCreateOption.createText);
          break;
        case "menuObjectNewCheck":
          View.m_itiCreateOption = ItiEnumCreateOption.createChecker;
          readyToPreviewPanel(ItiEnumCreateOption.createChecker);
          break;
        case "menuObjectNewMatrix":
          View.m_itiCreateOption = ItiEnumCreateOption.createRectSet;
          break;
        case "menuObjectShapeNewLine":
          // Each shape command also stores its kind as the registry default, which
          // readyToPreviewPanel then reads back into the preview.
          View.m_itiCreateOption = ItiEnumCreateOption.createShap;
          View.CreatingShape = ItiKindShape.line;
          ItiRegistry.AutoValue.ItiShapeNType = (int)View.CreatingShape;
          readyToPreviewPanel(ItiEnumCreateOption.createShap);
          break;
        case "menuObjectShapeRect":
          View.m_itiCreateOption = ItiEnumCreateOption.createShap;
          View.CreatingShape = ItiKindShape.rectangle;
          ItiRegistry.AutoValue.ItiShapeNType = (int)View.CreatingShape;
          readyToPreviewPanel(ItiEnumCreateOption.createShap);
          break;
        case "menuObjectShapeRound":
          View.m_itiCreateOption = ItiEnumCreateOption.createShap;
          View.CreatingShape = ItiKindShape.ellipse;
          ItiRegistry.AutoValue.ItiShapeNType = (int)View.CreatingShape;
          readyToPreviewPanel(ItiEnumCreateOption.createShap);
          break;
        case "menuObjectShapeRoundRect":
          View.m_itiCreateOption = ItiEnumCreateOption.createShap;
          View.CreatingShape = ItiKindShape.roundedrectangle;
          ItiRegistry.AutoValue.ItiShapeNType = (int)View.CreatingShape;
          readyToPreviewPanel(ItiEnumCreateOption.createShap);
          break;
        case "menuObjectShapeStar":
          View.m_itiCreateOption = ItiEnumCreateOption.createShap;
          View.CreatingShape = ItiKindShape.star;
          ItiRegistry.AutoValue.ItiShapeNType = (int)View.CreatingShape;
          readyToPreviewPanel(ItiEnumCreateOption.createShap);
          break;
        case "menuObjectShapeDiamond":
          View.m_itiCreateOption = ItiEnumCreateOption.createShap;
          View.CreatingShape = ItiKindShape.diamond;
          ItiRegistry.AutoValue.ItiShapeNType = (int)View.CreatingShape;
          readyToPreviewPanel(ItiEnumCreateOption.createShap);
          break;
        case "menuObjectShapeHeart":
          View.m_itiCreateOption = ItiEnumCreateOption.createShap;
          View.CreatingShape = ItiKindShape.heart;
          ItiRegistry.AutoValue.ItiShapeNType = (int)View.CreatingShape;
          readyToPreviewPanel(ItiEnumCreateOption.createShap);
          break;
        case "menuObjectShapeCheck1":
          View.m_itiCreateOption = ItiEnumCreateOption.createShap;
          View.CreatingShape = ItiKindShape.check1;
          ItiRegistry.AutoValue.ItiShapeNType = (int)View.CreatingShape;
          readyToPreviewPanel(ItiEnumCreateOption.createShap);
          break;
        case "menuObjectShapeCheck2":
          View.m_itiCreateOption = ItiEnumCreateOption.createShap;
          View.CreatingShape = ItiKindShape.check2;
          ItiRegistry.AutoValue.ItiShapeNType = (int)View.CreatingShape;
          readyToPreviewPanel(ItiEnumCreateOption.createShap);
          break;
        case "menuObjectNewImage":
          View.m_itiCreateOption = ItiEnumCreateOption.createImage;
          readyToPreviewPanel(ItiEnumCreateOption.createImage);
          break;
        case "menuObjectNewTableLinker":
          View.m_itiCreateOption = ItiEnumCreateOption.createTableLinker;
          break;
        case "menuObjectNewLabelTableLnk":
          View.m_itiCreateOption = ItiEnumCreateOption.createLabelTable;
          break;
        case "menuObjectNewQrcode":
          View.m_itiCreateOption = ItiEnumCreateOption.createQrcode;
          readyToPreviewPanel(ItiEnumCreateOption.createQrcode);
          break;
        case "menuObjectSelectObject":
          View.m_itiCreateOption = ItiEnumCreateOption.select;
          Workspace.Cursor = Cursors.Default;
          break;
        case "menuObjectRecognize":
          View.m_itiCreateOption = ItiEnumCreateOption.createRecogRegion;
          break;
        case "menuObjectFieldInfo":
          Document.m_bShowField = !Document.m_bShowField;
          Workspace.Invalidate();
          break;
        default:
          return;
      }
      UpdateToolStrip();
    }

    private void menuObjectLock_Click(object sender, EventArgs e)
    {

      // If any selected object is locked, every selected one is unlocked; otherwise all are
      // locked.
      bool bIsAllTrans = false;
      MainClasses.ItiUndoRedoAction.Add(Document, 0, int.MaxValue);

      foreach (BelneTo.Objects.ItiDrawObject objPos in View.SelctedObjectAll)
      {
        if (objPos.SetLockRegion)
        {
          bIsAllTrans = true;
          break;
        }
      }
      foreach (BelneTo.Objects.ItiDrawObject objPos in View.SelctedObjectAll)
      {
        objPos.SetLockRegion = !bIsAllTrans;
      }

      ItiApp.MainFrame._iti6document.IsModified = true;
      ItiApp.MainFrame.ShowProperty();
      Workspace.Invalidate();

      UpdateToolStrip();
    }

    private void menuObjectLockAll_Click(object sender, EventArgs e)
    {
      if (Document == null || Document.BackgroundImage == null) { return; }

      // Everything counts as locked until an unlocked object or group member is found; then all
      // objects are locked, and if all were already locked they are all unlocked.
      bool bIsAllTrans = true;
      MainClasses.ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
      foreach (BelneTo.Objects.ItiDrawObject objPos in Document.m_listObjects)
      {
        if (objPos is BelneTo.Objects.ItiGroup)
        {
          BelneTo.Objects.ItiGroup group = objPos as BelneTo.Objects.ItiGroup;
          foreach (BelneTo.Objects.ItiDrawObject obj in group.m_listGroupObject)
          {
            if (!obj.SetLockRegion)
            {
              bIsAllTrans = false;
              break;
            }
          }
        }
        else
        {
          if (!objPos.SetLockRegion)
          {
            bIsAllTrans = false;
            break;
          }
        }
      }

      BelneTo.Objects.ItiGroup group0;
      foreach (BelneTo.Objects.ItiDrawObject objPos in Document.m_listObjects)
      {
        // Groups get the flag as well as their members, and the selected objects get it too so the
        // selection matches the document.
        objPos.SetLockRegion = !bIsAllTrans;
        if (objPos is BelneTo.Objects.ItiGroup)
        {
          group0 = objPos as BelneTo.Objects.ItiGroup;
          foreach (BelneTo.Objects.ItiDrawObject obj in group0.m_listGroupObject)
          {
            obj.SetLockRegion = !bIsAllTrans;
          }
        }
      }


      foreach (BelneTo.Objects.ItiDrawObject objPos in View.SelctedObjectAll)
      {
        objPos.SetLockRegion = !bIsAllTrans;
      }

      ItiApp.MainFrame._iti6document.IsModified = true;
      UpdateToolStrip();
      ItiApp.MainFrame.ShowProperty();
      Workspace.Invalidate();
    }

    private void menuObectTransparentAll_Click(object sender, EventArgs e)
    {
      if (Document == null || Document.BackgroundImage == null) { return; }

      // Same rule as lock all: transparent only if something is opaque, else everything becomes
      // opaque.
      bool bIsAllTrans = true;
      MainClasses.ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
      foreach (BelneTo.Objects.ItiDrawObject objPos in Document.m_listObjects)
      {
        if (!(objPos is BelneTo.Objects.ItiGroup))
        {
          if (!objPos.IsNoBackColor)
          {
            bIsAllTrans = false;
            break;
          }
        }
        else if (objPos is BelneTo.Objects.ItiGroup)
        {
          foreach (BelneTo.Objects.ItiDrawObject obj in ((BelneTo.Objects.ItiGroup)objPos).m_listGroupObject)
          {
            if (!obj.IsNoBackColor)
            {
              bIsAllTrans = false;
              break;
            }
          }
        }
      }
      Region regionInvalidate = new Region();
      foreach (BelneTo.Objects.ItiDrawObject objPos in Document.m_listObjects)
      {
        if (!(objPos is BelneTo.Objects.ItiGroup))
        {
          objPos.IsNoBackColor = !bIsAllTrans;
        }
        else if (objPos is BelneTo.Objects.ItiGroup)
        {
          foreach (BelneTo.Objects.ItiDrawObject obj in ((BelneTo.Objects.ItiGroup)objPos).m_listGroupObject)
          {
            obj.IsNoBackColor = !bIsAllTrans;
          }
        }
        regionInvalidate.Union(objPos.ClipRegion());
      }

      ItiApp.MainFrame._iti6document.IsModified = true;
      UpdateToolStrip();
      ShowProperty();
      Workspace.Invalidate();
    }

    public void menuObjectNewRecogRegionToggle(Boolean var)
    {
      toolRibbonFilePrintBackground.Checked = var;
      toolRibbonEditRecog.IsPressed = var;
    }

    private void menuObjectNewRecogRegion_Click(object sender, EventArgs e)
    {
      //toggle 
      Document.m_bEditRecog = !Document.m_bEditRecog;
      if (Document.m_bEditRecog)
      {
        View.m_itiCreateOption = ItiEnumCreateOption.createRecogRegion;
      }
      else
      {
        View.m_itiCreateOption = ItiEnumCreateOption.select;
      }

      UpdateToolStrip();
    }

    private void menuObjectNewImage_Click(object sender, EventArgs e)
    {
      if (bIsHoldView) { return; }
      //選択されたオブジェクトがマグナ ならマグナのUI表示
      if (View.ObjectCount > 0 && View.SelctedObject is BelneTo.Objects.ItiRectSet)
      {
        BelneTo.Objects.ItiRectSet itiRect = (BelneTo.Objects.ItiRectSet)View.SelctedObject;
        View.RectSetDlgFunction(sender, itiRect);
        return;
      }

      // New images are refused once the document holds 2000 objects, counted through
      // GetObjectsCount.
      if (BelneTo.ItiDocument.GetObjectsCount(Document.m_listObjects) >= 2000)
      {
        MessageBox.Show(Properties.Resources.ErrorOverloadObject, Application.ProductName);
        return;
      }

      View.m_itiCreateOption = ItiEnumCreateOption.createImage;
      readyToPreviewPanel(ItiEnumCreateOption.createImage);
    }

    private void menuSettingRestoreProperty_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show(Properties.Resources.MsgConfirmRestore, Application.ProductName, MessageBoxButtons.OKCancel) == DialogResult.OK)
      {
        ItiApp.FactoryMode = true;
        // Close can be cancelled by the FormClosing handlers, which reset FactoryMode to false;
        // that flag is the only signal back, so it must be re-checked before anything on disk is
        // deleted.
        this.Close();
        if(ItiApp.FactoryMode == false)
        {
          return;
        }

        // Factory reset removes the whole per-user settings folder under LocalApplicationData,
        // first every subdirectory recursively, then the loose files.
        string filePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        filePath += "\\SolviRio_Japan";

        if (Directory.Exists(filePath))
        {
          DirectoryInfo d = new DirectoryInfo(filePath);
          // Each delete pass swallows its own failures so that a locked subdirectory does not stop
          // the loose files from being removed, and vice versa; a partial reset is left behind
          // silently.
          try
          {
            foreach (var dir in d.GetDirectories())
            {
              dir.Delete(true);
            }
          }
          catch
          {

          }

          try
          {
            foreach (var file in d.GetFiles())
            {
              file.Delete();
            }
          }
          catch
          {

          }
          // Cleanup runs only when the folder existed; with no settings folder the method ends
          // after the form has closed.
          EndingScan();
          GC.WaitForFullGCComplete();

        }
      }
    }
  }

}

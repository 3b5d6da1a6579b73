/*
 * Groups child drawing objects into one object that draws, resizes, clones and disposes them
 * together. Children are kept in an ordered list: Draw paints them in list order, so OrderObject's
 * rearranging also changes which child is on top. CalcGroupRegion derives the group's bounds from
 * its children and stores them as _Position. The Region setter then maps every child from those
 * old bounds to the new ones. A setter call made while _Position is still empty only stores the
 * bounds and moves no children.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using BelneTo.Extension;
using BelneTo;
using BelneTo.MainClasses;


namespace BelneTo.Objects
{	
  [Serializable]
  class ItiGroup: ItiDrawObject
  {
    /// <summary>
    /// Children in paint order: Draw walks this list from first to last, so later entries cover
    /// earlier ones.
    /// </summary>
    public List<ItiDrawObject> m_listGroupObject = new List<ItiDrawObject>();
    /// <summary>
    /// Not serialized, and formatter deserialization runs no field initializers, so a restored
    /// group comes back with false here rather than true.
    /// </summary>
    [NonSerialized]
    public bool m_bDrawOutLine = true;
    /// <summary>
    /// When true, the Region setter updates only the group's own bounds and leaves every child
    /// where it is.
    /// </summary>
    [NonSerialized]
    public bool m_bChildResize;

    #region Region
    public override RectangleF Region
    {
      get
      {
        // A group with fewer than two children reports an empty rectangle instead of its stored
        // position.
        if(m_listGroupObject.Count < 2)
          return new RectangleF();
        return _Position;
      }
      set
      {
        if(!_Position.IsEmpty)
        {
          try
          {
            // One locked child blocks the whole resize: the setter returns before _Position
            // changes.
            foreach(ItiDrawObject group in m_listGroupObject)
            {
              if(group.SetLockRegion)
              {
                return;
              }
            }
            float width,height;
            {
              if(m_bChildResize == false)//child not resize
              {
                // The new size is held at no less than the sum of all children's minimum sizes,
                // summed separately on each axis.
                SizeF sizeMin = new SizeF(0.0f,0.0f);
                foreach(ItiDrawObject obj in m_listGroupObject)
                {
                  sizeMin.Width += obj.MinimumSize().Width;
                  sizeMin.Height += obj.MinimumSize().Height;
                }
                if(value.Width < sizeMin.Width)
                  value.Width = sizeMin.Width;
                if(value.Height < sizeMin.Height)
                  value.Height = sizeMin.Height;
                // These are the scale factors from old to new size; an old region (10,10,100,50)
                // set to (20,10,200,50) gives width 2 and height 1.
                width = Convert.ToSingle(value.Width) / Convert.ToSingle(_Position.Width);
                height = Convert.ToSingle(value.Height) / Convert.ToSingle(_Position.Height);
                // A zero factor leaves both the children and _Position unchanged.
                if(width == 0 || height == 0)
                {
                  return;
                }
                foreach(ItiDrawObject group in m_listGroupObject)
                {
                  {
                    // Each child keeps its offset from the group's corner, scaled: with the
                    // factors above, a child at X 30 and width 20 becomes X 20 + 20 × 2 = 60 and
                    // width 40.
                    group.Region = new RectangleF(new PointF(value.Left + (group.Region.X - _Position.Left) * width,
                                                                              value.Top + (group.Region.Y - _Position.Y) * height),
                      new SizeF(group.Region.Width * width,group.Region.Height * height));
                  }
                  // Rectangle children refresh only when the size really changes; a pure move
                  // skips it.
                  if(width != 1 || height != 1)
                  {
                    if(group is ItiRect)
                    {
                      group.Refresh();
                    }
                  }
                }
              }
            }
          }
          catch
          {
          }
        }
        // Size is stored as absolute values and the centre is taken from the smaller edge, so a
        // region with negative width or height still gets a positive size and its true midpoint.
        _Position = value;
        _szfsize = new SizeF(Math.Abs(_Position.Width), Math.Abs(_Position.Height));
        _ptfcenter = new PointF(Math.Min(_Position.Left, _Position.Right) + Math.Abs(_szfsize.Width) / 2,
          Math.Min(_Position.Top, _Position.Bottom) + Math.Abs(_szfsize.Height) / 2);
      }
    }
    #endregion

    #region Constructor
    public ItiGroup( BelneTo.ItiDocument itiDoc):
      base(itiDoc)
    {
    }
    /// <summary>
    /// The finalizer disposes each child and drops the list.
    /// </summary>
    ~ItiGroup()
    {
      if(m_listGroupObject == null)
        return;
      for(int i = 0; i < m_listGroupObject.Count; i++)
      {
        ItiDrawObject group = (ItiDrawObject)m_listGroupObject[i];
        group.Dispose();
      }
      m_listGroupObject.Clear();
      m_listGroupObject = null;
    }
#endregion

    #region Dispose
    /// <summary>
    /// Children are disposed only on an explicit Dispose, but the list is cleared and set to null
    /// on both paths; a null list makes any later call return before reaching disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if(!this.disposed)
      {
        if(m_listGroupObject == null)
          return;
        if(disposing)
        {
          for(int i=0;i<m_listGroupObject.Count;i++)
          {
            ItiDrawObject group = (ItiDrawObject)m_listGroupObject[i];
            group.Dispose();
          }
        }
        m_listGroupObject.Clear();
        m_listGroupObject = null;

        disposed = true;
      }
    }
#endregion

    public override bool CanRotate
    {
      get{return false;}
    }
    /// <summary>
    /// Draws the object.
    /// </summary>
    /// <param name="graphics">Refrence to a Graphics object</param>
    public override void Draw(object sender, Graphics graphics, bool bprint, bool bPDF)
    {
      // While copying, the group draws nothing, its children included.
      if(SetCopying)
      {
        return;
      }
      // The selection highlight, a translucent green fill with a 5-pixel yellow border, is drawn
      // on screen only and never when printing.
      if(m_bDrawOutLine && SetSelection && !bprint)
      {
        SolidBrush br = new SolidBrush(Color.FromArgb(50, 0, 255, 0));
        RectangleF regionZoom = Region;
        // The highlight rectangle is shifted by half the background image's width and height
        // before drawing.
        regionZoom.X += ItiApp.MainFrame.Document.BackgroundImage.Width / 2;
        regionZoom.Y += ItiApp.MainFrame.Document.BackgroundImage.Height / 2;

        graphics.FillRectangle(br, regionZoom);
        Pen penGroupOutline = new Pen(Color.Yellow, 5);
        graphics.DrawRectangle(penGroupOutline, regionZoom.Left, regionZoom.Top, regionZoom.Width, regionZoom.Height);
      }
      foreach(ItiDrawObject child in m_listGroupObject)
      {
        child.Draw(sender, graphics, bprint, bPDF);
      }
    }

    #region deserialize
    [OnDeserialized()]
    private void OnDeserialized(StreamingContext context)
    {
      // After deserialization, the document is taken from the command-line document when the app
      // runs from the command line, and from the main frame otherwise.
      if(m_pDocument == null)
        if(ItiApp.IsProcessCommandLine)
          m_pDocument = ItiApp.itiDoc.TabDocument;
        else
          m_pDocument = ItiApp.MainFrame.Document;
      // An index of -1 gets the next free group index from the document. An empty name is rebuilt
      // from entry 7 of ObjectDefaultNameArrray plus that index.
      if(Index == -1)
        Index = m_pDocument.GetAvailableObjectIndex(typeof(ItiGroup));
      if(this.Name == "")
        this.Name = ObjectDefaultNameArrray[7] + this.Index.ToString();
    }
    #endregion

    #region Clone
    public override object Clone()
    {
      ItiGroup group = null;
      // The copy belongs to m_pCloneDocument when a caller set it, and to this group's document
      // otherwise.
      if(base.m_pCloneDocument == null)
      {
        group = new ItiGroup(base.m_pDocument);
      }
      else
      {
        group = new ItiGroup(base.m_pCloneDocument);
      }
      // Index is copied only when bNoIncreaseIndex is set, and ID only when m_bPreserveID is set.
      if(ItiApp.bNoIncreaseIndex)
      {
        group.Index = Index;
      }
      group.Name = Name;
      if(base.m_bPreserveID)
      {
        group.ID = ID;
      }
      group.SetPreview = base.SetPreview;
      group.m_bCopying = this.m_bCopying;
      group.SetLockRate = base.SetLockRate;
      group.SetLockRegion = base.SetLockRegion;
      group.fObjectHW = this.fObjectHW;
      // Geometry fields are copied directly, so the Region setter and its child mapping never run
      // on the copy.
      group._szfsize = this._szfsize;
      group._ptfcenter = this._ptfcenter;
      group._Position = this._Position;
      group.m_bDrawOutLine = this.m_bDrawOutLine;
      group.m_bChildResize = this.m_bChildResize;
      // The copy starts as a top-level object; a parent group that clones it marks it as a member
      // further down.
      group.m_bIsGroupMember = false;
      group.IsNoBackColor = IsNoBackColor;
      group.m_nTransparent = m_nTransparent;
      group._is_printed = _is_printed;
      group._fcurl = _fcurl;
      group.SetSelection = SetSelection;
      bool bSetLockRegion = false;
      foreach(ItiDrawObject obj in m_listGroupObject)
      {
        ItiDrawObject objNew = null;
        // Each child receives this group's clone document and ID flag before its own Clone runs,
        // so nested groups recurse with the same settings. A child of any type not listed here is
        // left out of the copy.
        if(obj is ItiRect)
        {
          ItiRect rectOld = (obj as ItiRect);
          rectOld.m_pCloneDocument = m_pCloneDocument;
          rectOld.m_bPreserveID = m_bPreserveID;
          objNew = (ItiRect)rectOld.Clone();
          // Only rectangle children get a fresh index from the target document, and only when
          // bNoIncreaseIndex is off.
          if(ItiApp.bNoIncreaseIndex == false)
          {
            if(m_pCloneDocument == null)
              ((ItiRect)objNew).Index = m_pDocument.GetAvailableObjectIndex(typeof(ItiRect));
            else
              ((ItiRect)objNew).Index = m_pCloneDocument.GetAvailableObjectIndex(typeof(ItiRect));
          }
        }
        else if(obj is ItiShape)
        {
          ItiShape shapeOld = obj as ItiShape;
          shapeOld.m_pCloneDocument = m_pCloneDocument;
          shapeOld.m_bPreserveID = m_bPreserveID;
          objNew = shapeOld.Clone() as ItiShape;
        }
        else if(obj is ItiImage)
        {
          ItiImage imageOld = obj as ItiImage;
          imageOld.m_pCloneDocument = m_pCloneDocument;
          imageOld.m_bPreserveID = m_bPreserveID;
          objNew = (ItiImage)imageOld.Clone();
        }
        else if(obj is ItiGroup)
        {
          ItiGroup groupOld = obj as ItiGroup;
          groupOld.m_pCloneDocument = m_pCloneDocument;
          groupOld.m_bPreserveID = m_bPreserveID;
          objNew = groupOld.Clone() as ItiGroup;
        }
        else if(obj is ItiTableLink)
        {
          ItiTableLink tabOld = obj as ItiTableLink;
          tabOld.m_pCloneDocument = m_pCloneDocument;
          tabOld.m_bPreserveID = m_bPreserveID;
          objNew = obj.Clone() as ItiTableLink;
        }
        else if(obj is ItiLabelTable)
        {
          ItiLabelTable tabOld = obj as ItiLabelTable;
          tabOld.m_pCloneDocument = m_pCloneDocument;
          tabOld.m_bPreserveID = m_bPreserveID;
          objNew = obj.Clone() as ItiLabelTable;
        }
        else if(obj is ItiCheck)
        {
          ItiCheck checkOld = obj as ItiCheck;
          checkOld.m_pCloneDocument = m_pCloneDocument;
          checkOld.m_bPreserveID = m_bPreserveID;
          objNew = obj.Clone() as ItiCheck;
        }
        else if(obj is ItiQRCode)
        {
          ItiQRCode qrOld = obj as ItiQRCode;
          qrOld.m_pCloneDocument = m_pCloneDocument;
          qrOld.m_bPreserveID = m_bPreserveID;
          objNew = obj.Clone() as ItiQRCode;
        }
        else
          continue;
        objNew.m_itiGroupParent = group;
        objNew.m_bIsGroupMember = true;
        group.m_listGroupObject.Add(objNew);
        if(objNew.SetLockRegion)
          bSetLockRegion = true;
      }
      // The copy's region lock is recomputed from the child copies, replacing the value copied
      // above: it is locked if any child copy is locked.
      group.SetLockRegion = bSetLockRegion;
      // Both per-call settings are reset so that a later Clone of this group starts from the
      // defaults.
      m_pCloneDocument = null;
      m_bPreserveID = false;
      return group;
    }
    #endregion

    public override bool MustGenerateRegionChange
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// The bounds are the union of the children's rectangles, stored as position, size and centre
    /// exactly as the Region setter stores them.
    /// </summary>
    internal RectangleF CalcGroupRegion()
    {
      List<ItiDrawObject> listGroup = m_listGroupObject;
      float fLeft = float.MaxValue;
      float fRight = float.MinValue;
      float fTop = float.MaxValue;
      float fBottom = float.MinValue;
      foreach(ItiDrawObject childObj in listGroup)
      {
        float cl = childObj.Region.Left;
        float cr = childObj.Region.Right;
        float ct = childObj.Region.Top;
        float cb = childObj.Region.Bottom;
        // A line keeps its direction in a signed width or height, so its edges are swapped to put
        // the smaller value first. A line at X 50 with width -30 has Right 20, giving cl 20 and cr
        // 50.
        if(childObj is ItiShape && (childObj as ItiShape).m_shape == ItiKindShape.line)
        {
          if(childObj.Region.Width < 0)
          {
            cl = childObj.Region.Right;
            cr = childObj.Region.Left;
          }
          if(childObj.Region.Height < 0)
          {
            ct = childObj.Region.Bottom;
            cb = childObj.Region.Top;
          }
        }
        fLeft = Math.Min(fLeft, cl);
        fRight = Math.Max(fRight, cr);
        fTop = Math.Min(fTop, ct);
        fBottom = Math.Max(fBottom, cb);
      }
      {
        RectangleF rfRegion = new RectangleF(fLeft, fTop, fRight - fLeft, fBottom - fTop);
        _Position = rfRegion;
        _szfsize = new SizeF(Math.Abs(_Position.Width), Math.Abs(_Position.Height));
        _ptfcenter = new PointF(Math.Min(_Position.Left, _Position.Right) + Math.Abs(_szfsize.Width) / 2,
          Math.Min(_Position.Top, _Position.Bottom) + Math.Abs(_szfsize.Height) / 2);
        return rfRegion;
      }
    }

    /// <summary>
    /// This is an exchange sort: slot i takes the winner among the remaining children. Case 1
    /// orders by name token from largest to smallest, case 2 from smallest to largest. Case 3
    /// orders by top edge with the largest Y first. Case 4 orders by bottom edge with the smallest
    /// first, so bottoms 30, 10, 20 become 10, 20, 30. Any other value keeps the order.
    /// </summary>
    public void OrderObject(int orderType)
    {
      ItiDrawObject[] array = m_listGroupObject.ToArray();
      for (int i = 0; i < array.Length - 1; i++)
      {
        for (int j = i + 1; j < array.Length; j++)
        {
          ItiDrawObject temp;
          int compare = String.Compare(array[i].Name.GetAlphaNumericOrderToken(),
              array[j].Name.GetAlphaNumericOrderToken());
          switch(orderType)
          {
            case 1:
              if (compare < 0)
              {
                temp = array[i];
                array[i] = array[j];
                array[j] = temp;
              }
              break;
            case 2:
              if (compare > 0)
              {
                temp = array[i];
                array[i] = array[j];
                array[j] = temp;
              }
              break;
            case 3:
              if (array[i].Region.Y < array[j].Region.Y)
              {
                temp = array[i];
                array[i] = array[j];
                array[j] = temp;
              }
              break;
            case 4:
              if (array[i].Region.Y + array[i].Region.Height > array[j].Region.Y + array[j].Region.Height)
              {
                temp = array[i];
                array[i] = array[j];
                array[j] = temp;
              }
              break;
          }
        }
      }
      // Each element is moved to its slot in turn; once the first n-1 are placed, the last one is
      // already in place. Because Draw paints in list order, this also changes which child is
      // drawn on top.
      for (int i = 0; i < array.Length - 1; i++)
      {
        int toIndex = i;
        m_listGroupObject.Remove(array[i]);
        m_listGroupObject.Insert(toIndex, array[i]);
      }
    }
  }
}

using BelneTo.Objects;

namespace BelneTo
{
    partial class ItiObjectView
    {
        /// <summary>
        /// Finishes an image drawn while a gallery illustration is picked. The new image took the
        /// illustration on the press, so it is finished as one read from a file, without a dialog.
        /// </summary>
        private void ProcessIllustImageEnd()
        {
            ItiImage itiImage = _selected_objects.Count > 0 ? _selected_objects[0] as ItiImage : null;
            if (itiImage == null)
                return;
            if (itiImage.Image == null)
                itiImage.Image = ItiImage.GetIllustImg(ItiApp.nIllustNum);

            if (!ItiRegistry.AutoValue.CreateObjTopOrder)
                ItiApp.MainFrame.ObjectOrderBack();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiRegistry.AutoValue.LastObjectSize = itiImage.Region.Size;
            itiImage.m_bIsCreating = false;
            itiImage.Invalidate();
            ItiApp.MainFrame.ShowProperty();
            ItiApp.MainFrame.UpdateToolStrip();
        }
    }
}

/*
 * Wraps the system clipboard for the drawing editor so that it can hold three kinds of content at
 * once: plain text, a list of drawing objects under "L_ItiDrawObject", and a single ItiRect under
 * "ItiRect". Each SetData overload reads what the clipboard holds now and builds a new DataObject
 * with the new value. It carries over whatever the other two formats already held, then publishes
 * the object with the copy flag set so it outlives the application. Every Contains and Get method
 * reads the clipboard again when called. If the current content is not a DataObject, these methods
 * use an empty one, so presence checks report false. ClearClipboard empties the clipboard only
 * when one of the two custom formats is present.
 */
using BelneTo.Objects;
using QRCoder;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BelneTo.MainClasses
{
    public static class ItiClipboard
    {
        internal static void ClearClipboard()
        {
            DataObject iData = Clipboard.GetDataObject() as DataObject ?? new DataObject();
            if (iData.GetDataPresent("ItiRect") || iData.GetDataPresent("L_ItiDrawObject"))
                Clipboard.Clear();
        }
        /// <summary>
        /// Replaces the object list while keeping any existing non-empty text and any stored
        /// ItiRect.
        /// </summary>
        internal static void SetData(List<ItiDrawObject> list)
        {
            DataObject iData = Clipboard.GetDataObject() as DataObject ?? new DataObject();
            DataObject data = new DataObject();
            // Text is carried over only when it is not an empty string, while the ItiRect overload
            // copies it unconditionally.
            if (iData.ContainsText(TextDataFormat.UnicodeText) || (iData.ContainsText(TextDataFormat.Text)))
            {
                var text = iData.GetText();
                if (text != "")
                    data.SetText(text);
            }

            // listTemp copies references only, so GenerateID runs on the caller's own objects
            // before the snapshot below is taken.
            var listTemp = new List<ItiDrawObject>();
            listTemp.AddRange(list);
            foreach (var o in listTemp)
            {
                o.GenerateID();
            }
            // Windows copies the list as it goes on the clipboard; Mono serializes it only when it
            // is read, after a cut has disposed the objects, so the copy is made here.
            var stream = new System.IO.MemoryStream();
            // The serialize-then-deserialize round trip produces a deep copy detached from the
            // caller's instances, which requires every object in the list to be serializable.
            var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            formatter.Serialize(stream, listTemp);
            stream.Position = 0;
            ItiApp.IsDeserializing = true;
            data.SetData("L_ItiDrawObject", formatter.Deserialize(stream));
            ItiApp.IsDeserializing = false;
            if (iData.GetDataPresent("ItiRect"))
            {
                var Rect_ = iData.GetData("ItiRect") as ItiRect;
                data.SetData("ItiRect", Rect_);
            }
            // If the clipboard cannot be set, for example while another process holds it open, the
            // error is logged rather than rethrown, and the clipboard keeps its previous content.
            try
            {
                Clipboard.SetDataObject(data, true);
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.Message);
            }
        }
        /// <summary>
        /// Stores a format rectangle, keeping any existing text and object list. Unlike the list
        /// overload, the carried-over list here is a new list holding the same object references,
        /// not a deep copy.
        /// </summary>
        internal static void SetData(ItiRect itiRect)
        {
            DataObject iData = Clipboard.GetDataObject() as DataObject ?? new DataObject();
            var data = new DataObject();
            if (iData.ContainsText(TextDataFormat.UnicodeText) || (iData.ContainsText(TextDataFormat.Text)))
            {
                var text = iData.GetText();
                data.SetText(text);
            }
            if (iData.GetDataPresent("L_ItiDrawObject"))
            {
                var list = iData.GetData("L_ItiDrawObject") as List<ItiDrawObject>;
                var listTemp = new List<ItiDrawObject>();
                listTemp.AddRange(list);
                data.SetData("L_ItiDrawObject", listTemp);
            }
            data.SetData("ItiRect", itiRect);
            try
            {
                Clipboard.SetDataObject(data, true);
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.Message);
            }
        }
        /// <summary>
        /// Replaces the text while carrying the object list (shallow-copied) and the ItiRect over
        /// unchanged.
        /// </summary>
        internal static void SetData(string strClipTxt)
        {
            DataObject iData = Clipboard.GetDataObject() as DataObject ?? new DataObject();
            var data = new DataObject();
            data.SetText(strClipTxt);
            if (iData.GetDataPresent("L_ItiDrawObject"))
            {
                var list = iData.GetData("L_ItiDrawObject") as List<ItiDrawObject>;
                var listTemp = new List<ItiDrawObject>();
                listTemp.AddRange(list);
                data.SetData("L_ItiDrawObject", listTemp);
            }
            if (iData.GetDataPresent("ItiRect"))
            {
                var Rect_ = iData.GetData("ItiRect") as ItiRect;
                data.SetData("ItiRect", Rect_);
            }
            try
            {
                Clipboard.SetDataObject(data, true);
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.Message);
            }
        }

        /// <summary>
        /// When ForcedEdit_LabelTable is set, a list only counts if it holds at least one of the
        /// six listed types. For example, a list whose second element is an ItiImage returns true
        /// at i = 1, whereas a list made only of other ItiDrawObject types returns false.
        /// </summary>
        internal static bool ContainsObjects()
        {
            DataObject iData = Clipboard.GetDataObject() as DataObject ?? new DataObject();
            if (ItiApp.MainFrame.ForcedEdit_LabelTable != null)
            {
                List<ItiDrawObject> objs = (List<ItiDrawObject>)iData.GetData("L_ItiDrawObject");
                var bHave = false;
                if (objs != null)
                {
                    for (int i = 0; i < objs.Count; i++)
                    {
                        if (objs[i] is ItiRect || (objs[i] is ItiCheck) || (objs[i] is ItiShape) || (objs[i] is ItiImage) || (objs[i] is ItiQRCode) || (objs[i] is ItiBarCode))
                        {
                            bHave = true;
                            break;
                        }
                    }
                }
                return bHave;
            }
            else
                return iData.GetDataPresent("L_ItiDrawObject");
        }
        /// <summary>
        /// Pairs with GetFormat: true only when an ItiRect was stored by the ItiRect overload or
        /// carried along by another SetData.
        /// </summary>
        internal static bool ContainsFormat()
        {
            DataObject iData = Clipboard.GetDataObject() as DataObject ?? new DataObject();
            return iData.GetDataPresent("ItiRect");
        }
        internal static bool ContainsImage()
        {
            DataObject iData = Clipboard.GetDataObject() as DataObject ?? new DataObject();
            return iData.ContainsImage();
        }
        internal static Image GetImage()
        {
            DataObject iData = Clipboard.GetDataObject() as DataObject ?? new DataObject();
            return iData.GetImage();
        }
        internal static bool ContainsText()
        {
            DataObject iData = Clipboard.GetDataObject() as DataObject ?? new DataObject();
            return (iData.ContainsText(TextDataFormat.UnicodeText) || (iData.ContainsText(TextDataFormat.Text)));
        }
        /// <summary>
        /// Callers should check ContainsText first, because GetData yields null when no Unicode
        /// text is present and ToString is then called on it.
        /// </summary>
        internal static string GetText()
        {
            DataObject iData = Clipboard.GetDataObject() as DataObject ?? new DataObject();
            return iData.GetData(DataFormats.UnicodeText).ToString();
        }
        /// <summary>
        /// Returns null when the format is absent, and also when the stored data is not a
        /// List&lt;ItiDrawObject&gt;, because of the as cast.
        /// </summary>
        internal static List<ItiDrawObject> GetObjects()
        {
            DataObject iData = Clipboard.GetDataObject() as DataObject ?? new DataObject();
            if (iData.GetDataPresent("L_ItiDrawObject"))
            {
                var list = iData.GetData("L_ItiDrawObject") as List<ItiDrawObject>;
                return list;
            }
            else
                return null;
        }
        /// <summary>
        /// Returns null when no ItiRect is stored or when the stored value is of another type.
        /// </summary>
        internal static ItiRect GetFormat()
        {
            DataObject iData = Clipboard.GetDataObject() as DataObject ?? new DataObject();
            if (iData.GetDataPresent("ItiRect"))
            {
                var itiRect = iData.GetData("ItiRect") as ItiRect;
                return itiRect;
            }
            else
                return null;
        }
    }
}

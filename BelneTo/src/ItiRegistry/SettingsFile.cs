using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Xml.Linq;

namespace BelneTo.ItiRegistry
{
    /// <summary>
    /// The user's settings, kept in Settings.xml under the application data folder: one element
    /// per setting, named "Default.X" or "AutoValue.X", holding the value as invariant text (a list
    /// as one child element per item). A setting not in the file reads as the default its property
    /// gives. Each change is written at once; lists changed in place are written on exit.
    /// </summary>
    internal static class SettingsFile
    {
        static readonly string path = ItiApp.AppPath + "Settings.xml";
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static readonly XElement root = Load();

        static XElement Load()
        {
            Application.ApplicationExit += delegate { Save(); };
            try
            {
                return XElement.Load(path);
            }
            catch (Exception)
            {
                return new XElement("Settings");
            }
        }

        public static T Get<T>(string key, T def)
        {
            object value;
            if (values.TryGetValue(key, out value))
                return (T)value;
            value = def;
            XElement e = root.Element(key);
            if (e != null)
            {
                try
                {
                    value = FromElement(e, typeof(T));
                }
                catch (Exception)
                {
                }
            }
            values[key] = value;
            return (T)value;
        }

        public static void Set<T>(string key, T value)
        {
            values[key] = value;
            Save();
        }

        public static void Save()
        {
            // While all settings are being restored (factory mode), the file is left deleted.
            if (ItiApp.FactoryMode)
                return;
            foreach (KeyValuePair<string, object> pair in values)
            {
                root.SetElementValue(pair.Key, null);
                try
                {
                    if (pair.Value != null)
                        root.Add(ToElement(pair.Key, pair.Value));
                }
                catch (System.Runtime.Serialization.SerializationException)
                {
                    // A value of a type that can be neither converted nor serialized is kept for this run only.
                }
            }
            try
            {
                root.Save(path);
            }
            catch (IOException)
            {
            }
        }

        static object FromElement(XElement e, Type type)
        {
            if (type == typeof(StringCollection))
            {
                StringCollection list = new StringCollection();
                list.AddRange(e.Elements("i").Select(i => i.Value).ToArray());
                return list;
            }
            if (type == typeof(string))
                return e.Value;
            TypeConverter converter = TypeDescriptor.GetConverter(type);
            if (converter.CanConvertFrom(typeof(string)))
                return converter.ConvertFromInvariantString(e.Value);
            return new BinaryFormatter().Deserialize(new MemoryStream(Convert.FromBase64String(e.Value)));
        }

        static XElement ToElement(string key, object value)
        {
            StringCollection list = value as StringCollection;
            if (list != null)
                return new XElement(key, list.Cast<string>().Select(s => new XElement("i", s)));
            if (value is string)
                return new XElement(key, value);
            TypeConverter converter = TypeDescriptor.GetConverter(value.GetType());
            if (converter.CanConvertTo(typeof(string)) && converter.CanConvertFrom(typeof(string)))
                return new XElement(key, converter.ConvertToInvariantString(value));
            MemoryStream ms = new MemoryStream();
            new BinaryFormatter().Serialize(ms, value);
            return new XElement(key, Convert.ToBase64String(ms.ToArray()));
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace BelneTo
{
    /// <summary>
    /// Lets the BinaryFormatter that reads a document file make only the types a document holds:
    /// the program's own and its table's, and the framework's lists (with the comparer of the
    /// table's cells), drawing and paper types among them. Any other type refuses the file as a
    /// damaged one is refused.
    /// </summary>
    internal sealed class ItiDocumentBinder : SerializationBinder
    {
        static readonly Type[] s_framework =
        {
            typeof(List<>), typeof(Dictionary<,>), typeof(KeyValuePair<,>), EqualityComparer<long>.Default.GetType().GetGenericTypeDefinition(),
            typeof(Bitmap), typeof(Color), typeof(PointF), typeof(SizeF), typeof(Rectangle), typeof(RectangleF),
            typeof(PaperSize), typeof(PaperSource), typeof(Padding)
        };

        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (type == null || !Allowed(type))
                throw new SerializationException(typeName);
            return type;
        }

        static bool Allowed(Type type)
        {
            if (type.IsArray)
                return Allowed(type.GetElementType());
            if (type.IsGenericType)
                return Array.IndexOf(s_framework, type.GetGenericTypeDefinition()) >= 0 && Array.TrueForAll(type.GetGenericArguments(), Allowed);
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || Array.IndexOf(s_framework, type) >= 0
                || type.Assembly == typeof(ItiDocumentBinder).Assembly || type.Assembly == typeof(FarPoint.Win.Spread.SheetView).Assembly;
        }
    }
}

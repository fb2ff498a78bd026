/*
 * Serializes any object to an indented XML string. Every XmlSerialize overload ends in the one
 * that takes an encoding and namespaces, which writes into a memory stream and reads it back. The
 * other extensions test for null, or convert an object to int, bool or string, turning conversion
 * errors into null or an empty string.
 */
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Bravitor.Uilitity.Extensions.Converts;

public static class ObjectExtension
{
    private static void XmlSerializeInternal(Stream stream, object o, Encoding encoding,XmlSerializerNamespaces namespaces)
    {
        if (o == null)
            throw new ArgumentNullException("o");

        if (encoding == null)
            throw new ArgumentNullException("encoding");

        // The serializer is built from the runtime type, so a derived object is written with its
        // own members.
        var serializer = new XmlSerializer(o.GetType());
        var settings = new XmlWriterSettings
        {
            Indent = true,
            NewLineChars = "\r\n",
            Encoding = encoding,
            IndentChars = " "
        };

        // CloseOutput is false by default, so closing the writer flushes it but leaves the stream
        // open for the caller to read.
        using (var writer = XmlWriter.Create(stream, settings))
        {
            serializer.Serialize(writer, o,namespaces);
            writer.Close();   
        }
    }
    public static string XmlSerialize(this object o)
    {
        return XmlSerialize(o, Encoding.UTF8);
    }
    public static string XmlSerialize(this object o, XmlSerializerNamespaces namespaces)
    {
        return XmlSerialize(o, Encoding.UTF8, namespaces);
    }
    public static string XmlSerialize(this object o, Encoding encoding)
    {
        var namespaces = new XmlSerializerNamespaces();
        // Only the xsi prefix is declared on the root element, in place of the serializer's
        // default declarations.
        namespaces.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        return XmlSerialize(o, encoding, namespaces);
    }


    public static string XmlSerialize(this object o, Encoding encoding, XmlSerializerNamespaces namespaces)
    {
        using (var stream = new MemoryStream())
        {
            XmlSerializeInternal(stream, o, encoding, namespaces);
            // The stream must be rewound first; otherwise ReadToEnd starts at the end and returns
            // an empty string.
            stream.Position = 0L;

            // The text is read back with the encoding used to write it, and StreamReader skips the
            // byte order mark that Encoding.UTF8 emits.
            using(var reader = new StreamReader(stream,encoding))
            {
                 return reader.ReadToEnd();
            }       
        }
    }


    public static bool IsNull(this object obj)=> obj == null;

    public static bool IsNotNull(this object obj) => obj != null;

    public static int? ToIntNull(this object obj)
    {
        try
        {
            // Convert.ToInt32 returns 0 for null, so null gives 0, not null. Text like "abc" or
            // values beyond the int range give null.
            return Convert.ToInt32(obj);
        }
        catch (Exception)
        {
            return null;
        }
    }

    public static bool? ToBooleanNull(this object obj)
    {
        try
        {
            // Null gives false. Only "True" or "False" text, in any case, converts, so "1" gives
            // null.
            return Convert.ToBoolean(obj);
        }
        catch (Exception)
        {
            return null;
        }
    }

    public static string ToStringEmpty(this object obj)
    {
        try
        {
            if (obj.IsNull()) { 
                return string.Empty;
            }
            return obj.ToString()!;
        }
        catch (Exception)
        {
            return string.Empty;
        }
    }
}

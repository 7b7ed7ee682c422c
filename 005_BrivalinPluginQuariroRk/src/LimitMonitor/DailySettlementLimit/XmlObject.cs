/*
 * Wraps XmlSerializer to convert objects to and from XML, either as a string or as a file. The
 * serialize methods use the object's runtime type and let any exception reach the caller. The
 * deserialize methods print a deserialization error to the console and return null, so callers
 * must check for null and cast the result to the requested type.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace Brivalin.Plugin.Quariro.Rk.LimitMonitor.DailySettlementLimit {
    public class XmlObject {
        public static string Serialize(Object obj) {
            StringWriter strWriter = new StringWriter();
            // obj must not be null, because GetType is called on it before anything is written.
            XmlSerializer sz = new XmlSerializer(obj.GetType());
            sz.Serialize(strWriter, obj);
            string xmlString = strWriter.ToString();
            strWriter.Close();
            return xmlString;
        }
        public static void SerializeFile(Object obj, string file) {
            // StreamWriter creates the file or overwrites an existing one.
            StreamWriter strWriter = new StreamWriter(file);
            XmlSerializer sz = new XmlSerializer(obj.GetType());
            sz.Serialize(strWriter, obj);
            strWriter.Close();
        }
        public static Object Deserialize(Type type, string xml) {
            StringReader strReader = new StringReader(xml);
            XmlSerializer sz = new XmlSerializer(type);
            Object obj = null;
            try {
                obj = sz.Deserialize(strReader);
            } catch (Exception e) {
                Console.WriteLine(e.Message);
            }
            strReader.Close();
            return obj;
        }
        public static Object DeserializeFile(Type type, string file) {
            // Opening the reader and building the serializer happen outside the try, so a missing
            // file or an unserializable type throws instead of returning null.
            StreamReader strReader = new StreamReader(file);
            XmlSerializer sz = new XmlSerializer(type);
            Object obj = null;
            try {
                obj = sz.Deserialize(strReader);
            } catch (Exception e) {
                Console.WriteLine(e.Message);
            }
            strReader.Close();
            return obj;
        }

    }
}

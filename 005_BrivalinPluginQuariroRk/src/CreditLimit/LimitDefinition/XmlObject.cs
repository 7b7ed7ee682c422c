/*
 * Converts objects to and from XML text or files with XmlSerializer. Writing picks the serializer
 * from the object's runtime type, and reading uses the Type the caller passes. The two read
 * methods catch parse errors, print the message to the console and return null, so callers must
 * check for null before casting. The write methods let errors reach the caller.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace Brivalin.Plugin.Quariro.Rk.CreditLimit.LimitDefinition
{
    public class XmlObject
    {
        /// <summary>
        /// 序列化XML对象
        /// </summary>
        /// <param name="obj">对象</param>
        public static string Serialize(object obj)
        {
            StringWriter sw = new StringWriter();

            // Uses the runtime type, so a derived object serializes with its own members; a null
            // obj throws here.
            XmlSerializer serializer = new XmlSerializer(obj.GetType());
            serializer.Serialize(sw, obj);

            string str = sw.ToString();

            sw.Close();

            return str;
        }

        /// <summary>
        /// 序列化XML对象到文件
        /// </summary>
        /// <param name="obj">对象</param>
        public static void SerializeFile(object obj, string file)
        {
            // Creates the file, or overwrites it if it exists.
            StreamWriter sw = new StreamWriter(file);

            XmlSerializer serializer = new XmlSerializer(obj.GetType());
            serializer.Serialize(sw, obj);

            sw.Close();
        }

        /// <summary>
        /// 从xml文本解析对象
        /// </summary>
        /// <param name="type">返回对象类型</param>
        /// <param name="xml">xml文本</param>
        /// <returns>返回解析的对象</returns>
        public static object Deserialize(Type type, string xml)
        {
            StringReader sr = new StringReader(xml);
            XmlSerializer serializer = new XmlSerializer(type);
            object obj = null;
            try
            {
                // On failure obj stays null and only the message reaches the console.
                obj = serializer.Deserialize(sr);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            sr.Close();
            return obj;
        }

        /// <summary>
        /// 从xml文件解析对象
        /// </summary>
        /// <param name="type">返回对象类型</param>
        /// <param name="file">xml文件名</param>
        /// <returns>返回解析的对象</returns>
        public static object DeserializeFile(Type type, string file)
        {
            // Opened outside the try, so a missing or unreadable file throws to the caller instead
            // of returning null.
            StreamReader sr = new StreamReader(file);
            XmlSerializer serializer = new XmlSerializer(type);

            object obj = null;
            try
            {
                obj = serializer.Deserialize(sr);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            sr.Close();
            return obj;
        }
    }
}

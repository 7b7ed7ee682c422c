/*
 * Converts objects to and from XML strings with XmlSerializer. Serializer writes into a memory
 * stream, rewinds it, and reads the stream back as text, rethrowing serializer errors. Deserialize
 * instead turns any failure into a null result.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model
{
    /// <summary>
    /// Xml序列化和反序列化
    /// </summary>
    internal class XmlUtil2
    {
        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="obj">对象</param>
        /// <returns></returns>
        public static string Serializer(Type type, Object obj)
        {
            MemoryStream ms = new MemoryStream();
            XmlSerializer xmlSerializer = new XmlSerializer(type);

            try
            {
                xmlSerializer.Serialize(ms, obj);
            }
            catch (InvalidOperationException ex)
            {
                // Rethrowing keeps the original stack, so callers get the serializer's
                // InvalidOperationException unchanged.
                throw;
            }

            // Without the rewind, ReadToEnd would start at the end of the stream and return an
            // empty string.
            ms.Position = 0;
            StreamReader reader = new StreamReader(ms);
            string str = reader.ReadToEnd();
            reader.Dispose();
            ms.Dispose();
            return str;
        }

        /// <summary>
        /// 反序列化成对象
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="xml">XML字符串</param>
        /// <returns></returns>
        public static object Deserialize(Type type, string xml)
        {
            try
            {
                using (StringReader sr = new StringReader(xml))
                {
                    XmlSerializer xmldes = new XmlSerializer(type);
                    return xmldes.Deserialize(sr);
                }
            }
            catch (Exception ex)
            {
                // Empty or malformed XML and type mismatches all return null rather than throw.
                return null;
            }
        }
    }
}

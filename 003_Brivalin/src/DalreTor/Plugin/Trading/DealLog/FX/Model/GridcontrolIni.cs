/*
 * Saves and loads lists of DisplayFieldName or NewColumn items as XML text files, with XmlUtil2
 * doing the XML work. The writers create or truncate the target file and write UTF-8 text. The
 * readers return whatever deserialization yields, which can be null.
 */
using Brivalin.Common;
using Brivalin.UI.ConfigurationControl;
using Brivalin.DalreTor.Plugin.Trading.DealLog.Model;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model
{
    internal class GridcontrolIni
    {
        /// <summary>
        /// FileMode.Create replaces any existing file at the path, so earlier content is lost.
        /// </summary>
        public void ToFile(IList<DisplayFieldName> temp, string filename) {
            String str = XmlUtil2.Serializer(typeof(List<DisplayFieldName>), temp);
            FileStream fs1 = new FileStream(filename, FileMode.Create);
            StreamWriter sw = new StreamWriter(fs1, Encoding.UTF8);
            sw.Write(str);
            sw.Close();
            fs1.Close();
        }

      

        public void ToFile(IList<NewColumn> temp, string filename)
        {
            // Logs the item count before writing.
            LogHelper.Info("sbsbsbsbsbsbsbsbs:   "+temp.Count.ToString());
             String str =    XmlUtil2.Serializer(typeof(List<NewColumn>), temp);

             FileStream fs1 = new FileStream(filename, FileMode.Create);

             StreamWriter sw = new StreamWriter(fs1, Encoding.UTF8);

             sw.Write(str);

             sw.Close();

             fs1.Close();
        }

        /// <summary>
        /// Any read error is swallowed and leaves the text empty. Deserialize then returns null, so
        /// a missing file or invalid XML reaches the caller as null.
        /// </summary>
        public IList<DisplayFieldName> ToList(string filename) {
            StreamReader fs = null;
            string temp = "";
            try
            {
                fs = File.OpenText(filename);
                temp = fs.ReadToEnd();
                fs.Close();
            }
            catch (Exception ex) { }
            // The "as" cast also yields null if the XML holds a different root type.
            List<DisplayFieldName> wk= XmlUtil2.Deserialize(typeof(List<DisplayFieldName>), temp) as List<DisplayFieldName>;
            return wk;
        }

        /// <summary>
        /// Behaves the same as ToList for NewColumn items, including the null result for a missing
        /// file or invalid XML.
        /// </summary>
        public IList<NewColumn> ToList2(string filename)
        {
            StreamReader fs = null;
            string temp = "";
            try
            {
                fs = File.OpenText(filename);
                temp = fs.ReadToEnd();
                fs.Close();
            }
            catch (Exception ex) { }
            List<NewColumn> wk = XmlUtil2.Deserialize(typeof(List<NewColumn>), temp) as List<NewColumn>;
            return wk;
        }
    }
}

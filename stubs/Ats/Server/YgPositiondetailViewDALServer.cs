// Stand-in for the Ats position detail view service: the generic queries plus the deal confirmation documents (selectPFD, readFile)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ats.DAL.Interface.YG;
using Ats.Foundation.Message;
using Ats.Model.YG;
using Condition = Ats.Foundation.Condition.Condition;

namespace Ats.Server
{
    public partial class YgPositiondetailViewDALServer : DALServer<YgPositiondetailView>, IYgPositiondetailViewDALServer
    {
        /// <summary>Folder (beside the program) where the confirmation documents of deals are kept, one "Execid.pdf" each.</summary>
        public static string ConfirmFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "confirm");

        /// <summary>The location of the confirmation document of the deal matching the condition; fails when no deal or no document matches.</summary>
        public AtsMsg<string> selectPFD(Condition condition)
        {
            return Run(() =>
            {
                var deal = SelectOf<YgPositiondetailView>(condition).FirstOrDefault();
                if (deal == null) return Fail<string>("No deal matches");
                string path = Path.Combine(ConfirmFolder, deal.Execid + ".pdf");
                return File.Exists(path) ? Ok(path) : Fail<string>("No confirmation for deal " + deal.Execid);
            });
        }

        /// <summary>The bytes of the documents at the given locations, one after the other; null when none exists.</summary>
        public byte[] readFile(string[] urls)
        {
            var bytes = new List<byte>();
            foreach (string url in urls ?? new string[0])
                if (!string.IsNullOrEmpty(url) && File.Exists(url)) bytes.AddRange(File.ReadAllBytes(url));
            return bytes.Count > 0 ? bytes.ToArray() : null;
        }
    }
}

// Stand-in for the platform's tenor and currency lookups (Brivalin.Common.Data.ITenor, ICcy) over the DdlnDefTbl and CcyTbl tables
using System.Collections.Generic;
using System.Linq;
using Ats.DAL.Interface.DataManager.StaticData;
using Ats.Model.DataManager.StaticData;

namespace Brivalin.Common.Data
{
    public partial interface ITenor
    {
        /// <summary>Every tenor, in SeqNo order.</summary>
        List<DdlnDefTbl> GetAllTenors();
        /// <summary>The tenor with this term code, or null.</summary>
        DdlnDefTbl GetTenorByCode(string trmCd);
        /// <summary>The term code of the tenor with this name (e.g. "1M"), or null.</summary>
        string GetCodeByName(string name);
        /// <summary>The name of the tenor with this term code, or null.</summary>
        string GetNameByCode(string trmCd);
    }

    public partial class Tenor : ITenor
    {
        public IDdlnDefTblDALServer IDdlnDefTblDALServer { get; set; }

        public List<DdlnDefTbl> GetAllTenors()
        {
            return StoreRows.Select(IDdlnDefTblDALServer, "DdlnDefTbl").OrderBy(t => t.SeqNo).ToList();
        }

        public DdlnDefTbl GetTenorByCode(string trmCd) { return GetAllTenors().FirstOrDefault(t => StoreRows.Same(t.TrmCd, trmCd)); }

        public string GetCodeByName(string name) { return GetAllTenors().Where(t => StoreRows.Same(t.DdlnNm, name)).Select(t => t.TrmCd).FirstOrDefault(); }

        public string GetNameByCode(string trmCd) { var t = GetTenorByCode(trmCd); return t == null ? null : t.DdlnNm; }
    }

    public partial interface ICcy
    {
        /// <summary>Whether the pair's first currency (e.g. XAU of "XAU/USD") is a precious metal (CcyTbl.PmInd "Y" or "1").</summary>
        bool IsGoldBySymbol(string symbol);
    }

    public partial class Ccy : ICcy
    {
        public ICcyTblDALServer ICcyTblDALServer { get; set; }

        public bool IsGoldBySymbol(string symbol)
        {
            string ccy = (symbol ?? "").Split('/', '.')[0];
            return StoreRows.Select(ICcyTblDALServer, "CcyTbl").Any(c => StoreRows.Same(c.CcyEngCd, ccy) && (c.PmInd == "Y" || c.PmInd == "1"));
        }
    }
}

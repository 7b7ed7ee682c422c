// Stand-in for Ats data classes of the blender setup: members the 004 code and its server stand-ins use (added by p004)
namespace Ats.Model.Blender
{
    /// <summary>One kind of data a feed receives: adapter, external service, pair, tenor (null: spot) and the external data id.</summary>
    public partial class RcvDataCfgTbl
    {
        public decimal DtsrSn { get; set; }
        public string AdptNm { get; set; }
        public string ExtSvcNm { get; set; }
        public string CcypairEngshtnm { get; set; }
        public string TrmCd { get; set; }
        public string ExtDataIdf { get; set; }
    }

    /// <summary>An offer group a role sees at a location.</summary>
    public partial class RlOfrGrpgTbl
    {
        public string RoleShortname { get; set; }
        public string Location { get; set; }
        public string OfrGrpgId { get; set; }
    }
}

namespace Ats.Model.Common
{
    /// <summary>A system code value: StmCd is the code list (the param of SelectByParam), Parval the value, ParmNm its name.</summary>
    public partial class StmCdParvalTbl
    {
        public string StmCd { get; set; }
    }
}

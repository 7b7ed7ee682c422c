// Stand-in for the Ats server data classes of Ats.Model.Blender
using System;
using System.Collections.Generic;

namespace Ats.Model.Blender
{
    public partial class DataFrmtPrcCfgTbl
    {
        public string CcypairEngshtnm { get; set; }
        public decimal Dpnbt { get; set; }
        public string ExrtTxnTpcd { get; set; }
        public string OfrGrpgId { get; set; }
        public string PrcCrbtmodCd { get; set; }
        public string ScnId { get; set; }
    }
    public partial class DataOvdCfgTbl
    {
        public string CcypairEngshtnm { get; set; }
        public string ExrtTxnTpcd { get; set; }
        public string OfrGrpgId { get; set; }
        public string OfrVldTm { get; set; }
        public string OvtmWarnTm { get; set; }
        public string ScnId { get; set; }
    }
    public partial class DataThrtCfgTbl
    {
        public string CcypairEngshtnm { get; set; }
        public string ExecFrqVal { get; set; }
        public string ExrtTxnTpcd { get; set; }
        public string OfrGrpgId { get; set; }
        public decimal OfrMinChgPnt { get; set; }
        public decimal OfrTrgrPnt { get; set; }
        public string ScnId { get; set; }
    }
    public partial class DtsrDefTbl
    {
        public string Dsc { get; set; }
        public string DtsrNm { get; set; }
        public decimal DtsrSn { get; set; }
    }
    public partial class DtsrStTbl
    {
        public decimal DtsrSn { get; set; }
        public string OfrGrpgId { get; set; }
    }
    public partial class FwdSwapOfrPntdifSetTbl
    {
        public decimal? BuyPntdif { get; set; }
        public string CalcuMethods { get; set; }
        public string CanAncZrInd { get; set; }
        public string CcypairEngshtnm { get; set; }
        public string ExrtTxnTpcd { get; set; }
        public string FltMtdcd { get; set; }
        public string OfrGrpgId { get; set; }
        public decimal PntdifCnvCeft { get; set; }
        public string PntdifTpcd { get; set; }
        public string Pointstype { get; set; }
        public string ScnId { get; set; }
        public decimal? SellPntdif { get; set; }
        public string SeqNo { get; set; }
        public string Strusind { get; set; }
        public string TrmCd { get; set; }
    }
    public partial class OfrAcrsClcSetTbl
    {
        public string Ccypair1Engshtnm { get; set; }
        public string Ccypair2Engshtnm { get; set; }
        public string CcypairEngshtnm { get; set; }
        public string FwdPrcAcqMtdcd { get; set; }
        public string Fwdacrsexrtclcmthcd { get; set; }
        public string OfrGrpgId { get; set; }
        public string ScnId { get; set; }
        public int SeqNo { get; set; }
        public string SpotPrcAcqMtdcd { get; set; }
        public string Spotacrsexrtclcmthcd { get; set; }
    }
    public partial class OfrBldAlgrCfgTbl
    {
        public string FwdOfrIntegMtdcd { get; set; }
        public string ScnId { get; set; }
        public string SpotOfrIntegMtdcd { get; set; }
        public decimal? VwapBuyTnumVal { get; set; }
        public decimal? VwapSellTnumVal { get; set; }
    }
    public partial class OfrBldWgtPrmtbl
    {
        public decimal DtsrSn { get; set; }
        public decimal OfrBldWtagCeft { get; set; }
        public string ScnId { get; set; }
    }
    public partial class OfrBldvwapWgtTbl
    {
        public decimal DtsrSn { get; set; }
        public string ScnId { get; set; }
        public decimal? VwapBuyWgtFctrVal { get; set; }
        public string VwapWeight { get; set; }
        public decimal? Vwapsellwgtfctrval { get; set; }
    }
    public partial class OfrGrpgDefTbl
    {
        public string CcypairEngshtnm { get; set; }
        public decimal DtsrSn { get; set; }
        public string ExrtfxofrCtlgId { get; set; }
        public string OfrGrpgId { get; set; }
        public string TrmCd { get; set; }
    }
    public partial class OfrGrpgTbl
    {
        public string Dsc { get; set; }
        public string MnulOfrRvwInd { get; set; }
        public string OfrGrpgId { get; set; }
        public string OfrGrpgNm { get; set; }
    }
    public partial class OfrScnDtsrTbl
    {
        public decimal DtsrSn { get; set; }
        public string DtsrSnTp { get; set; }
        public string ScnId { get; set; }
    }
    public partial class OfrTlrChkTbl
    {
        public decimal DtsrSn { get; set; }
        public string FltMtdcd { get; set; }
        public decimal MaxRngCnt { get; set; }
        public string RefOfrSndInd { get; set; }
        public string ScnId { get; set; }
        public string Strusind { get; set; }
        public decimal VldRngPnt { get; set; }
        public decimal Vldjdgmtrnginnrcnt { get; set; }
    }
    public partial class OtptDataCfgTbl
    {
        public string CcypairEngshtnm { get; set; }
        public string ExrtTxnTpcd { get; set; }
        public string OfrGrpgId { get; set; }
        public string TrmCd { get; set; }
    }
    /// <summary>One kind of data a feed receives: adapter, external service, pair, tenor (null: spot) and the external data id.</summary>
    public partial class RcvDataCfgTbl
    {
        public string SeqNo { get; set; }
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
    public partial class ScnDefTbl
    {
        public string AutoChgScnInd { get; set; }
        public string CcypairEngshtnm { get; set; }
        public string Dsc { get; set; }
        public string Edtm { get; set; }
        public string OfrGrpgId { get; set; }
        public string ScnId { get; set; }
        public string ScnNm { get; set; }
        public string ScnTpcd { get; set; }
        public string Strusind { get; set; }
        public string Sttm { get; set; }
    }
    public partial class SpotOfrPntdifSetTbl
    {
        public string Calcumethods { get; set; }
        public string CanAncZrInd { get; set; }
        public string CcypairEngshtnm { get; set; }
        public decimal? FlctBuyPrcPntdif { get; set; }
        public decimal? FlctSellPrcPntdif { get; set; }
        public string FltMtdcd { get; set; }
        public decimal? HflctBuyPrcPntdif { get; set; }
        public decimal? HflctSellPrcPntdif { get; set; }
        public string Level1InEnable { get; set; }
        public string Level2InEnable { get; set; }
        public string Level3InEnable { get; set; }
        public decimal Level4BuyPrcPntdif { get; set; }
        public string Level4InEnable { get; set; }
        public decimal Level4SellPrcPntdif { get; set; }
        public string OfrGrpgId { get; set; }
        public int PntdifCnvCeft { get; set; }
        public string PntdifLyrInd { get; set; }
        public string PntdifTpcd { get; set; }
        public string Pointstype { get; set; }
        public decimal RglrBuyPrcPntdif { get; set; }
        public decimal RglrSellPrcPntdif { get; set; }
        public string ScnId { get; set; }
    }
    public partial class UnitCnvCeftTbl
    {
        public string Pm1Ccycd { get; set; }
        public string Pm2Ccycd { get; set; }
    }
}

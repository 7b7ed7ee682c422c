// Stand-in members and types 001's code and its server requests use, added by part 001 (the lead folds them into the owners' files)
using System.Collections.Generic;

namespace Ats.Model
{
    /// <summary>The archive-filter, price-filter and modifier groups a group or user works with.</summary>
    public partial class ATSGroup
    {
        public string Afiltersgroup { get; set; }
        public string Pfiltersgroup { get; set; }
        public string Modifiersgroup { get; set; }
    }

    public partial class ATSUser
    {
        public string Afiltersgroup { get; set; }
        public string Pfiltersgroup { get; set; }
        public string Modifiersgroup { get; set; }
    }

    public partial class DalreTorAFiltersGroup
    {
        public string Location { get; set; }
        public string Description { get; set; }
    }

    /// <summary>One archive filter of a group: which feed group and offer grouping it applies to, in order (Seq).</summary>
    public partial class DalreTorAFilters
    {
        public string Location { get; set; }
        public string AfiltersgroupShortname { get; set; }
        public int? Seq { get; set; }
        public string FeedGroup { get; set; }
        public string OfrGrpg { get; set; }
        public string Description { get; set; }
    }

    public partial class BlenderFeedGroup
    {
        public string Shortname { get; set; }
        public string Name { get; set; }
    }
}

namespace Ats.Model.DataManager.StaticData
{
    public partial class YmExchange
    {
        public string ExchangeCode { get; set; }
    }
}

namespace Ats.Model.PPSvr
{
    /// <summary>Bind a bank card to an account.</summary>
    public partial class ResqBank
    {
        public string Account { get; set; }
        public string BankCode { get; set; }
        public string CardNo { get; set; }
        public string AccountName { get; set; }
        public string Ccy { get; set; }
        public string Country { get; set; }
        public string IdType { get; set; }
        public string IdNo { get; set; }
        public string ClosedBy { get; set; }
    }

    /// <summary>Change the card OldCardNo of an account to the card described.</summary>
    public partial class ResqAlter : ResqBank
    {
        public string OldCardNo { get; set; }
    }

    public partial class ResqDelete
    {
        public string Account { get; set; }
        public string CardNo { get; set; }
        public string ClosedBy { get; set; }
    }

    public partial class ResqSelect
    {
        public string Account { get; set; }
    }

    /// <summary>Reply of a card or approval request: RetCode "0000" done, else RetMsg says why not.</summary>
    public partial class RespBank
    {
        public string RetCode { get; set; }
        public string RetMsg { get; set; }
    }

    public partial class RespSelect
    {
        public string RetCode { get; set; }
        public string RetMsg { get; set; }
        public List<Ats.Model.YM.YmPpBankinfo> BankList { get; set; }
    }

    /// <summary>An approver's decision (Result) on the approval log row SerialId.</summary>
    public partial class ResqApprove
    {
        public string SerialId { get; set; }
        public string Result { get; set; }
        public string ApproveBy { get; set; }
        public string Memo { get; set; }
    }
}

namespace Ats.Model.YM
{
    /// <summary>A bank card bound to an account (Status "1": bound).</summary>
    public partial class YmPpBankinfo
    {
        public string Account { get; set; }
        public string Status { get; set; }
        public string BankCode { get; set; }
        public string CardNo { get; set; }
        public string AccountName { get; set; }
        public string Ccy { get; set; }
        public string Country { get; set; }
        public string IdType { get; set; }
        public string IdNo { get; set; }
        public string ClosedBy { get; set; }
    }

    public partial class YmBankinscode
    {
        public string BankCode { get; set; }
        public string BankName { get; set; }
    }

    public partial class YmApprovelogs
    {
        public string Status { get; set; }
        public string ApproveBy { get; set; }
        public string ApproveMemo { get; set; }
    }
}

namespace Ats.Model.YG
{
    public partial class Usersessioncontrol
    {
        public string LocationShortname { get; set; }
        public string RoleShortname { get; set; }
    }

    public partial class YgPfiltersgroup
    {
        public string Description { get; set; }
    }

    /// <summary>One price filter of a group, in order (Seq); Content is its pfiltercontent XML (instrument, description, conditions).</summary>
    public partial class YgPfilters
    {
        public string Location { get; set; }
        public string PfiltersgroupShortname { get; set; }
        public int? Seq { get; set; }
        public string Content { get; set; }
    }

    /// <summary>A field price filters can test (Name), and where its values come from (Source: CCY, PAIR, TERM, SYMBOL, SYMBOLGROUP or a choice list).</summary>
    public partial class YgFilterkey
    {
        public string Name { get; set; }
        public string Source { get; set; }
    }

    public partial class YgTypeofinstr
    {
        public decimal Id { get; set; }
        public string Name { get; set; }
    }

    public partial class YgModifiersgroup
    {
        public string Description { get; set; }
    }

    /// <summary>The trading style a price modifier applies to, the price filter group it is limited to, and whether matching goes on after it ("Y").</summary>
    public partial class YgModifiers
    {
        public string TradingStyle { get; set; }
        public string Filterset { get; set; }
        public string Whatnext { get; set; }
    }

    /// <summary>An interest modifier of a group: basis points (Bps) added for a currency and term, in order.</summary>
    public partial class YgModifiersInterest
    {
        public string ModifiersgroupShortname { get; set; }
        public string Location { get; set; }
        public int Order { get; set; }
        public string Ccy { get; set; }
        public string Term { get; set; }
        public decimal? Bps { get; set; }
        public string Filterset { get; set; }
        public string Whatnext { get; set; }
    }

    /// <summary>A manual posting booked on an account.</summary>
    public partial class YgPosting
    {
        public string Account { get; set; }
        public string PostingType { get; set; }
        public decimal? Amount { get; set; }
        public string Ccy { get; set; }
        public string Memo { get; set; }
        public string ClosedBy { get; set; }
        public string OperateTime { get; set; }
    }
}

namespace Ats.Model.MarginSvr
{
    public partial class YgPostingReqest
    {
        public string Account { get; set; }
        public string PostingType { get; set; }
        public decimal? Amount { get; set; }
        public string Ccy { get; set; }
        public string Memo { get; set; }
        public string ClosedBy { get; set; }
    }

    public partial class RespYgPosting
    {
        public string Code { get; set; }
        public string Message { get; set; }
        public string PostingId { get; set; }
    }
}

namespace Ats.DAL.Interface.Blender
{
    /// <summary>The group calls the archive-filter service makes with a location or a group instead of a Condition.</summary>
    public partial interface IDalreTorAFiltersGroupDALServer
    {
    }

    public partial interface IBlenderFeedGroupDALServer
    {
    }
}

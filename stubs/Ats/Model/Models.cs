// Stand-in for the Ats server data classes of Ats.Model
using System;
using System.Collections.Generic;

namespace Ats.Model
{
    public partial class ADBChoicesValues { }
    /// <summary>The archive-filter, price-filter and modifier groups a group or user works with.</summary>
    public partial class ATSGroup
    {
        public string Grouptype { get; set; }
        public string Location { get; set; }
        public string Name { get; set; }
        public string Parentshortname { get; set; }
        public string Shortname { get; set; }
        public string Afiltersgroup { get; set; }
        public string Pfiltersgroup { get; set; }
        public string Modifiersgroup { get; set; }
    }
    public partial class ATSUser
    {
        public string AtsgroupShortname { get; set; }
        public string Name { get; set; }
        public string Password { get; set; }
        public string Shortname { get; set; }
        public string Afiltersgroup { get; set; }
        public string Pfiltersgroup { get; set; }
        public string Modifiersgroup { get; set; }
    }
    public partial class BlenderFeedGroup
    {
        public string Shortname { get; set; }
        public string Name { get; set; }
    }
    public partial class Currency
    {
        public string Shortname { get; set; }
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
    public partial class DalreTorAFiltersGroup
    {
        public string Name { get; set; }
        public string Shortname { get; set; }
        public string Location { get; set; }
        public string Description { get; set; }
    }
    /// <summary>A trading account belongs to a user group at a location.</summary>
    public partial class DalreTorAccount
    {
        public string Shortname { get; set; }
        public string AtsGroupShortname { get; set; }
        public string Location { get; set; }
    }
    public partial class DalretorDealFxoption { }
    public partial class DalretorDealFxoptionLegs
    {
        public string Masterexecid { get; set; }
        public string Legnum { get; set; }
        public string Maturitydate { get; set; }
        public decimal? Premium { get; set; }
        public decimal? Strikevalue { get; set; }
    }
    public partial class Pair
    {
        public decimal? Dps { get; set; }
        public string Shortname { get; set; }
    }
}

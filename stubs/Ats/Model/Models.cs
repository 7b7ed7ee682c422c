// Stand-in for the Ats server data classes of Ats.Model
using System;
using System.Collections.Generic;

namespace Ats.Model
{
    public partial class ADBChoicesValues { }
    public partial class ATSGroup
    {
        public string Grouptype { get; set; }
        public string Location { get; set; }
        public string Name { get; set; }
        public string Parentshortname { get; set; }
        public string Shortname { get; set; }
    }
    public partial class ATSUser
    {
        public string AtsgroupShortname { get; set; }
        public string Name { get; set; }
        public string Password { get; set; }
        public string Shortname { get; set; }
    }
    public partial class BlenderFeedGroup { }
    public partial class Currency
    {
        public string Shortname { get; set; }
    }
    public partial class DalreTorAFilters { }
    public partial class DalreTorAFiltersGroup
    {
        public string Name { get; set; }
        public string Shortname { get; set; }
    }
    public partial class DalreTorAccount
    {
        public string Shortname { get; set; }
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

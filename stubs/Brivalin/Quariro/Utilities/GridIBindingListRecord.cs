// Stand-in for the rows of the external-application login grid
namespace Brivalin.Quariro.Utilities.DevExpressImp
{
    /// <summary>A user's login on an external application.</summary>
    public partial class GridIBindingListRecord
    {
        public string ExternApp { get; set; }
        public string LoginId { get; set; }
        public string ShortName { get; set; }
        public string Name { get; set; }
        public string Key { get; set; }
    }

    /// <summary>The external-application logins a grid shows.</summary>
    public partial class GridIBindingListRecords : System.ComponentModel.BindingList<GridIBindingListRecord> { }
}

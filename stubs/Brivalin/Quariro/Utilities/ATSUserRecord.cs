// Stand-in for the user rows of the role screen's user grid
namespace Brivalin.Quariro.Utilities.Administrator.ATSUser
{
    /// <summary>A user row of the role screen's user grid; Key whether the user has the role (OldKey as loaded).</summary>
    public partial class ATSUserRecord
    {
        public string ShortName { get; set; }
        public string Name { get; set; }
        public string LoginName { get; set; }
        public bool Key { get; set; }
        public bool OldKey { get; set; }
    }

    /// <summary>The user rows a grid shows.</summary>
    public partial class GridIBindingListRecords : System.ComponentModel.BindingList<ATSUserRecord> { }
}

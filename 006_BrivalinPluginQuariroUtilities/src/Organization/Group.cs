namespace Brivalin.Plugin.Quariro.Utilities.Organization
{
    /// <summary>
    /// A group of one type (role, folder or counterparty group) at a location, as GroupGUI lists them.
    /// </summary>
    public class Group
    {
        public string ShortName { get; set; }
        public string Name { get; set; }
        public string Location { get; set; }
    }

    /// <summary>角色组</summary>
    public class RoleGroup : Group
    {
    }

    /// <summary>头寸组</summary>
    public class FolderGroup : Group
    {
    }

    /// <summary>交易对手组</summary>
    public class CPTYGroup : Group
    {
    }

    /// <summary>
    /// A member of a group: ShortName is the member (role, folder or counterparty), GroupShortName the group it
    /// belongs to.
    /// </summary>
    public class GroupItem
    {
        public string ShortName { get; set; }
        public string Name { get; set; }
        public string GroupShortName { get; set; }
        public string Location { get; set; }
    }

    /// <summary>A role of a role group.</summary>
    public class RoleGroupItem : GroupItem
    {
        public string RoleShortName
        {
            get { return ShortName; }
            set { ShortName = value; }
        }
    }

    /// <summary>A folder of a folder group.</summary>
    public class FolderGroupItem : GroupItem
    {
        public string FolderShortName
        {
            get { return ShortName; }
            set { ShortName = value; }
        }
    }

    /// <summary>A counterparty (its ATS group) of a counterparty group.</summary>
    public class CPTYGroupItem : GroupItem
    {
        public string AtsGroupShortName
        {
            get { return ShortName; }
            set { ShortName = value; }
        }
    }
}

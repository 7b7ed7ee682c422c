// Stand-in for the platform's settings of a grid column read from a screen's objects file
namespace Brivalin.Quariro.Utils.Public.Objects
{
    /// <summary>Settings of one grid column a screen builds from its objects file: field, captions, order, format, width, and whether live prices refresh it.</summary>
    public partial class DisplayFieldName
    {
        public string FieldName { get; set; }
        public string NameCN { get; set; }
        public string NameEN { get; set; }
        public int Index { get; set; }
        public string FormatString { get; set; }
        public DevExpress.Utils.FormatType FormatType { get; set; }
        public DevExpress.Utils.HorzAlignment HorzAlignment { get; set; }
        public bool Visable { get; set; } = true;
        public bool AllowEdit { get; set; }
        public int Width { get; set; }
        public bool NoUpdate { get; set; }
    }
}

// Stand-in for DevExpress.XtraEditors.Mask and DevExpress.Data.Mask: mask settings held by text editors
using System;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom, TimeSpan, TimeSpanAdvancingCaret }
    public enum AutoCompleteType { Default, None, Strong, Optimistic }

    public partial class MaskProperties
    {
        string editMask = ""; MaskType maskType;
        public event EventHandler Changed;
        public string EditMask { get => editMask; set { editMask = value ?? ""; Changed?.Invoke(this, EventArgs.Empty); } }
        public MaskType MaskType { get => maskType; set { maskType = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public AutoCompleteType AutoComplete { get; set; }
        public bool BeepOnError { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;
        public char PlaceHolder { get; set; } = '_';
        public bool SaveLiteral { get; set; } = true;
        public bool ShowPlaceHolders { get; set; } = true;
        public bool UseMaskAsDisplayFormat { get; set; }
        public System.Globalization.CultureInfo Culture { get; set; }
        public void Assign(MaskProperties m) { editMask = m.editMask; maskType = m.maskType; AutoComplete = m.AutoComplete; BeepOnError = m.BeepOnError; IgnoreMaskBlank = m.IgnoreMaskBlank; PlaceHolder = m.PlaceHolder; SaveLiteral = m.SaveLiteral; ShowPlaceHolders = m.ShowPlaceHolders; UseMaskAsDisplayFormat = m.UseMaskAsDisplayFormat; Changed?.Invoke(this, EventArgs.Empty); }
    }

    public partial class MaskSettings
    {
        readonly MaskProperties mask;
        internal MaskSettings(MaskProperties mask) { this.mask = mask; }
        public void Set(string name, object value)
        {
            switch (name)
            {
                case "MaskManagerType":
                    var t = value as Type;
                    // Only the three mask manager types declared below are recognised in this
                    // stub; any other type, or a value that is not a Type, leaves MaskType
                    // unchanged, while the library also has managers for its other mask types.
                    mask.MaskType = t == typeof(Data.Mask.RegExpMaskManager) ? MaskType.RegEx : t == typeof(Data.Mask.NumericMaskManager) ? MaskType.Numeric : t == typeof(Data.Mask.DateTimeMaskManager) ? MaskType.DateTime : mask.MaskType;
                    break;
                case "mask": mask.EditMask = Convert.ToString(value); if (mask.MaskType == MaskType.None) mask.MaskType = MaskType.Numeric; break;
                case "allowBlankInput": mask.IgnoreMaskBlank = Convert.ToBoolean(value); break;
            }
        }
    }
}

namespace DevExpress.Data.Mask
{
    public partial class MaskManager { }
    public partial class RegExpMaskManager : MaskManager { }
    public partial class NumericMaskManager : MaskManager { }
    public partial class DateTimeMaskManager : MaskManager { }
}

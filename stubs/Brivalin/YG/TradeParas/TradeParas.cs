// Stand-in for the platform's trade-parameter pages of an organisation (Brivalin.YG.Common.TradeParas.*): each edits the rows one table keeps for the organisation's short name
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Ats.Foundation.Condition;
using Ats.Server;

namespace Brivalin.YG.Common.TradeParas
{
    /// <summary>
    /// The rows of table T whose key field is the short name, in a grid. Save replaces them by the grid's rows
    /// (key and location set on each); reset reloads them; getFlagSave is false while edits are unsaved.
    /// </summary>
    [ToolboxItem(false)]
    public partial class TradeParasPage<T> : UserControl, ITradeParasPage where T : class, new()
    {
        readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = true, AllowUserToAddRows = false, AllowUserToDeleteRows = true };
        readonly BindingList<T> rows = new BindingList<T>();
        readonly string key;
        string shortName;
        bool saved = true;

        protected TradeParasPage(string key)
        {
            this.key = key;
            Dock = DockStyle.Fill;
            var add = new Button { Text = "新增", Dock = DockStyle.Bottom, Height = 28 };
            var save = new Button { Text = "保存", Dock = DockStyle.Bottom, Height = 28 };
            add.Click += (s, e) => { rows.AddNew(); saved = false; };
            save.Click += (s, e) => Save();
            Controls.Add(grid); Controls.Add(add); Controls.Add(save);
            grid.DataSource = rows;
            grid.CellValueChanged += (s, e) => saved = false;
            grid.UserDeletedRow += (s, e) => saved = false;
        }

        /// <summary>The location written on saved rows (and the rows read are those of it when given).</summary>
        public string LocationStr { get; set; }

        /// <summary>The organisation (group or user) whose rows are shown; setting it loads them.</summary>
        public string ShortName { get { return shortName; } set { shortName = value; reset(); } }

        public bool getFlagSave() { return saved; }

        public void reset()
        {
            rows.Clear();
            if (!string.IsNullOrEmpty(shortName))
            {
                var msg = new DALServer<T>().Select(Where());
                if (msg.Header.Code == "0000" && msg.Body != null) foreach (var r in msg.Body) rows.Add(r);
            }
            saved = true;
        }

        Condition Where()
        {
            var c = new Condition { TableName = typeof(T).Name };
            c.AndCondition(key, shortName, ConditionOperator.Equal);
            if (!string.IsNullOrEmpty(LocationStr) && Store.Prop(typeof(T), "Location") != null) c.AndCondition("Location", LocationStr, ConditionOperator.Equal);
            return c;
        }

        void Save()
        {
            if (string.IsNullOrEmpty(shortName)) return;
            var loc = Store.Prop(typeof(T), "Location");
            foreach (var r in rows)
            {
                Store.Prop(typeof(T), key).SetValue(r, shortName, null);
                if (loc != null && !string.IsNullOrEmpty(LocationStr)) loc.SetValue(r, LocationStr, null);
            }
            var msg = new DALServer<T>().UpdateBatch(rows.ToList(), Where());
            if (msg.Header.Code == "0000") saved = true;
            else MessageBox.Show(this, msg.Header.Message, Text);
        }
    }

    /// <summary>What the hosts set and ask on a page.</summary>
    public partial interface ITradeParasPage
    {
        string LocationStr { get; set; }
        string ShortName { get; set; }
        bool getFlagSave();
        void reset();
    }

    /// <summary>A page row of the stand-in's own tables: the organisation, the item (pair, currency or symbol) and its value.</summary>
    public partial class TradeParasRow
    {
        public string Shortname { get; set; }
        public string Location { get; set; }
        public string Item { get; set; }
        public decimal? Value { get; set; }
    }
}

namespace Brivalin.YG.Common.TradeParas.SymbolGroup
{
    /// <summary>The symbol groups of an organisation (table YgAtsgroupSymbolgroup by AtsgroupShortname).</summary>
    public partial class SymbolGroupSetUI : TradeParasPage<Ats.Model.YG.YgAtsgroupSymbolgroup>
    {
        public SymbolGroupSetUI() : base("AtsgroupShortname") { }
        public string GroupType { get; set; }
    }
}

namespace Brivalin.YG.Common.TradeParas.Modifiers.Model
{
    public enum ModifierTypeEnum { PRICE, RATE }
}

namespace Brivalin.YG.Common.TradeParas.Modifiers
{
    using Brivalin.Quariro.Utils.Public.Objects;
    using Brivalin.YG.Common.TradeParas.Modifiers.Model;

    public partial class PriceModifiersPage : TradeParasPage<Ats.Model.YG.YgModifiers> { public PriceModifiersPage() : base("ModifiersgroupShortname") { } }
    public partial class RateModifiersPage : TradeParasPage<Ats.Model.YG.YgModifiersInterest> { public RateModifiersPage() : base("ModifiersgroupShortname") { } }

    /// <summary>The price modifiers (YgModifiers) or rate modifiers (YgModifiersInterest) of an organisation, as ModifierType says.</summary>
    [ToolboxItem(false)]
    public partial class ModifiersSetUI : UserControl
    {
        ITradeParasPage page = new PriceModifiersPage();
        ModifierTypeEnum type;

        public ModifiersSetUI() { Dock = DockStyle.Fill; Controls.Add((Control)page); }

        public ModifierTypeEnum ModifierType
        {
            get { return type; }
            set
            {
                type = value;
                Controls.Remove((Control)page); ((Control)page).Dispose();
                page = value == ModifierTypeEnum.RATE ? (ITradeParasPage)new RateModifiersPage() : new PriceModifiersPage();
                Controls.Add((Control)page);
            }
        }

        public string m_Location { get { return page.LocationStr; } set { page.LocationStr = value; } }
        public string ShortName { get { return page.ShortName; } set { page.ShortName = value; } }
        public OrganizationEnum OrganizationEnum { get; set; }
        public bool getFlagSave() { return page.getFlagSave(); }
        public void reset() { page.reset(); }
    }
}

namespace Brivalin.YG.Common.TradeParas.PickupFilters
{
    using Brivalin.Quariro.Utils.Public.Objects;

    /// <summary>The pickup (archive) filters of an organisation (table DalreTorAFilters by AfiltersgroupShortname).</summary>
    public partial class PickupFiltersSetUI : TradeParasPage<Ats.Model.DalreTorAFilters>
    {
        public PickupFiltersSetUI() : base("AfiltersgroupShortname") { }
        public string p_Location { get { return LocationStr; } set { LocationStr = value; } }
        public OrganizationEnum OrganizationEnum { get; set; }
    }
}

namespace Brivalin.YG.Common.TradeParas.SubmitFilters
{
    using Brivalin.Quariro.Utils.Public.Objects;

    /// <summary>The submit (permission) filters of an organisation (table YgPfilters by PfiltersgroupShortname).</summary>
    public partial class SubmitFiltersSetUI : TradeParasPage<Ats.Model.YG.YgPfilters>
    {
        public SubmitFiltersSetUI() : base("PfiltersgroupShortname") { }
        public string s_Location { get { return LocationStr; } set { LocationStr = value; } }
        public OrganizationEnum OrganizationEnum { get; set; }
    }
}

namespace Brivalin.YG.Common.TradeParas.DealLimit
{
    /// <summary>A transaction limit of an organisation: the pair (Item) and its largest amount a deal (Value).</summary>
    public partial class TransactionLimitRow : TradeParasRow { }

    public partial class TransactionLimitUI : TradeParasPage<TransactionLimitRow> { public TransactionLimitUI() : base("Shortname") { } }
}

namespace Brivalin.YG.Common.TradeParas.HR_SymbolFilter
{
    /// <summary>A symbol an organisation (or user) may trade (Item), Value 1 enabled.</summary>
    public partial class HrSymbolFilterRow : TradeParasRow { }

    public partial class HRSymbolFilter : TradeParasPage<HrSymbolFilterRow>
    {
        public enum Types { ORGANIZE, USER }
        public Types Type { get; private set; }
        public HRSymbolFilter(string shortName, Types type) : base("Shortname") { Type = type; ShortName = shortName; }
    }
}

namespace Brivalin.YG.Common.TradeParas.DealAmount
{
    /// <summary>The largest deal amount of an organisation (or user) in a currency (Item).</summary>
    public partial class MaxDealAmountRow : TradeParasRow { }

    public partial class MaxDealAmountUI : TradeParasPage<MaxDealAmountRow>
    {
        public enum Types { ORGANIZE, USER }
        public Types Type { get; private set; }
        public MaxDealAmountUI(string shortName, Types type) : base("Shortname") { Type = type; ShortName = shortName; }
    }
}

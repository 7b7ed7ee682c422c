// Stand-in for the Ats menu builder server: product menus kept as their XML (table Productmenu: SHORTNAME, NAME, PRODUCT, XML), products (table Product)
using System.Linq;
using System.Security;
using System.Text;
using System.Xml;

namespace Ats.Pingo.Utilites.MenuBuilder
{
    public static partial class MenuBuilderServer
    {
        /// <summary>Makes sure the store is loaded before the first real call.</summary>
        public static void PreCallWebservice() { var s = PingoFeed.Store; }

        /// <summary>The stored XML of the menu of that short name, or null.</summary>
        public static string GetMenu(string shortName)
        {
            var r = PingoFeed.Store.RowsOf("Productmenu", PingoFeed.Where("Shortname", shortName ?? "")).FirstOrDefault();
            return r == null ? null : PingoFeed.Text(r, "Xml");
        }

        /// <summary>Stores a menu (the serialised menu: MenuName and ProductName with ShortName/Name attributes), replacing one of the same short name.</summary>
        public static void InsertMenu(string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            var menu = doc.DocumentElement.SelectSingleNode("MenuName") as XmlElement;
            var product = doc.DocumentElement.SelectSingleNode("ProductName") as XmlElement;
            string shortName = menu == null ? "" : menu.GetAttribute("ShortName");
            DeleteMenu(shortName);
            PingoFeed.Store.InsertRow("Productmenu", new System.Collections.Generic.Dictionary<string, object> {
                { "Shortname", shortName }, { "Name", menu == null ? "" : menu.GetAttribute("Name") },
                { "Product", product == null ? "" : product.GetAttribute("ShortName") }, { "Xml", xml } });
        }

        public static void DeleteMenu(string shortName) { PingoFeed.Store.Delete("Productmenu", PingoFeed.Where("Shortname", shortName ?? ""), null); }

        /// <summary>&lt;Menus&gt;&lt;Menu&gt;&lt;ShortName/&gt;&lt;Name/&gt;&lt;/Menu&gt;...</summary>
        public static string AllMenus() { return List("Productmenu", "Menus", "Menu"); }

        /// <summary>&lt;Products&gt;&lt;Product&gt;&lt;ShortName/&gt;&lt;Name/&gt;&lt;/Product&gt;...</summary>
        public static string AllProducts() { return List("Product", "Products", "Product"); }

        static string List(string table, string root, string item)
        {
            var sb = new StringBuilder("<" + root + ">");
            foreach (var r in PingoFeed.Store.RowsOf(table, null))
                sb.Append("<" + item + "><ShortName>" + SecurityElement.Escape(PingoFeed.Text(r, "Shortname")) + "</ShortName><Name>" + SecurityElement.Escape(PingoFeed.Text(r, "Name")) + "</Name></" + item + ">");
            return sb.Append("</" + root + ">").ToString();
        }
    }
}

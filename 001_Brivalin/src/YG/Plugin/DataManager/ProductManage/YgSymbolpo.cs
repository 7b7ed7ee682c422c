/*
 * Extends YgSymbol with one settable SymbolGroup string, kept in a private field behind a plain
 * property.
 */
using Ats.Model.YG;

namespace Brivalin.YG.Plugin.DataManager.ProductManage
{
    public class YgSymbolpo: YgSymbol
    {
        /// <summary>
        /// 主题分组
        /// </summary>
        
        private string symbolGroup;
        public string SymbolGroup
        {

            get { return symbolGroup; }
            set { symbolGroup = value; }
        }

    }
}

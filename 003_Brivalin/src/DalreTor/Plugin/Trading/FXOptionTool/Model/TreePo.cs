/*
 * One entry holding an item name, an access flag, a value string and a solve string, each behind a
 * plain property, plus a save flag.
 */
namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model
{
    public class TreePo
    {
        /// <summary>
        /// save is a public field starting false, unlike the other members, which sit behind
        /// properties.
        /// </summary>
        public bool save = false;

        private string item;

        private bool access;

        private string values;

        private string solve;

        #region set & get

        public string Item
        {
            get { return item; }
            set { item = value; }
        }

        public bool Access
        {
            get { return access; }
            set { access = value; }
        }

        public string Values
        {
            get { return values; }
            set { values = value; }
        }

        public string Solve
        {
            get { return solve; }
            set { solve = value; }
        }
        #endregion
    }
}

/*
 * Extends YmPostingMnu with a settable Name string, which is null until assigned.
 */
namespace Brivalin.YG.Plugin.Settlement.model
{
    public class PostingMnu : Ats.Model.Settlement.YmPostingMnu
    {
        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

    }

}

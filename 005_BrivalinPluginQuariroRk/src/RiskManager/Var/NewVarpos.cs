/*
 * Holds one row of a position overview as a serializable object, adding ids, names, a branch, a
 * portfolio, a folder and a child flag to the inherited view.
 */
using System;

namespace Brivalin.Plugin.Quariro.Rk.RiskManager.Var
{
    /// <summary>
    /// Marks every field, including those behind TreeId and ParentId, for runtime serialization.
    /// </summary>
    [Serializable]
    public class NewVarpos : Ats.Model.RiskManager.VarposOverviewView
    {
        public NewVarpos()
        {
        }
        private int id;
        private string shortName;
        private string parentShortName;
        private string branch;
        private string portfolio;
        private string folder;
        private bool haveChild;
        public int Id { get => id; set => id = value; }
        public int TreeId { get; set; }
        public int ParentId { get; set; }
        public string ShortName { get => shortName; set => shortName = value; }
        public string ParentShortName { get => parentShortName; set => parentShortName = value; }
        public string Branch { get => branch; set => branch = value; }
        public string Portfolio { get => portfolio; set => portfolio = value; }
        public string Folder { get => folder; set => folder = value; }
        /// <summary>
        /// HaveChild keeps only what callers set; nothing here derives it from other rows.
        /// </summary>
        public bool HaveChild { get => haveChild; set => haveChild = value; }
    }
}

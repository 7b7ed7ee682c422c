/*
 * Extension method that expands a DevExpress tree list down to a given depth. Nodes whose Level is
 * at most the limit are expanded, and the first deeper node on each branch is collapsed.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
namespace Brivalin.Plugin.Quariro.Rk.RiskManager.OverallPosition
{
    public static class TreeListHelp
    {
        /// <summary>
        /// 树形结构按层级展开
        /// </summary>
        public static void Expend(this TreeList tree, int level)
        {
            // Example with level 1: roots (Level 0) and their children (Level 1) expand,
            // grandchildren (Level 2) collapse, and the walk stops there, so deeper nodes keep
            // their state. A negative level collapses every root.
            foreach (TreeListNode node in tree.Nodes)
            {
                if (node.Level <= level)
                {
                    node.Expanded = true;
                    ExpendNode(node, level);
                }
                else
                    node.Expanded = false;
            }
        }
        /// <summary>
        /// 树形结构子节点按层级展开
        /// </summary>
        private static void ExpendNode(TreeListNode node, int level)
        {
            if (node.Level <= level)
            {
                node.Expanded = true;
                foreach (TreeListNode node1 in node.Nodes)
                {
                    ExpendNode(node1, level);
                }
            }
            else
                node.Expanded = false;
        }
    }
}

/*
 * Turns an XML string into a Windows Forms TreeNode outline of its element structure.
 * FormatTreeNode parses the text into the static m_Root. treeNode then walks that root recursively
 * and adds the elements under a fresh blank node held in the static m_TreeNode, which is what the
 * caller gets back. Because both fields are static, each call that gets non-empty input replaces
 * the result of the one before.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace Brivalin.Plugin.Quariro.Rk.LimitMonitor.DailySettlementLimit
{
    public static class TreeNodeFormat
    {
        private static XmlNode m_Root = null;
        private static TreeNode m_TreeNode = new TreeNode();
        public static TreeNode FormatTreeNode(string strXml)
        {
            if (!string.IsNullOrEmpty(strXml))
            {
                // Cleared first so that, if parsing fails, the walk sees null and returns an empty
                // root instead of the previous document.
                m_Root = null;
                try
                {
                    XmlDocument xmldoc = new XmlDocument();
                    // With no resolver, external DTDs or entities named in the input are not
                    // fetched.
                    xmldoc.XmlResolver = null;
                    xmldoc.LoadXml(strXml);
                    m_Root = xmldoc.DocumentElement;

                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex.Message);
                }
                m_TreeNode = new TreeNode();
                treeNode(m_Root, m_TreeNode);
            }
            // For null or empty input nothing is rebuilt, so the caller gets the same node from
            // the last call, or the initial empty node.
            return m_TreeNode;
        }

        private static void treeNode(XmlNode node, TreeNode rootnode)
        {
            if (node == null || node.ChildNodes == null || node.ChildNodes.Count == 0)
            {
                return;
            }
            if (node.ChildNodes.Count == 1
                    && node.FirstChild.GetType().Name.Equals("XmlText"))
            {
                // An element whose only child is text becomes one leaf showing its whole markup,
                // e.g. <Cur>USD</Cur>, and only such leaves show attributes.
                rootnode.Nodes.Add(node.OuterXml);
            }
            else
            {
                // Other elements get an opening-tag node and a sibling closing-tag node, and their
                // children nest under the opening one. For example, <R><ID>7</ID></R> gives the
                // root "<R>" (holding "<ID>7</ID>") and "</R>". Empty elements, and text mixed
                // with elements, return early and are not shown.
                TreeNode tnode = new TreeNode("<" + node.Name + ">");
                TreeNode tnode2 = new TreeNode("</" + node.Name + ">");
                rootnode.Nodes.Add(tnode);
                rootnode.Nodes.Add(tnode2);

                foreach (XmlNode xmlnode in node.ChildNodes)
                {

                    treeNode(xmlnode, tnode);

                }
            }
        }

        public static string FormatXml(TreeNode tree)
        {
            return "";
        }

    }
}

/*
 * Turns an XML string into a WinForms TreeNode hierarchy for display. FormatTreeNode parses the
 * text and keeps the root element and the built tree in static fields. It then hands the root to
 * the recursive treeNode, which fills a fresh container node.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace Brivalin.Plugin.Quariro.Rk.CreditLimit.LimitDefinition
{
    /// <summary>
    /// Xml文档格式化为树结构
    /// </summary>
    public static class TreeNodeFormat
    {
        /// <summary>
        /// Shared across all calls and replaced on each non-empty input.
        /// </summary>
        private static XmlNode m_Root = null;
        /// <summary>
        /// Starts as an empty node, so a null or empty string returns it before any parse; after a
        /// parse, such calls return the last built tree.
        /// </summary>
        private static TreeNode m_TreeNode = new TreeNode();
       
        /// <summary>
        /// 格式化Xml文本为TreeNode实体
        /// </summary>
        /// <param name="strXml">XML文档</param>
        /// <returns>返回树视TreeNode结构</returns>
        public static TreeNode FormatTreeNode(string strXml)
        {
            if (!String.IsNullOrEmpty(strXml))
            {
                try
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    // With no resolver, external DTDs or entities named in the text are not
                    // fetched.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.LoadXml(strXml);
                    m_Root = xmlDoc.DocumentElement;
                }
                catch (Exception e)
                {
                    // Malformed XML leaves a null root, so the returned container has no children.
                    m_Root = null;
                    Console.WriteLine(e.Message);
                }

                m_TreeNode = new TreeNode();

                treeNode(m_Root, m_TreeNode);
            }
            return m_TreeNode;
        }

        /// <summary>
        /// 将Xml递归转换为树
        /// </summary>
        /// <param name="node">Xml节点</param>
        /// <param name="rootnode">树节点</param>
        private static void treeNode(XmlNode node, TreeNode rootnode)
        {
            if (node == null || node.ChildNodes == null || node.ChildNodes.Count == 0)
                return;

            // An element holding only text becomes one leaf showing its full markup, e.g.
            // <Currency>USD</Currency> on a single line.
            if (node.ChildNodes.Count==1 && node.FirstChild.GetType().Name.Equals("XmlText"))
            {
                rootnode.Nodes.Add(node.OuterXml);
                return;
            }



            // Otherwise the open and close tags are added as siblings, and children nest under the
            // open tag only. Nodes without children, such as empty elements or text inside mixed
            // content, add nothing.
            TreeNode tn = new TreeNode("<" + node.Name + ">");
            TreeNode tnz = new TreeNode("</" + node.Name + ">");

            rootnode.Nodes.Add(tn);
            rootnode.Nodes.Add(tnz);
            foreach (XmlNode xn in node.ChildNodes)
            {
                treeNode(xn, tn);
            }
        }

        /// <summary>
        /// 格式化树
        /// </summary>
        /// <param name="tree">树</param>
        public static string FormatXml(TreeNode tree)
        {
            return "";
        }
    }
}

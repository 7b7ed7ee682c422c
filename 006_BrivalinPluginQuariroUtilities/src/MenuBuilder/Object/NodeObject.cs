/*
 * Defines one node of a menu tree that serializes through XmlSerializer and takes its display
 * naming from LanguageObject. Each node carries an order, a level, a path, an XML fragment and its
 * child nodes. Clone makes a deep copy of the child tree.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Brivalin.Quariro.Utils.Public.Objects;
using System.Xml;
using System.Xml.Serialization;

namespace Brivalin.Plugin.Quariro.Utilities.MenuBuilder.Object
{
    /// <summary>
    /// Sets the serialized XML type name to NavColumnNode instead of the class name.
    /// </summary>
    [XmlType("NavColumnNode")]
    public class NodeObject : LanguageObject, ICloneable
    {
        private static int curCount = 0;

        /// <summary>
        /// Order and Level start at -1 until they are assigned.
        /// </summary>
        private int order = -1;
        public int Order
        {
            get { return order; }
            set { order = value; }
        }

        private int level = -1;
        public int Level
        {
            get { return level; }
            set { level = value; }
        }

        private string path = "";
        public string Path
        {
            get { return path; }
            set { path = value; }
        }

        private XmlNode content;
        public XmlNode Content
        {
            get { return content; }
            set { content = value; }
        }

        private List<NodeObject> children;
        public List<NodeObject> Children
        {
            get { return children; }
            set { children = value; }
        }

        public NodeObject()
        {
            this.ViewName = "Node";
            this.ViewNameCN = "节点";

            // The list starts empty so that Add and the loop in Clone work on a new node.
            this.children = new List<NodeObject>();
        }

        public override string ToString()
        {
            // Shows the inherited DisplayName as the node's text instead of the type name.
            return base.DisplayName;
        }

        public object Clone()
        {
            // MemberwiseClone is shallow, so the copy shares Content and the Children list with
            // the original until the list is replaced below.
            NodeObject tempNode = this.MemberwiseClone() as NodeObject;

            tempNode.Children = new List<NodeObject>();

            // Clones each child recursively, so the whole subtree is copied. The Content XmlNode
            // is still shared between the original and the copy.
            foreach (var item in Children)
            {
                tempNode.Children.Add(item.Clone() as NodeObject);
            }

            return tempNode;
        }
    }
}

/*
 * Describes a menu configuration shaped for XmlSerializer. ConfigObject holds two NameObject
 * values, one for the product and one for the menu, plus the root of a NodeObject tree.
 * NameObject's two strings are written as XML attributes.
 */
using System;
using System.Xml.Serialization;

namespace Brivalin.Plugin.Quariro.Utilities.MenuBuilder.Object
{
    public class ConfigObject
    {
        private NameObject productName;
        public NameObject ProductName
        {
            get { return productName; }
            set { productName = value; }
        }

        private NameObject menuName;
        public NameObject MenuName
        {
            get { return menuName; }
            set { menuName = value; }
        }

        private NodeObject rootNode;
        public NodeObject RootNode
        {
            get { return rootNode; }
            set { rootNode = value; }
        }

        /// <summary>
        /// Creates all three members up front, so a newly built config has no null members before
        /// deserialization or callers fill them in.
        /// </summary>
        public ConfigObject()
        {
            productName = new NameObject();
            menuName = new NameObject();
            rootNode = new NodeObject();
        }
    }

    public class NameObject
    {
        private string shortName;
        /// <summary>
        /// Serialized as an attribute on the name element instead of as a child element.
        /// </summary>
        [XmlAttribute]
        public string ShortName
        {
            get { return shortName; }
            set { shortName = value; }
        }

        private string name;
        [XmlAttribute]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to build instances.
        /// </summary>
        public NameObject()
        {

        }
    }
}

/*
 * Performs single-node read, insert, update and delete on an XML file. Each method loads the whole
 * file into an XmlDocument, finds a node with an XPath expression through SelectSingleNode,
 * changes it, and saves back to the same path. Setting XmlResolver to null before Load stops the
 * parser from fetching external DTDs or entities. Every method swallows all exceptions, so a
 * missing file, a bad XPath or an unmatched node leaves the file unchanged and gives no signal,
 * except that Read returns the empty string.
 */
using System.Xml;


namespace RenroNex.Helper
{
    /// <summary>
    /// 说明：本类用于对xml文件进行操作
    /// 功能性方法中参数path代表xml文件路径，node为xml文件中的某行数据,attribute表示特定node中的某个属性
    /// </summary>
    public static class XML
    {
        /// <summary>
        /// 读取数据
        /// </summary>
        /// <param name="path"></param>
        /// <param name="node"></param>
        /// <param name="attribute"></param>
        /// <returns></returns>
        public static string Read(string path, string node, string attribute)
        {
            string value = "";
            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;
                xDoc.Load(path);
                XmlNode xNode = xDoc.SelectSingleNode(node);
                // With no attribute name, the node's InnerText is returned, which joins the text
                // of all its descendants. An unmatched node or a missing attribute throws, which
                // leaves value as "".
                value = string.IsNullOrEmpty(attribute) ? xNode.InnerText : xNode.Attributes[attribute].Value;
            }
            catch { }
            return value;
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="path"></param>
        /// <param name="node"></param>
        /// <param name="element"></param>
        /// <param name="attribute"></param>
        /// <param name="value"></param>
        public static void Insert(string path, string node, string element, string attribute, string value)
        {
            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;
                xDoc.Load(path);
                XmlNode xNode = xDoc.SelectSingleNode(node);
                XmlElement xElem;
                // With no element name, the attribute is set on the found node itself; if neither
                // name is given, nothing changes but the file is still saved. With an element
                // name, a new child is appended that holds value as its text or as the named
                // attribute.
                if (string.IsNullOrEmpty(element))
                {
                    if (!string.IsNullOrEmpty(attribute))
                    {
                        xElem = (XmlElement)xNode;
                        xElem.SetAttribute(attribute, value);
                    }
                }
                else
                {
                    xElem = xDoc.CreateElement(element);
                    if (string.IsNullOrEmpty(attribute))
                        xElem.InnerText = value;
                    else
                        xElem.SetAttribute(attribute, value);
                    xNode.AppendChild(xElem);
                }
                // Save rewrites the whole file from the in-memory document.
                xDoc.Save(path);
            }
            catch { }
        }

        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="path"></param>
        /// <param name="node"></param>
        /// <param name="attribute"></param>
        /// <param name="value"></param>
        public static void Update(string path, string node, string attribute, string value)
        {
            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;
                xDoc.Load(path);
                XmlNode xNode = xDoc.SelectSingleNode(node);
                // If the XPath matches nothing, xElem is null and the next line throws. A node
                // that is not an element, such as a text node, fails this cast instead. The catch
                // swallows both cases.
                XmlElement xElem = (XmlElement)xNode;
                if (string.IsNullOrEmpty(attribute))
                    xElem.InnerText = value;
                else
                    xElem.SetAttribute(attribute, value);
                xDoc.Save(path);
            }
            catch { }
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="path"></param>
        /// <param name="node"></param>
        /// <param name="attribute"></param>
        public static void Delete(string path, string node, string attribute)
        {
            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;
                xDoc.Load(path);
                XmlNode xNode = xDoc.SelectSingleNode(node);
                XmlElement xElem = (XmlElement)xNode;
                // Without an attribute name, the node and its whole subtree are removed from the
                // parent. With one, only that attribute is removed, which does nothing if the
                // attribute is absent, though the file is still saved.
                if (string.IsNullOrEmpty(attribute))
                    xNode.ParentNode.RemoveChild(xNode);
                else
                    xElem.RemoveAttribute(attribute);
                xDoc.Save(path);
            }
            catch { }
        }
    }
}

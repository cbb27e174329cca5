/*
 * Maps the child elements of an XML root onto same-named properties of a model by reflection, and
 * turns a model back into XML with XmlSerializer. XMLToModel is the one-list case of XMLToModel2
 * and passes the same list name twice.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace U8ArchiveManagementService.Helpers
{
    /// <summary>
    /// XML 帮助类
    /// </summary>
    public static class XmlHelper
    {
        /// <summary>
        /// XML 转实体(一个列表)
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="model"></param>
        /// <param name="rootName">根节点名</param>
        /// <param name="listName">可重复的列表节点名,空为无列表</param>
        /// <returns></returns>
        public static object XMLToModel(string xml, object model, string rootName, string listName)
        {
            return XMLToModel2(xml, model, rootName, listName, listName);
        }

        /// <summary>
        /// XML 转实体(两个列表)
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="model"></param>
        /// <param name="rootName">根节点名</param>
        /// <param name="listName1">可重复的列表节点名</param>
        /// <param name="listName2">可重复的列表节点名</param>
        /// <returns></returns>
        public static object XMLToModel2(string xml, object model, string rootName, string listName1, string listName2)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            // rootName is an XPath evaluated from the document node, so a plain name such as
            // "data" matches only a root element of that name. If nothing matches,
            // SelectSingleNode returns null and reading ChildNodes throws NullReferenceException.
            foreach (XmlNode node in doc.SelectSingleNode(rootName).ChildNodes)
            {
                // GetProperty is case-sensitive, so <UnitCode> does not fill unitcode. Elements
                // without a matching property are skipped, as are text and comment nodes.
                var property = model.GetType().GetProperty(node.Name);
                if (node.NodeType != XmlNodeType.Element || property == null)
                {
                    continue;
                }
                // Each repeat of a list element appends its text. For example,
                // <files>a.xml</files><files>b.xml</files> gives ["a.xml", "b.xml"], and a list
                // already set on the model is extended rather than replaced.
                if (node.Name == listName1 || node.Name == listName2)
                {
                    var list = property.GetValue(model) as List<string> ?? new List<string>();
                    list.Add(node.InnerText);
                    property.SetValue(model, list);
                }
                else
                {
                    // Every other matched property receives the raw InnerText, so it must be a
                    // string property or SetValue throws. A repeated non-list element keeps only
                    // its last value.
                    property.SetValue(model, node.InnerText);
                }
            }
            return model;
        }

        /// <summary>
        /// 实体转 XML
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static string ModelToXML(object model)
        {
            using (var writer = new StringWriter())
            {
                // XmlSerializer writes public properties under an element named after the type.
                // Because StringWriter reports UTF-16, the XML declaration says encoding="utf-16".
                new XmlSerializer(model.GetType()).Serialize(writer, model);
                return writer.ToString();
            }
        }
    }
}

/*
 * Wraps one XmlDocument bound to a single file path, loading the file in the constructor only when
 * it exists. Callers then read and edit nodes in memory through XPath strings, most built as
 * mainNode + "/" + path. Save writes the document to the bound path and reloads it.
 * CreateXmlDocument writes a new file containing just a root element and reloads it into the
 * wrapped document, replacing earlier content.
 */
using System;
using System.IO;
using System.Xml;

namespace EposLoader
{
    /// <summary>
    /// 對XML文檔進行一些操作。
    /// </summary>
    public class XmlHelper
    {
        /// <summary>
        /// Path used by every load and save; fixed at construction.
        /// </summary>
        protected string strXmlFile;			
        protected XmlDocument objXmlDoc = new XmlDocument();

        public XmlHelper(string XmlFile)
        {
            strXmlFile=XmlFile;
            try
            {
                //加載XML文檔
                if(File.Exists(XmlFile))
                {
                    // A missing file leaves an empty document, so XPath lookups find nothing until
                    // CreateXmlDocument or InitXmlDocument loads content.
                    objXmlDoc.Load(XmlFile);	
                }


            }
            catch(Exception exc)
            {
                throw exc;
            }
        }

        public void InitXmlDocument()
        {
            // Reloads from disk and discards unsaved in-memory edits; it throws if the file does
            // not exist.
            objXmlDoc.Load(strXmlFile);
        }

        /// <summary>
        /// 創建一個帶有根節點的空XML文件
        /// </summary>
        /// <param name="name">文件路徑</param>
        /// <param name="type">無用，僅做一個類型id標誌</param>
        /// <returns></returns>
        public XmlDocument CreateXmlDocument(string name, string type)
        {
            XmlDocument emptyXml = new XmlDocument();
            try
            {           
                XmlNode xmlNode;
                //xml文檔聲明
                xmlNode = emptyXml.CreateXmlDeclaration("1.0","utf-8","");
                emptyXml.AppendChild(xmlNode);

                //創建根元素
                emptyXml.LoadXml("<" + name + "/>");
                emptyXml.DocumentElement.SetAttribute("type", type);//添加屬性
                emptyXml.Save(strXmlFile);
                
                // Makes the wrapped document reflect the file just written, replacing whatever was
                // loaded before.
                InitXmlDocument();
            }
            catch(Exception exc)
            {
                throw exc;
            }

            return emptyXml;
        }

        /// <summary>
        /// 根據根節點和指定的XmlPath返回節點值字符串
        /// </summary>
        /// <param name="mainNode">根節點</param>
        /// <param name="XmlPathNode">XmlPath（如：</param>
        /// <returns>節點值字符串</returns>
        public string GetValue(string mainNode, string XmlPathNode)
        {
            string mystring = "";
            try
            {
                // A missing node throws on InnerText and yields null, while a node that exists but
                // is empty yields "".
                mystring = objXmlDoc.SelectSingleNode(mainNode+"/"+XmlPathNode).InnerText;
            }
            catch
            {
                return null;
            }
            return mystring;
        }

        /// <summary>
        /// 將指定節點節點的值替換為指定的值
        /// </summary>
        /// <param name="mainNode">根節點</param>
        /// <param name="XmlPathNode">XmlPath</param>
        /// <param name="Content">新的值</param>
        public void Replace(string mainNode, string XmlPathNode, string Content)
        {
            // Throws when the path matches no node, unlike GetValue, which returns null.
            objXmlDoc.SelectSingleNode(mainNode+"/"+XmlPathNode).InnerText=Content;
        }

        /// <summary>
        /// 刪除指定的子節點
        /// </summary>
        /// <param name="Node">子節點</param>
        public void DeleteChild(string Node)
        {			
            //存在父節點
            string FatherNode = Node.Substring(0,Node.LastIndexOf("/"));
            // The parent path is everything before the last "/", so Node must contain one; for
            // "a/b/c" the parent is "a/b".
            objXmlDoc.SelectSingleNode(FatherNode).RemoveChild(
                objXmlDoc.SelectSingleNode(Node)
                );
        }

        /// <summary>
        /// 刪除指定節點
        /// </summary>
        /// <param name="node">子節點</param>
        public void Delete(string node,string attribute)
        {
            try
            {
                XmlNode currentNode = objXmlDoc.SelectSingleNode(node);
                XmlElement currentEle = (XmlElement)currentNode;
                // An empty attribute name removes the whole node; otherwise only that attribute is
                // removed. A missing node or a non-element match is silently ignored.
                if (attribute.Equals(""))
                {
                    currentNode.ParentNode.RemoveChild(currentNode);
                }
                else
                {
                    currentEle.RemoveAttribute(attribute);
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// 插入一個帶有子節點的節點
        /// </summary>
        /// <param name="MainNode">根節點</param>
        /// <param name="ChildNode">子節點</param>
        /// <param name="Element">元素</param>
        /// <param name="Content">值</param>
        public void InsertNode(string MainNode, string ChildNode, string Element, string Content)
        {
            //得到主節點
            XmlNode objRootNode = objXmlDoc.SelectSingleNode(MainNode); 
            //創建節點
            XmlElement objChildNode = objXmlDoc.CreateElement(ChildNode); 
            //添加子節點
            objRootNode.AppendChild(objChildNode);
            //創建葉子節點
            XmlElement objElement = objXmlDoc.CreateElement(Element); 
            // Creates ChildNode under MainNode with one leaf element holding Content; each call
            // appends a new pair, even if one with the same name exists.
            objElement.InnerText = Content; 
            //添加葉子節點
            objChildNode.AppendChild(objElement);
        }

        /// <summary>
        ///     添加一個節點
        /// </summary>
        /// <param name="MainNode">根節點</param>
        /// <param name="Element">節點名稱</param>
        /// <param name="Attrib">Attrib不為空則添加一個屬性名等同於（type,successful等等）</param>
        /// <param name="AttribContent">屬性值</param>
        /// <param name="Content">節點內容值</param>
        public void InsertElement(string MainNode, string Element,
                                    string Attrib, string AttribContent, string Content)
        {
            //得到主節點
            XmlNode node = objXmlDoc.SelectSingleNode(MainNode);

            //創建節點
            XmlElement objChildNode = objXmlDoc.CreateElement(Element);
            //添加屬性
            objChildNode.SetAttribute(Attrib.Equals("") ? "type" : Attrib, AttribContent);
            // An empty Attrib name falls back to "type", so this overload always adds exactly one
            // attribute.
            objChildNode.InnerText = Content;

            // Throws when MainNode matches nothing; the change stays in memory until Save.
            node.AppendChild(objChildNode);
        }

        /// <summary>
        ///     添加一個節點
        /// </summary>
        /// <param name="MainNode">根節點</param>
        /// <param name="Element">節點名稱</param>
        /// <param name="Content">節點內容值</param>
        public void InsertElement(string MainNode, string Element,
                                     string Content)
        {
            //得到主節點
            XmlNode node = objXmlDoc.SelectSingleNode(MainNode);

            //創建節點
            XmlElement objChildNode = objXmlDoc.CreateElement(Element);
            objChildNode.InnerText = Content;

            node.AppendChild(objChildNode);
        }

        /// <summary>
        /// 保存XML文檔
        /// </summary>
        public void Save()
        {
            try
            {
                objXmlDoc.Save(strXmlFile);
            }
            catch(Exception exc)
            {
                throw exc;			
            }
            // Reloading after saving keeps the in-memory document the same as what the file now
            // holds.
            objXmlDoc.Load(strXmlFile); 
        }
    }
}

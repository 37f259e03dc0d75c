/*
 * Keeps one static XmlDocument as an object store: objects implementing IXmlDBSerializable are
 * serialized with XmlSerializer and kept under a root "Database" element, grouped beneath a child
 * element named after each object's full type name. OpenDatabase or OpenDatabaseXml must run first
 * to fill Database and set MainNode and Path, because SaveObject and RemoveCurrentObject work from
 * MainNode. SaveObject and Delete walk public properties by reflection to cascade into nested
 * serializable objects and lists. Each object's Node property links it to its stored element, so a
 * later save or delete can remove the old copy.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using System;

namespace CommonControls.ODBMS
{
    public abstract class XmlDBState
    {
        /// <summary>
        /// Shared by every caller; the static constructor creates it, so it is empty rather than
        /// null until a database is opened.
        /// </summary>
        public static XmlDocument Database { get; set; }
        
        /// <summary>
        /// Null until an open call runs, so SaveObject and RemoveCurrentObject fail with a
        /// NullReferenceException before then.
        /// </summary>
        public static XmlNode MainNode { get; set; }

        /// <summary>
        /// Null after OpenDatabaseXml, which keeps every later change in memory only.
        /// </summary>
        public static string Path { get; private set; }

        private const string mainNodeName = "Database";

        protected XmlDBState()
        {
        }
        
        static XmlDBState()
        {
            Database = new XmlDocument();
        }

        public static void OpenDatabase(string path)
        {
            Path = path;

            // A missing file starts an empty in-memory document; the file is created only when a
            // later save writes to Path.
            if (File.Exists(path))
            {
                Database.Load(path);
            }
            else
            {
                Database.RemoveAll();
            }

            if (Database.ChildNodes.Count > 0)
            {
                MainNode = Database.SelectSingleNode(mainNodeName);
            }
            else
            {
                MainNode = Database.CreateElement(mainNodeName);
            }

            // Appending matters only for a newly created element; a loaded root is already
            // attached to the document.
            if (Database.SelectSingleNode(mainNodeName) == null)
            {
                Database.AppendChild(MainNode);
            }
        }

        /// <summary>
        /// Returns the type's group element, or null when no object of that type has been stored
        /// yet; any exception from RemoveChild, such as the node not being a child of that group,
        /// is swallowed.
        /// </summary>
        public static XmlNode RemoveCurrentObject(string typeString, IXmlDBSerializable data)
        {
            XmlNode parentNode = null;
            
            // Group elements are named by full type name, e.g. "MyApp.Customer", so they are
            // looked up directly under MainNode.
            parentNode = MainNode.SelectSingleNode(typeString);

            if (data.Node != null)
            {
                try
                {
                    parentNode.RemoveChild(data.Node);
                }
                catch
                {
                };
            }

            return parentNode;
        }

        /// <summary>
        /// A malformed string is replaced by an empty "Database" root instead of throwing.
        /// </summary>
        public static void OpenDatabaseXml(string xmlContent)
        {
            Path = null;

            try
            {
                Database.LoadXml(xmlContent);
            }
            catch (XmlException)
            {
                Database.RemoveAll();
                XmlElement newElement = Database.CreateElement(mainNodeName);
                Database.AppendChild(newElement);
            }

            if (Database.ChildNodes.Count > 0)
            {
                MainNode = Database.SelectSingleNode(mainNodeName);
            }
            else
            {
                MainNode = Database.CreateElement(mainNodeName);
            }

            if (Database.SelectSingleNode(mainNodeName) == null)
            {
                Database.AppendChild(MainNode);
            }
        }

        /// <summary>
        /// With deep set, nested serializable properties and lists are deleted first, recursively;
        /// a list is checked only by its first item, so a list whose first element is not
        /// IXmlDBSerializable is skipped entirely.
        /// </summary>
        public static void Delete(IXmlDBSerializable data, bool deep)
        {
            if (deep)
            {
                PropertyInfo[] compositeProps = data.GetType().GetProperties();
                foreach (PropertyInfo propInfo in compositeProps)
                {
                    var propData = propInfo.GetValue(data, null);

                    if (propData is IXmlDBSerializable)
                    {
                        Delete((IXmlDBSerializable)propData, true);
                    }
                    else if (propData is ICollection)
                    {
                        IList childList = propData as IList;

                        if (childList != null)
                        {
                            if (childList.Count > 0 && childList[0] is IXmlDBSerializable)
                            {
                                foreach (object child in childList)
                                {
                                    Delete((IXmlDBSerializable)child, true);
                                }
                            }
                        }
                    }
                }
            }

            // The object itself is removed after its children, then the whole document is written
            // if it is file-backed.
            RemoveCurrentObject(data.GetType().ToString(), data);

            if (Path != null)
            {
                Database.Save(Path);
            }
        }

        /// <summary>
        /// The old stored copy is detached first, then each nested serializable property or list
        /// item is saved through its own Save, and only then is this object serialized and
        /// appended, so it never appears twice.
        /// </summary>
        public static void SaveObject(IXmlDBSerializable data, bool persistData)
        {
            Type t = data.GetType();
            string nodeName = t.ToString();

            XmlNode parentNode = null;
            XmlSerializer s = null;
            
            StringWriter w = null;

            parentNode = RemoveCurrentObject(nodeName, data);

            PropertyInfo[] props = t.GetProperties();

            foreach (PropertyInfo propInfo in props)
            {
                var propData = propInfo.GetValue(data, null);

                if (propData is IXmlDBSerializable)
                {
                    ((IXmlDBSerializable)propData).Save(persistData);
                }
                else if (propData is ICollection)
                {
                    IList childList = propData as IList;

                    if (childList != null)
                    {
                        if (childList.Count > 0 && childList[0] is IXmlDBSerializable)
                        {
                            foreach (object child in childList)
                            {
                                ((IXmlDBSerializable)child).Save(persistData);
                            }
                        }
                    }
                }
            }

            // The first save of a type creates its group element under the root.
            if (parentNode == null)
            {
                parentNode = Database.CreateElement(nodeName);
                MainNode.AppendChild(parentNode);
            }

            s = new XmlSerializer(t);
            
            w = new StringWriter();

            XmlDocument doc = new XmlDocument();

            s.Serialize(w, data);

            doc.InnerXml = w.ToString();

            if (doc.ChildNodes.Count > 0)
            {
                // Index 1 skips the XML declaration XmlSerializer writes at index 0; the element
                // is imported deep so it belongs to Database.
                data.Node = Database.ImportNode(doc.ChildNodes[1], true);
                parentNode.AppendChild(data.Node);
            }

            if (persistData && Path != null)
            {
                Database.Save(Path);
            }
        }

        /// <summary>
        /// For MyApp.Customer the XPath is "//MyApp.Customer/Customer"; every stored object of the
        /// type is deserialized, then the predicate filters the list in memory.
        /// </summary>
        public static List<DynamicType> Search<DynamicType>(Predicate<DynamicType> searchFunction) where DynamicType : IXmlDBSerializable
        {
            Type rt = typeof(DynamicType);

            XmlNodeList nl = Database.SelectNodes(string.Format("//{0}/{1}", rt.FullName, rt.Name));
            List<DynamicType> lstRet = SearchNodes<DynamicType>(nl);
            return lstRet.FindAll(searchFunction);
        }

        public static List<DynamicType> Search<DynamicType>(string query) where DynamicType : IXmlDBSerializable
        {
            Type rt = typeof(DynamicType);
            List<DynamicType> lstRet = new List<DynamicType>();

            // The query is inserted unchanged as an XPath predicate, e.g. "Age>30" gives
            // "//MyApp.Customer/Customer[Age>30]"; any failure is rethrown wrapped with the
            // original as inner exception.
            string select = "//" + rt.FullName + "/" + rt.Name + "[" + query + "]";
            try
            {
                XmlNodeList nl = Database.SelectNodes(select);
                if (nl != null)
                {
                    lstRet = SearchNodes<DynamicType>(nl);
                }
            }
            catch (Exception e)
            {
                throw new Exception("Couldn't execute query.", e);
            }
            return lstRet;
        }

        /// <summary>
        /// Each result gets its live element as Node, so passing it to SaveObject or Delete later
        /// removes that exact element.
        /// </summary>
        private static List<DynamicType> SearchNodes<DynamicType>(XmlNodeList nl)
        {
            List<DynamicType> lstRet = new List<DynamicType>();
            XmlSerializer s = new XmlSerializer(typeof(DynamicType));
            foreach (XmlNode n in nl)
            {
                StringReader reader = new StringReader(n.OuterXml);
                DynamicType obj = (DynamicType)s.Deserialize(reader);
                ((IXmlDBSerializable)obj).Node = n;

                lstRet.Add(obj);
            }

            return lstRet;
        }
    }
}

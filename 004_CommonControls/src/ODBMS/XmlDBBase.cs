using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Xml;

namespace CommonControls.ODBMS
{
    /// <summary>
    /// The New base class for Dynamic types that are going to be Serialized in to the DB. 
    /// To keep Backward Compatability this class exposes the previous APIs of the XmlDBBase(Save(), Delete(), Search<>()...).
    /// </summary>
    [Serializable]
    public class XmlDBBase : IXmlDBSerializable
    {
        /// <summary>
        /// The node is excluded from binary serialization, so a deserialized copy starts with no
        /// link back to its database element.
        /// </summary>
        [NonSerialized]
        private XmlNode node;

        /// <summary>
        /// Constructor, that Creates unique Identity for the Object.
        /// </summary>
        public XmlDBBase()
        {
            // Every new instance receives a fresh Guid, so two objects built with identical data
            // still count as distinct records until Identity is overwritten, such as by
            // deserialization.
            Identity = Guid.NewGuid();
        }

        /// <summary>
        /// Deletes the Object from the DB and removes the in memory copy.
        /// </summary>
        public void Delete()
        {
            // A plain Delete never asks for a deep delete.
            Delete(false);
        }

        /// <summary>
        /// Deletes the Object from the DB and removes the in memory copy.
        /// </summary>
        public void Delete(bool deep)
        {
            XmlDBState.Delete(this, deep);
        }

        /// <summary>
        /// Saves the Object information to DB and also updates the in memory copy. 
        /// The persisted data will be available even on the next run of the Application.
        /// </summary>
        public void Save()
        {
            // Passing true keeps the data across application runs, while Save(false) keeps it only
            // until the next run.
            Save(true); // Saves the data on Write back.
        }

        /// <summary>
        /// Saves the Object information to DB and also updates the in memory copy. 
        /// </summary>
        /// <param name="persistData">
        /// If persistData is false then the data will be available to use until the next run of the Application.
        /// If persistData is true the data will be available even on the next run of the Application.
        /// </param>
        public void Save(bool persistData)
        {
            XmlDBState.SaveObject(this, persistData);
        }

        /// <summary>
        /// Search's The available in-memory record list to find records that matches 
        /// the given criteria.
        /// 
        /// This will query the existing DB and Refresh the in memory store and return
        /// the Filtered instances from in memory object store.
        /// </summary>
        /// <typeparam name="DynamicType">The Type of the Object to be Queried for</typeparam>
        /// <param name="searchFunction">The criteria that needs to be Applied for the ODBMS to 
        /// perform the query on the List of in-memory DTO objects</param> 
        /// <returns>A List of Objects that match the specified Query for the provided 
        /// DynamicType type.</returns>
        public static List<DynamicType> Search<DynamicType>(Predicate<DynamicType> searchFunction) where DynamicType : IXmlDBSerializable
        {
            // Search is static and goes straight to the shared XmlDBState store, so it can be
            // called without any instance.
            return XmlDBState.Search<DynamicType>(searchFunction);
        }

        /// <summary>
        /// Search's The available in-memory record list to find records that matches 
        /// the given criteria.
        /// 
        /// This will query the existing DB and Refresh the in memory store and return
        /// the Filtered instances from in memory object store.
        /// </summary>
        /// <typeparam name="DynamicType">The Type of the Object to be Queried for</typeparam>
        /// <param name="query">The Where Clause that needs to be Applied for the ODBMS to 
        /// perform the query on the List of in-memory DTO objects</param>
        /// <returns>A List of Objects that match the specified Query for the provided 
        /// DynamicType type.</returns>
        public static List<DynamicType> Search<DynamicType>(string query) where DynamicType : IXmlDBSerializable
        {
            return XmlDBState.Search<DynamicType>(query);
        }

        /// <summary>
        /// Search's The available in-memory record list to find records that matches 
        /// the given criteria.
        /// 
        /// This will query the existing DB and Refresh the in memory store and return
        /// the Filtered instances from in memory object store.
        /// </summary>
        /// <typeparam name="DynamicType">The Type of the Object to be Queried for</typeparam>
        /// <param name="searchFunction">The criteria that needs to be Applied for the ODBMS to 
        /// perform the query on the List of in-memory DTO objects</param> 
        /// <returns>The first Object that matches the specified criteria for the provided 
        /// DynamicType type, or the default value if none matches.</returns>
        public static DynamicType GetSingle<DynamicType>(Predicate<DynamicType> searchFunction) where DynamicType : IXmlDBSerializable
        {
            // GetSingle runs the full search and keeps only the first match, so when several
            // records match, the store's ordering decides which one is returned.
            List<DynamicType> searchResults = XmlDBState.Search<DynamicType>(searchFunction);

            // With no match, the result is default(DynamicType), which is null for reference
            // types, so callers must check for null before using the value.
            if (searchResults.Count > 0)
                return searchResults[0];
            else
                return default(DynamicType);
        }

        /// <summary>
        /// Gets or Sets the unique Identity for this object.
        /// Visibility needs to be public for Serialization to happen that way Identity gets 
        /// serialized with all other Serializable properties.
        /// 
        /// NOTE: Please do not use this property unless and until required.
        /// It is preferred that the Object of type IXmlDBSerializable is a specific property in its object
        /// rather than using this property it self.
        /// </summary>
        public Guid Identity { get; set; }

        /// <summary>
        /// The Element that this object is represented by in the Database.
        /// This will particularly be useful when the Save needs to replace the Element with the 
        /// newly serialized information.
        /// 
        /// This will point to the Actual element in the DB which is used to initialize the 
        /// current Object.
        /// </summary>
        [XmlIgnoreAttribute]
        public XmlNode Node
        {
            // The setter only stores the reference and never validates it, so null is accepted and
            // leaves the object without an attached element.
            get { return node; }
            set { node = value; }
        }
    }
}

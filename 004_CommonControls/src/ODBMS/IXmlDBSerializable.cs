using System.Xml;

namespace CommonControls.ODBMS
{
    /// <summary>
    /// An object that XmlDBState stores as an element of the database.
    /// </summary>
    public interface IXmlDBSerializable
    {
        XmlNode Node { get; set; }
        void Save(bool persistData);
    }
}

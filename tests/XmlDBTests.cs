using System.IO;
using CommonControls.ODBMS;
using Xunit;

namespace RoboTools.Tests
{
    public class Person : XmlDBBase
    {
        public string Name { get; set; }
        public int Age { get; set; }
    }

    public class XmlDBTests
    {
        [Fact]
        public void SavedObjectsAreFoundAgainAfterReopening()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            XmlDBState.OpenDatabase(path);
            new Person { Name = "Ann", Age = 30 }.Save();
            new Person { Name = "Bob", Age = 40 }.Save();

            XmlDBState.Database = new System.Xml.XmlDocument();
            XmlDBState.OpenDatabase(path);
            Assert.Equal(2, XmlDBBase.Search<Person>(p => true).Count);
            Assert.Equal(40, XmlDBBase.GetSingle<Person>(p => p.Name == "Bob").Age);
            Assert.Equal("Ann", Assert.Single(XmlDBBase.Search<Person>("Name='Ann'")).Name);
        }
    }
}

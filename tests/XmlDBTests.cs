using System.IO;
using CommonControls.ODBMS;
using Xunit;

namespace RoboTools.Tests
{
    public class Person : XmlDBBase
    {
        public string Name { get; set; }
        public int Age { get; set; }
        public Address Home { get; set; }
    }

    public class Address : XmlDBBase
    {
        public string Street { get; set; }
    }

    public class XmlDBTests
    {
        /// <summary>
        /// A new random file each time, so each test starts from an empty database whatever the
        /// shared XmlDBState held.
        /// </summary>
        private static string OpenNewDatabase()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            XmlDBState.OpenDatabase(path);
            return path;
        }

        [Fact]
        public void SavedObjectsAreFoundAgainAfterReopening()
        {
            string path = OpenNewDatabase();
            new Person { Name = "Ann", Age = 30 }.Save();
            new Person { Name = "Bob", Age = 40 }.Save();

            // Reopening the same path shows the records were written to the file.
            XmlDBState.OpenDatabase(path);
            Assert.Equal(2, XmlDBBase.Search<Person>(p => true).Count);
            Assert.Equal(40, XmlDBBase.GetSingle<Person>(p => p.Name == "Bob").Age);
            // The query can also be given as a text expression.
            Assert.Equal("Ann", Assert.Single(XmlDBBase.Search<Person>("Name='Ann' and Age<35")).Name);
            // A missing match gives null, not an exception.
            Assert.Null(XmlDBBase.GetSingle<Person>(p => p.Name == "Eve"));
        }

        [Fact]
        public void OpeningANewFileAfterAnotherStartsEmpty()
        {
            OpenNewDatabase();
            new Person { Name = "Ann" }.Save();
            // Opening another file replaces the open database rather than merging it.
            OpenNewDatabase();
            Assert.Empty(XmlDBBase.Search<Person>(p => true));
        }

        [Fact]
        public void SavingAgainReplacesTheRecordAndDeepDeleteRemovesItsParts()
        {
            OpenNewDatabase();
            Person ann = new Person { Name = "Ann", Home = new Address { Street = "Main" } };
            ann.Save();
            ann.Age = 31;
            // Saving the same object again replaces its record, so only one Person is left.
            ann.Save();
            Assert.Equal(31, Assert.Single(XmlDBBase.Search<Person>(p => true)).Age);
            Assert.Single(XmlDBBase.Search<Address>(a => a.Street == "Main"));

            // A deep delete also removes the Address held in Home.
            ann.Delete(true);
            Assert.Empty(XmlDBBase.Search<Person>(p => true));
            Assert.Empty(XmlDBBase.Search<Address>(a => true));
        }

        [Fact]
        public void UnreadableXmlOpensAnEmptyDatabase()
        {
            // Malformed XML gives an empty database with a "Database" root instead of throwing.
            XmlDBState.OpenDatabaseXml("<Database><unclosed>");
            Assert.Equal("Database", XmlDBState.MainNode.Name);
            Assert.Empty(XmlDBBase.Search<Person>(p => true));
        }
    }
}

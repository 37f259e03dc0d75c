namespace CommunicationComponents
{
    /// <summary>
    /// A named value that a page asks for or delivers; a handler fills in Value and marks it.
    /// </summary>
    public class ProviderContent
    {
        public ProviderContent(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        public string Value { get; set; }
        public bool Valid { get; set; }
        public bool Handled { get; set; }
    }
}

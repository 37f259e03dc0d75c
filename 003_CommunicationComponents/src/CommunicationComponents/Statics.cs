namespace CommunicationComponents
{
    /// <summary>
    /// Names of the values that the licence pages ask for or deliver through ServerBrowser.
    /// </summary>
    public static class Statics
    {
        public const string ORDER_ID = "ORDER_ID";
        public const string LICENSE_STRING = "LICENSE_STRING";
    }
}

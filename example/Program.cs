using System;
using System.IO;
using CommonComponentsRT.Configuration;
using CommonControls.ODBMS;
using CommunicationComponents;

public class Note : XmlDBBase
{
    public string Text { get; set; }
}

public static class Program
{
    public static void Main()
    {
        // L1: the settings singleton, saved in the working folder.
        Settings settings = Settings.Instance();
        // The loopback address, so the example talks only to this machine.
        settings.ServerAddress = "127.0.0.1";
        settings.Save();
        Console.WriteLine("Settings saved in " + settings.GetConfPath());

        // L2: the XML object database.
        XmlDBState.OpenDatabase(Path.Combine(Path.GetTempPath(), "notes.xml"));
        // Saved into the database opened above, which has to be opened first.
        new Note { Text = "hello" }.Save();
        // The predicate matches every note, so this counts all stored notes.
        Console.WriteLine("Notes: " + XmlDBBase.Search<Note>(n => true).Count);

        // L5: gzip + base64.
        string packed = CommunicationComponentsHelper.Compress("RoboTools");
        // Decompressing the packed text gives back the input, so both halves of the line match.
        Console.WriteLine(packed + " -> " + CommunicationComponentsHelper.Decompress(packed));
    }
}

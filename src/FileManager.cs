/*
 * Reads and writes a Stats object as XML in stats.xml under Application.persistentDataPath; a
 * missing file reads as a fresh Stats, and saving replaces the whole file.
 */
using System.IO;
using System.Xml.Serialization;
using UnityEngine;
public static class FileManager
{
    private static string FilePath
    {
        get { return Application.persistentDataPath + "/stats.xml"; }
    }

    public static Stats GetStatsFromFile()
    {
        if (!File.Exists(FilePath))
        {
            return new Stats();
        }
        using (FileStream stream = File.OpenRead(FilePath))
        {
            return (Stats)new XmlSerializer(typeof(Stats)).Deserialize(stream);
        }
    }

    public static void SaveStatsToFile(Stats stats)
    {
        using (FileStream stream = File.Create(FilePath))
        {
            new XmlSerializer(typeof(Stats)).Serialize(stream, stats);
        }
    }
}

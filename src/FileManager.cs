using System.IO;
using System.Xml.Serialization;
using UnityEngine;
public static class FileManager
{
    public static Stats GetStatsFromFile()
    {
        if (!File.Exists(Application.persistentDataPath + "/stats.xml"))
        {
            return new Stats();
        }
        using (FileStream stream = File.OpenRead(Application.persistentDataPath + "/stats.xml"))
        {
            return (Stats)new XmlSerializer(typeof(Stats)).Deserialize(stream);
        }
    }

    public static void SaveStatsToFile(Stats stats)
    {
        using (FileStream stream = File.Create(Application.persistentDataPath + "/stats.xml"))
        {
            new XmlSerializer(typeof(Stats)).Serialize(stream, stats);
        }
    }
}

/*
 * Saves and loads statistics data with Serializer at persistentDataPath plus the static filename;
 * GetData rereads the file on each call, so changing filename redirects both save and load.
 */
using UnityEngine;
using CylaLin; //библиотека для работы с сериалайзом

public class PlayerStatistics
{

    public static string filename = "stat";

    public static void Save(StatisticsSerializableData _dataToSave)
    {
        string path = Application.persistentDataPath + "/" + filename;
        Serializer.Serialize<StatisticsSerializableData>(_dataToSave, path);
    }

    private static StatisticsSerializableData Load()
    {
        string path = Application.persistentDataPath + "/" + filename;
        return Serializer.Deserialize<StatisticsSerializableData>(path);
    }

    public static StatisticsSerializableData GetData()
    {
        return Load();
    }
}

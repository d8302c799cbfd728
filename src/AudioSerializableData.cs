/*
 * Holds the music and sound-effect switches and reads or writes them as one object at a fixed path
 * under the app's persistent data folder, through the Serializer helper.
 */
using System;
using UnityEngine;
using CylaLin;

[Serializable]
public class AudioSerializableData
{

    /// <summary>
    /// Starts with a slash because it is joined straight onto persistentDataPath with no separator
    /// added.
    /// </summary>
    public static string filename = "/audio";

    public bool isMusicEbabled;

    public bool isSfxEnabled;

    public static AudioSerializableData Load()
    {
        return Serializer.Deserialize<AudioSerializableData>(Application.persistentDataPath + filename);
    }

    public static void Save(AudioSerializableData _dataToSave)
    {
        Serializer.Serialize<AudioSerializableData>(_dataToSave, Application.persistentDataPath + filename);
    }
}

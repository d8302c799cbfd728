using System;
using UnityEngine;
using CylaLin;

/// <summary>
/// One character's saved state, in a file of its own under the persistent data folder.
/// </summary>
[Serializable]
public class CharacterSerializableData
{
    public bool _isPurchased;

    /// <summary>
    /// Null when nothing is saved for this character.
    /// </summary>
    public static CharacterSerializableData Load(string filename)
    {
        return Serializer.Deserialize<CharacterSerializableData>(Application.persistentDataPath + '/' + filename);
    }

    public static void Save(CharacterSerializableData _dataToSave, string filename)
    {
        Serializer.Serialize(_dataToSave, Application.persistentDataPath + '/' + filename);
    }
}

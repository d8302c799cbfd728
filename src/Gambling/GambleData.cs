/*
 * Holds gamble data. A saved ten-entry sequence of result types has checked flags, and Initialize
 * refills it with fresh entries once every entry is checked. It is written to and read from a file
 * under Application.persistentDataPath through Serializer. CharacterItem turns a rarity into a
 * numeric weight and records a purchase into that character's own saved data. ConcreteResult pairs
 * a result type with an integer probability.
 */
using UnityEngine;
using System.Collections.Generic;
using CylaLin;

namespace Gambling
{
    /// <summary>
    /// isChecked starts false; Initialize treats the sequence as finished only when every entry has
    /// it set.
    /// </summary>
    [System.Serializable]
    public class BasicResult
    {
        public CommonResultType resultType;
        public bool isChecked;

        public BasicResult(CommonResultType _resultType)
        {
            resultType = _resultType;
            isChecked = false;
        }
    }


    [System.Serializable]
    public class GambleBasicSequence
    {
        /// <summary>
        /// Save and Load both join this name to persistentDataPath with '/', so changing it moves
        /// both to the same new file.
        /// </summary>
        public static string filename = "game";

        public List<BasicResult> basicResults;

        /// <summary>
        /// Always builds ten unchecked entries in fixed order: indices 0–4 Duplicate, 5–8 Coins, 9
        /// NewChicken.
        /// </summary>
        public static GambleBasicSequence Create()
        {
            GambleBasicSequence instance = new GambleBasicSequence();
            instance.basicResults = new List<BasicResult>();

            instance.basicResults.Add(new BasicResult(CommonResultType.Duplicate));
            instance.basicResults.Add(new BasicResult(CommonResultType.Duplicate));
            instance.basicResults.Add(new BasicResult(CommonResultType.Duplicate));
            instance.basicResults.Add(new BasicResult(CommonResultType.Duplicate));
            instance.basicResults.Add(new BasicResult(CommonResultType.Duplicate));
            instance.basicResults.Add(new BasicResult(CommonResultType.Coins));
            instance.basicResults.Add(new BasicResult(CommonResultType.Coins));
            instance.basicResults.Add(new BasicResult(CommonResultType.Coins));
            instance.basicResults.Add(new BasicResult(CommonResultType.Coins));
            instance.basicResults.Add(new BasicResult(CommonResultType.NewChicken));
            return instance;
        }

        public static void Save(GambleBasicSequence _sequenceToSave)
        {
            Serializer.Serialize(_sequenceToSave, Application.persistentDataPath + '/' + filename);
        }

        public static GambleBasicSequence Load()
        {
            return Serializer.Deserialize<GambleBasicSequence>(Application.persistentDataPath + '/' + filename);
        }

        /// <summary>
        /// Returns at the first unchecked entry and leaves the list untouched. The list is replaced
        /// only when all entries are checked, or when it is empty because the loop never runs. A
        /// null list throws in the foreach.
        /// </summary>
        public void Initialize()
        {
            foreach (var basicResult in basicResults)
            {
                if (basicResult.isChecked == false) return;
            }
            // Takes only the list from a new Create result, so the fresh entries are all
            // unchecked.
            basicResults = GambleBasicSequence.Create().basicResults;
        }
    }

    public class CharacterItem
    {
        public ConcreteResultType concreteResultType;
        public bool isOwned;
        /// <summary>
        /// Filled from an int weight in the constructor, so it holds whole numbers.
        /// </summary>
        public float probability;
        public string filename;
        public CharacterItem(ConcreteResultType _concreteResult, bool _isOwned, ChickenRarityType _rarity, string _filename)
        {
            concreteResultType = _concreteResult;
            isOwned = _isOwned;
            probability = GetWeightFromRarityType(_rarity);
            filename = _filename;
        }
        /// <summary>
        /// Regular gives 15, Rare 4, Epic 1, and any other value 0. With one of each, Epic is 1 of
        /// a total of 20.
        /// </summary>
        int GetWeightFromRarityType(ChickenRarityType _rarity)
        {
            switch (_rarity)
            {
                case ChickenRarityType.Regular : return 15;
                case ChickenRarityType.Rare : return 4;
                case ChickenRarityType.Epic : return 1;
            }
            return 0;
        }
        /// <summary>
        /// Loads any existing data for this filename so its other saved fields survive. It creates
        /// new data when Load returns null, then sets the purchase flag and saves back to the same
        /// filename.
        /// </summary>
        public void SavePurchasing ()
        {
            CharacterSerializableData characterData = CharacterSerializableData.Load(filename);
            if (characterData == null)
            {
                characterData = new CharacterSerializableData();
            }
            characterData._isPurchased = true;
            CharacterSerializableData.Save(characterData, filename);
        }
    }

    public class ConcreteResult
    {
        public ConcreteResultType concreteResultType;
        /// <summary>
        /// Stored as int, unlike CharacterItem's float probability.
        /// </summary>
        public int probability;
        public ConcreteResult (ConcreteResultType _concreteResultType, int _probability)
        {
            concreteResultType = _concreteResultType;
            probability = _probability;
        }
    }
}

/*
 * At Start, creates the coin storage and adds a characters-list object when none exists yet.
 */
using Gambling;
using UnityEngine;
using CylaLin;

public class GameInit : MonoBehaviour
{
    #region GENERAL ENGINE CALLS

    private void Start()
    {
        InstantiateCoinsStorage();
        InstantiateListOfCharacters();
    }

    #endregion

    #region LOCAL FUNCTIONS

    void InstantiateCoinsStorage ()
    {
        CoinsStorage.Create();
    }

    void InstantiateListOfCharacters()
    {
        // Skips creation while an instance is already set, so running this again does not add a
        // second list.
        if (CharactersList.instance == null)
        {
            GameObject charactersList = new GameObject("Characters list");
            charactersList.AddComponent<CharactersList>();
        }
    }
    
    #endregion

}

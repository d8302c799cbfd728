/*
 * Shows the stored coin count once at Start. The back button switches to the characters store
 * scene, and the coins button only logs.
 */
using Gambling;
using UnityEngine;
using UnityEngine.UI;
using CylaLin;

public class GamblingManager : MonoBehaviour {

    #region EXTERNAL REFERENCES
    public Text coinsLabel;
    #endregion

    #region GENERAL ENGINE CALLS
    void Start () {
        UpdateCoins();
	}
	#endregion

	#region LOCAL FUNCTIONS
	/// <summary>
	/// Only Start calls this, so the label does not follow later coin changes.
	/// </summary>
	void UpdateCoins ()
	{
		coinsLabel.text = CoinsStorage.instance.GetCoins().ToString();
	}
	#endregion

	#region PUBLIC METHODS (-> from UI)
	public void OnBackButton ()
	{
		TransitionController.Instance.SwitchScene(Scenes.CharactersStore);
	}
	public void OnCoinsButton ()
	{
		Debug.Log("OnCoinsButton");
	}
	#endregion
}

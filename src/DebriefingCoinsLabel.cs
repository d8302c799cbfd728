/*
 * Shows the player's coin total on the debriefing screen. It loads the total from CoinsStorage at
 * Start, and AddAnimated then counts it up in timed steps with a sound at each step. Awake keeps
 * only the first instance in the static field.
 */
using UnityEngine;
using System.Collections;

public class DebriefingCoinsLabel : MonoBehaviour {

    public static DebriefingCoinsLabel instance;

    [SerializeField]
    public TextMesh coinsLabel;
    public AlignWithTextMeshTwoPoint plusIconAlign;

    /// <summary>
    /// This is the amount on display, and the animation counts up from it. AddAnimated takes an
    /// absolute total, so a target at or below this value shows no change.
    /// </summary>
    private int value;

    private void Awake(){
        Singleton ();
    }

    private void Singleton(){
        if (instance == null) {
            instance = this;
        }
    }

    public void OnCoinsButton(){
		TransitionController.Instance.SwitchScene ( Scenes.CoinsStore );
    }

    public void AddAnimated(int _value, int _step){
        StartCoroutine (Coroutine_AddingAnimated (_value, _step));
    }

    IEnumerator Coroutine_AddingAnimated(int _value, int _step){
        // Step must be positive or this loop never ends. The last step stops at the target: from
        // 0 toward 25 in steps of 10 it shows 10, 20, 25.
        while(value < _value){
            value = Mathf.Min(value + _step, _value);

            coinsLabel.text = value.ToString();
			AudioController.instance.PlayRewardCoinsIncrease();

            yield return new WaitForSeconds ( 0.1f );
        }

        yield return null;
    }

    void Start(){
        UpdateCoinsLabel ();
    }

    void UpdateCoinsLabel(){
        value = ReadCoinsData ();
        coinsLabel.text = value.ToString();

        plusIconAlign.Align ();
    }

    int ReadCoinsData(){
        // When no CoinsStorage instance exists, the label starts at 0.
        if (CoinsStorage.instance != null) {
            return CoinsStorage.instance.GetCoins ();
        }

        return 0;
    }

}

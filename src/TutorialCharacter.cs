using UnityEngine;

//Данный код управляет персонажем обучения, позволяет ему совершать прыжки и менять кожу,
//что указывает на действия.
public class TutorialCharacter : MonoBehaviour
{
    /// <summary>
    /// The two skins are toggled as a pair, so exactly one is shown after either call.
    /// </summary>
    public GameObject characterSkinDefault;
    public GameObject characterSkinAction;

    public void OnCharacterLands()
    {

    }

    public void OnCharacterJumps()
    {
        // The skin is not reset on landing; CharacterSkinDefault must be called separately.
        CharacterSkinAction();
    }

    public void CharacterSkinDefault()
    {
        characterSkinAction.SetActive(false);
        characterSkinDefault.SetActive(true);
    }

    public void CharacterSkinAction()
    {
        characterSkinAction.SetActive(true);
        characterSkinDefault.SetActive(false);
    }

}

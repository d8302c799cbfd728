using UnityEngine;

//Данный код управляет анимацией пальца обучения, а так же полняет звук щипка.
public class TutorFinger : MonoBehaviour
{
    public Animator animatorController;

    public void TouchEffect()
    {
        // The trigger name must match the parameter in the Animator.
        animatorController.SetTrigger("trigger");//вызывает анимацию
        PlaySound();//вызывает метод
    }

    void PlaySound()
    {
        // With no audio controller the animation still plays, just silently.
        if (AudioController.instance != null)//если контроллер аудио ссылается не на null вызывает метод воспроизведения звука
        {
            AudioController.instance.PlayTutorialTap();
        }
    }
}

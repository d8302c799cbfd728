using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Данный код делает анимацию, которая сворачивает логотип и убирает его с экрана.
/// </summary>
public class TransitionLogoOut : MonoBehaviour {

    public Animation animationComponent; //компонент легаси анимации логотипа

    /// <summary>
    /// Метод делает ассоциацию с кнопкой, доявая кору, в которой анимация играет, а затем объект исчезает, ведь вторая 
    /// сцена уже загружена.
    /// </summary>
    public void SlideOut()
    {
        StartCoroutine(Slideout_Coroutine());
    }

    IEnumerator Slideout_Coroutine()
    {
        animationComponent.Play("slideout");
        // The one-second wait should cover the "slideout" clip; a longer clip would be cut off
        // when the object is destroyed.
        yield return new WaitForSeconds(1f);
        Destroy(this.gameObject);
        // Never reached, since destroying the object stops its coroutines.
        yield return null; //завершает кору вместо void
    }

}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Скрипт обеспечивает появление черного экрана перед переходом
/// Данный код делает изображение непрозрачным и в случае, когда непрозрачность наступает - трансфер
/// закончен.
/// </summary>
public class TransitionFadedSprite : MonoBehaviour {

    public Image fadingSpriteObject;

    private bool _isComplete = false;

    void Update ()
    {
        var color = fadingSpriteObject.color; //берется текущий цвет изображения
        if (!_isComplete)
        {
            // The test is strictly greater than 1, so alpha must pass 1 before the transition
            // counts as finished.
            if (color.a>1f)
            {
                _isComplete = true;
                if (TransitionController.Instance != null)
                {
                    TransitionController.Instance.OnTransitionFinished();
                }
                else
                {
                    throw new System.Exception("TransitionAnimated: TransitionController not found");
                }
            }
            else
            {
                // At 10 per second, alpha climbs from 0 past 1 in about 0.1 s, roughly six frames
                // at 60 fps.
                color.a += Time.deltaTime*10f;//alpha изменяется в зависимости от времени
                fadingSpriteObject.color = color;
            }
        }
	}
}

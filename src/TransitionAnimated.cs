using UnityEngine;

/// <summary>
/// Скрипт обеспечивает перелет, который основан не на шейдере, а скорее на перемещении объекта на сцене.
/// Данный код играет анимацию и в случае, когда анимация закончилась - окончание трансфера.
/// </summary>
public class TransitionAnimated : MonoBehaviour {

    public Animation animatedObject;

    private bool _isComplete = false;

	void Start ()
    {
        animatedObject.Play(); //включаем анимацию в компоненте
	}
	
	/// <summary>
	/// The flag makes OnTransitionFinished fire once even though isPlaying stays false on every
	/// later frame.
	/// </summary>
	void Update ()
    {
		//если анимация завершилась, но перелет не завершился - вызывает метод окончания перелета
        if (!_isComplete && !animatedObject.isPlaying) 
        {
            _isComplete = true;
            if (TransitionController.Instance != null)
            {
                TransitionController.Instance.OnTransitionFinished();
            }
            else
            {
                // Throwing here surfaces a scene that lacks the transition controller instead of
                // silently never finishing.
                throw new System.Exception("TransitionAnimated: TransitionController not found");
            }
        }
	}
}

using UnityEngine;

//Контроллер для камеры для вьюпорта туториала
public class TutorialCamera : MonoBehaviour
{
    public Transform startingPoint; //начальная точка для позиции камеры
    public Transform targetPoint; //конечная точка

    private float minDistance = 0.01f;

    /// <summary>
    /// Awake puts the camera at the start point before the first Update moves it.
    /// </summary>
    void Awake()
    {
        MoveToStartingPoint();
    }

    void MoveToStartingPoint()
    {
        this.transform.position = startingPoint.position;
    }

    void Update()
    {
        if (Vector3.Distance(this.transform.position, targetPoint.position) > minDistance) //позволяет камере плавно переместиться к конечной точке
        {
            // Each frame covers a share of the remaining gap (about 1/6 at 60 fps), so motion
            // eases out; the threshold stops the updates once within 0.01.
            this.transform.position = Vector3.Lerp(this.transform.position, targetPoint.position, Time.deltaTime * 10f);
        }
    }
}

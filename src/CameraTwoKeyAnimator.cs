using UnityEngine;

/// <summary>
/// Moves the gift camera between two keyframes of position and orthographic size.
/// </summary>
public class CameraTwoKeyAnimator : MonoBehaviour
{
    public Camera giftCamera;
    public Vector3 key1Position;
    public float key1Zoom;
    public Vector3 key2Position;
    public float key2Zoom;

    public void Animate()
    {
        StartCoroutine(Animating_Coroutine());
    }

    #region ENGINE FUNCTIONS
    void Awake ()
    {
        // Puts the camera at the first key before any other script can see it.
        KeyApply(key1Position, key1Zoom);
    }
    #endregion

    #region COROUTINES
    System.Collections.IEnumerator Animating_Coroutine ()
    {
        Vector3 _deltaPos = key2Position - key1Position;
        float _deltaZoom = key2Zoom - key1Zoom;
        float _t = 0f;
        while (_t < 1f)
        {
            // Eases toward 1 by a fraction of the remaining gap each frame, e.g. at 60 fps about
            // 6.7% per frame; within 0.1% of 1 it snaps to 1, as float rounding stalls just below it.
            _t = Mathf.Lerp(_t, 1f, Time.deltaTime * 4f);
            if (1f - _t < 0.001f) _t = 1f;
            KeyApply(key1Position + _deltaPos * _t, key1Zoom + _deltaZoom * _t);
            yield return null;
        }
        yield return null;
    }
    #endregion
    
    #region LOCAL FUNCTIONS
    void KeyApply (Vector3 _position, float _zoom)
    {
        giftCamera.transform.position = _position;
        giftCamera.orthographicSize = _zoom;
    }
    #endregion

}

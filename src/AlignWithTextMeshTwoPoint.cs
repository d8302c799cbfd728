using UnityEngine;

/// <summary>
/// Puts its object just after the last character of a TextMesh. The two points, set in the scene,
/// mark where the text starts and where its first character ends: the start and the width of one
/// character.
/// </summary>
public class AlignWithTextMeshTwoPoint : MonoBehaviour
{
    public TextMesh textMesh;
    public Transform pointOfTextStart;
    public Transform pointOfFirstCharEnd;

    public void Align()
    {
        Vector3 _charWidth = pointOfFirstCharEnd.position - pointOfTextStart.position;
        transform.position = pointOfTextStart.position + _charWidth * textMesh.text.Length;
    }
}

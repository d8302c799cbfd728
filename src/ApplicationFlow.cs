/*
 * Declares an empty component with no fields or methods.
 */
using DarkTonic.MasterAudio;
using UnityEngine;

public class ApplicationFlow : MonoBehaviour
{
}

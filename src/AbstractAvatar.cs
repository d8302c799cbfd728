/*
 * Defines the contract every avatar overrides: a head transform, default and action looks, hiding,
 * scattering body parts from a throw or a blast point, and parenting under another transform.
 */
using UnityEngine;

public abstract class AbstractAvatar : MonoBehaviour
{
    #region PUBLIC METHODS
    public abstract Transform GetHeadTransform ();
    #endregion

    #region PUBLIC METHODS
    public abstract void SetDefaultAvatar  ();
    public abstract void SetActionAvatar ();
    public abstract void HideAvatar ();
    public abstract void UnhideAndThrowBodyParts(Vector3 _centerPosition, Vector3 _velocity, Vector3 _angularVelocity);
    /// <summary>
    /// Implementations receive the blast origin plus linear and angular strengths.
    /// </summary>
    public abstract void UnhideAndExplodeBodyParts(Vector3 _bombPosition, float power, float angularPower);
    public abstract void LinkToTransform(Transform _transform);
    #endregion
}

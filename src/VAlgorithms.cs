using UnityEngine;

namespace GameChicken.ModelRuntime
{
    public static class VAlgorithms
    {
        /// <summary>
        /// The velocity of a point of a body that moves with velocity and spins with angularVelocity
        /// about center; the spin's share is weighted by factor.
        /// </summary>
        public static Vector3 GetPointCentrifugalVelocity(Vector3 center, Vector3 velocity, Vector3 angularVelocity, Vector3 point, float factor)
        {
            return velocity + Vector3.Cross(angularVelocity, point - center) * factor;
        }
    }
}

namespace Assets
{
}

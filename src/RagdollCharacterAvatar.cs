/*
 * Implements the avatar with physics. The face swaps between two renderers, and the action look
 * also spins the head rigidbody. Hiding turns off the skin objects, and both unhide methods
 * activate the fragment rigidbodies, detach them and push them. A throw follows a centrifugal
 * velocity scaled 50–100, and an explosion pushes away from the blast point with random z-axis
 * spin.
 */
using UnityEngine;
using GameChicken.ModelRuntime;
using Random = UnityEngine.Random;
using Assets;

public class RagdollCharacterAvatar : AbstractAvatar
{
    #region EXTERNAL REFERENCES
    [Header("Character meshes")]
    public MeshRenderer defaultFace;
    public MeshRenderer actionFace;
    public Transform headOfAvatar;
    public Rigidbody[] breakingBodyFragments;
    public GameObject[] skinObjects;
    public Rigidbody headRigidBody;
    #endregion

    #region ENGINE FUNCTIONS
    private void Start()
    {
        // Raises the head's angular speed cap so torque kicks can spin it faster.
        headRigidBody.maxAngularVelocity = 100f;
    }
    #endregion

    #region PUBLIC METHODS
    public override void SetDefaultAvatar ()
    {
        DefaultFace();
    }

    public override void SetActionAvatar()
    {
        ActionFace();
        RagdollAction();
    }
    #endregion

    #region LOCAL FUNCTIONS

    void ActionFace ()
    {
        defaultFace.enabled = false;
        actionFace.enabled = true;
    }

    void DefaultFace ()
    {
        actionFace.enabled = false;
        defaultFace.enabled = true;
    }

    void RagdollAction ()
    {
        // Default ForceMode.Force applied once gives a single frame of torque around z.
        headRigidBody.AddTorque(0, 0, -5);
    }

    private void Update()
    {
        // Key A repeats the head kick without swapping faces.
        if (Input.GetKeyDown(KeyCode.A))
        {
            RagdollAction();
        }
    }
    #endregion

    #region IMPLEMEANTATION

    public override void HideAvatar()
    {
        // Touches only skin objects; fragments keep their state until an unhide method activates
        // them.
        foreach (GameObject bodyObject in skinObjects)
        {
            bodyObject.SetActive(false);
        }
    }

    public override void UnhideAndThrowBodyParts(Vector3 _centerPosition, Vector3 _velocity, Vector3 _angularVelocity)
    {
        float startLinear = 50;
        float endLinear = 100;
        float startAngular = 50;
        float endAngular = 100;

        foreach (Rigidbody bodyPart in breakingBodyFragments)
        {
            bodyPart.gameObject.SetActive(true);
            bodyPart.GetComponent<Renderer>().enabled = true;
            // Detaching keeps each fragment in its world place without following the avatar.
            bodyPart.transform.parent = null;
            // A kinematic body ignores AddForce, so this must come before the pushes.
            bodyPart.isKinematic = false;
            // The velocity is taken at each fragment's position relative to the avatar's own
            // position, then scaled by a random float from 50 to 100.
            bodyPart.AddForce(VAlgorithms.GetPointCentrifugalVelocity(transform.position, _velocity, _angularVelocity, 
                bodyPart.transform.position, 0.12f) * Random.Range(startLinear, endLinear));
            // All fragments spin about the same axis, with magnitudes varying between 50 and 100
            // times _angularVelocity.
            bodyPart.AddTorque(_angularVelocity * Random.Range(startAngular, endAngular));
        }
    }

    public override void UnhideAndExplodeBodyParts(Vector3 _bombPosition, float power, float angularPower)
    {
        // Spin is always about the z axis.
        Vector3 _angularVelocity = new Vector3(0, 0, 1);
        int startPower = 500;
        int endPower = 1500;
        int startAngularPower = -300;
        int endAngularPower = 300;

        foreach (Rigidbody bodyPart in breakingBodyFragments)
        {
            bodyPart.gameObject.SetActive(true);
            bodyPart.GetComponent<Renderer>().enabled = true;
            bodyPart.transform.parent = null;
            bodyPart.isKinematic = false;

            // Points from blast to fragment; a fragment exactly at the blast point gets a zero
            // vector and no push. Example: fragment at (1,0,0) with bomb at origin gives (1,0,0).
            Vector3 resultVelocity = (bodyPart.transform.position - _bombPosition).normalized;
            // Integer Random.Range excludes the maximum, so the scale is 500 to 1499; the spin on
            // the next line is −300 to 299.
            resultVelocity *= Random.Range(startPower, endPower);
            Vector3 resultAngularVelocity = _angularVelocity * Random.Range(startAngularPower, endAngularPower);

            bodyPart.AddForce(resultVelocity);
            bodyPart.AddTorque(resultAngularVelocity);
        }

    }

    public override void LinkToTransform(Transform _transform)
    {
        // Setting parent this way keeps the avatar's world position.
        transform.parent = _transform;
    }
    public override Transform GetHeadTransform()
    {
        return headOfAvatar;
    }
    #endregion
}

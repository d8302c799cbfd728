/*
 * Creates the whole example scene in one call to Build: an inactive root first, then every object
 * as its child through Make, Add and Place, with each component's fields set right after it is
 * added. Scripts on inactive objects are not woken when added, so no Awake runs while the root is
 * off. Turning the root on at the end wakes them all in creation order, with their references
 * already set. Objects that must stay asleep or hidden longer are switched off on their own before
 * that.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Builds in code the objects that the game's scenes hold, each named, with their references set as
/// the Inspector sets them. They are made under an inactive root, so that every Awake runs wired.
/// </summary>
public static class ExampleScene
{
    /// <summary>
    /// Parent of every object that Make creates without a parent; Build must set it before Make,
    /// Add or Place is called.
    /// </summary>
    static GameObject root;

    public static void Build()
    {
        root = new GameObject("Scene");
        // Off before anything is added, so the Awake of each script waits for the final
        // SetActive(true).
        root.SetActive(false);

        GameObject mainCamera = Make("MainCamera");
        // Camera.main looks for an active object with this tag, so without it scripts find no main
        // camera.
        mainCamera.tag = "MainCamera";
        mainCamera.AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
        Add<GameInit>("GameInit");
        AdsService.Create();
        Add<AudioController>("AudioController");

        GameObject fade = Make("Fade");
        // Off on its own, so even after the root turns on, the fade's scripts stay asleep until
        // TransitionController.SwitchScene turns this object on.
        fade.SetActive(false);
        Image fadeImage = fade.AddComponent<Image>();
        // Alpha zero, so the fade starts fully transparent.
        fadeImage.color = new Color(0, 0, 0, 0);
        fade.AddComponent<TransitionFadedSprite>().fadingSpriteObject = fadeImage;
        // SwitchScene turns on this object to start the transition.
        Add<TransitionController>("TransitionController").transitionObject = fade;

        // The gambling screen.
        Add<GamblingManager>("GamblingManager").coinsLabel = Add<Text>("CoinsLabel");
        GamblingMachine machine = Add<GamblingMachine>("GamblingMachine");
        machine.animatorComponent = machine.gameObject.AddComponent<Animator>();
        machine.pivotOfPresent = Make("PresentPivot", machine.gameObject).transform;
        // The events are created here, before the root wakes, so listeners can be added and Invoke
        // finds an event even if nothing listens.
        machine.onPresentDroped = new UnityEvent();
        machine.onPresentFlied = new UnityEvent();
        machine.onGiftShowed = new UnityEvent();
        CameraTwoKeyAnimator giftAnimator = Add<CameraTwoKeyAnimator>("CameraTwoKeyAnimator");
        giftAnimator.giftCamera = Add<Camera>("GiftCamera");
        // Key 1 matches the main camera: position (0, 0, -10) and zoom 5, the stub's default
        // orthographicSize.
        giftAnimator.key1Position = new Vector3(0, 0, -10);
        giftAnimator.key1Zoom = 5f;
        giftAnimator.key2Position = new Vector3(0, 1, -4);
        giftAnimator.key2Zoom = 2f;
        // Each time onPresentFlied is invoked, the gift camera animates between the two keys.
        machine.onPresentFlied.AddListener(giftAnimator.Animate);

        // The debriefing.
        DebriefingCoinsLabel debriefing = Add<DebriefingCoinsLabel>("DebriefingCoinsLabel");
        // The same TextMesh is given to the plus icon below, so the icon's alignment follows the
        // coins label text.
        debriefing.coinsLabel = debriefing.gameObject.AddComponent<TextMesh>();
        debriefing.plusIconAlign = Add<AlignWithTextMeshTwoPoint>("PlusIcon");
        debriefing.plusIconAlign.textMesh = debriefing.coinsLabel;
        // One character is (-0.5, 3, 0) - (-1, 3, 0) = (0.5, 0, 0) wide, so a label of "120" puts
        // the icon at (-1, 3, 0) + 3 * (0.5, 0, 0) = (0.5, 3, 0).
        debriefing.plusIconAlign.pointOfTextStart = Place("TextStart", new Vector3(-1, 3, 0));
        debriefing.plusIconAlign.pointOfFirstCharEnd = Place("FirstCharEnd", new Vector3(-0.5f, 3, 0));
        Add<EveryplayFullDebriefButton>("EveryplayFullDebriefButton");
        Add<AppPageViewer>("AppPageViewer");

        AdsRibbon ribbon = Add<AdsRibbon>("AdsRibbon");
        ribbon.objOfAdsPanel = Make("AdsPanel", ribbon.gameObject);
        ribbon.objOfNoadsButton = Make("NoAdsButton", ribbon.gameObject);
        ribbon.objOfVideoButtons = Make("VideoButton", ribbon.gameObject);
        // The three ad points lie on one row at y = -4, two units apart.
        ribbon.pointOfLeftAds = Place("LeftAdsPoint", new Vector3(-2, -4, 0));
        ribbon.pointOfMiddleAds = Place("MiddleAdsPoint", new Vector3(0, -4, 0));
        ribbon.pointOfRightAds = Place("RightAdsPoint", new Vector3(2, -4, 0));
        Add<AdsRibbon_TEST>("AdsRibbon_TEST").adsRibbon = ribbon;

        GameServicesTEST services = Add<GameServicesTEST>("GameServicesTEST");
        services.status = Add<Text>("Status");
        services.valueText = Add<Text>("Value");

        RagdollCharacterAvatar avatar = Add<RagdollCharacterAvatar>("Ragdoll");
        avatar.defaultFace = Add<MeshRenderer>("DefaultFace", avatar.gameObject);
        avatar.actionFace = Add<MeshRenderer>("ActionFace", avatar.gameObject);
        // Hidden at first, so the default face is the one that shows.
        avatar.actionFace.enabled = false;
        avatar.headRigidBody = Add<Rigidbody>("Head", avatar.gameObject);
        // The head's transform and its body are on the same object.
        avatar.headOfAvatar = avatar.headRigidBody.transform;
        avatar.skinObjects = new[] { Make("Skin", avatar.gameObject) };
        avatar.breakingBodyFragments = new[] { Fragment("Wing", new Vector3(1, 0, 0), avatar), Fragment("Leg", new Vector3(0, -1, 0), avatar) };

        // The tutorial.
        TutorFinger finger = Add<TutorFinger>("TutorFinger");
        finger.animatorController = finger.gameObject.AddComponent<Animator>();
        TutorialCamera tutorialCamera = Add<TutorialCamera>("TutorialCamera");
        // The start is five units above the target at the same z as the main camera.
        tutorialCamera.startingPoint = Place("TutorialStart", new Vector3(0, 5, -10));
        tutorialCamera.targetPoint = Place("TutorialTarget", new Vector3(0, 0, -10));
        TutorialCharacter character = Add<TutorialCharacter>("TutorialCharacter");
        character.characterSkinDefault = Make("SkinDefault", character.gameObject);
        character.characterSkinAction = Make("SkinAction", character.gameObject);
        // Inactive at first, so only the default skin is on.
        character.characterSkinAction.SetActive(false);
        Add<TutorialController>("TutorialController");

        TransitionLogoOut logo = Add<TransitionLogoOut>("Logo");
        logo.animationComponent = logo.gameObject.AddComponent<Animation>();
        logo.animationComponent.length = 1f;
        Add<CharacterTesterScript>("CharacterTester");

        // Wakes every script on an active object in creation order; the inactive fade, action skin
        // and fragments stay asleep.
        root.SetActive(true);
    }

    static GameObject Make(string name, GameObject parent = null)
    {
        GameObject made = new GameObject(name);
        made.transform.parent = (parent ?? root).transform;
        return made;
    }

    /// <summary>
    /// The component's object gets the given name, which is how the example's commands find it.
    /// </summary>
    static T Add<T>(string name, GameObject parent = null) where T : Component
    {
        return Make(name, parent).AddComponent<T>();
    }

    /// <summary>
    /// A bare marker under the root, placed at a world position.
    /// </summary>
    static Transform Place(string name, Vector3 position)
    {
        Transform point = Make(name).transform;
        point.position = position;
        return point;
    }

    /// <summary>
    /// A body part: hidden and kinematic until the avatar breaks apart.
    /// </summary>
    static Rigidbody Fragment(string name, Vector3 position, RagdollCharacterAvatar avatar)
    {
        Rigidbody part = Add<Rigidbody>(name, avatar.gameObject);
        part.transform.position = position;
        // Kinematic bodies ignore AddForce and AddTorque, so nothing builds up on a fragment
        // before the break.
        part.isKinematic = true;
        part.gameObject.AddComponent<MeshRenderer>().enabled = false;
        // Inactive, so the fragment stays out of the scene until it is turned on.
        part.gameObject.SetActive(false);
        return part;
    }
}

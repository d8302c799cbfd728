/*
 * Builds the example scene before each test, then exercises its screens directly: the game
 * services test panel, the replay button, the timed character tester, the ragdoll avatar, scene
 * transitions, the logo slide and the tutorial. Results are read from object state, accumulated
 * rigidbody forces and the captured log.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests : SceneTest
{
    public ScreenTests() { Build(); }

    [Fact]
    public void GameServicesScreenConnectsPostsAndShowsTheBoard()
    {
        GameServicesTEST screen = Find<GameServicesTEST>("GameServicesTEST");
        // The status starts disconnected. A second connect does not reconnect; it logs that the
        // connection already exists.
        Assert.Equal("Status: Disconnected", screen.status.text);
        screen.OnConnect();
        Assert.Equal("Status: Connected", screen.status.text);
        screen.OnConnect();
        Assert.Equal(1, Logged("You are already connected"));

        screen.valueText.text = "42";
        screen.OnSendScore();
        // "many" is not a number, so only the 42 score may show up in the leaderboard line.
        screen.valueText.text = "many";
        screen.OnSendScore();
        screen.OnLeaderboard();
        Assert.Equal(1, Logged("leaderboard_highscore: 42, 0"));
        screen.OnAds();
        Assert.Equal(1, Logged("Scene loaded: ads test scene"));
    }

    [Fact]
    public void ReplayStopsTheRecordingThenPlaysTheLast()
    {
        Find<EveryplayFullDebriefButton>("EveryplayFullDebriefButton").OnButtonReplayPressed();
        string text = log.ToString();
        // The stop line must come before the play line; IndexOf of −1 for a missing stop would
        // fall outside the range.
        Assert.InRange(text.IndexOf("recording stopped"), 0, text.IndexOf("playing the last recording"));
    }

    [Fact]
    public void CharacterTesterLogsAPhraseEvery300Frames()
    {
        // Clearing drops the build's log lines. Run(299 frames) rounds to exactly 299 frames and
        // must log nothing, and frame 300 logs one line.
        log.GetStringBuilder().Clear();
        Run(299 * Frame);
        Assert.Equal("", log.ToString());
        Host.RunFrame(Frame);
        Assert.Single(log.ToString().Trim().Split('\n'));
    }

    [Fact]
    public void RagdollSwitchesFacesSpinsHidesAndThrowsItsParts()
    {
        RagdollCharacterAvatar ragdoll = Find<RagdollCharacterAvatar>("Ragdoll");
        // The calls go through AbstractAvatar so the base-class entry points are what is tested.
        AbstractAvatar avatar = ragdoll;
        avatar.SetActionAvatar();
        Assert.True(ragdoll.actionFace.enabled && !ragdoll.defaultFace.enabled);
        // Key A adds a torque of −10 about z to the head.
        Host.PressKey(KeyCode.A);
        Host.RunFrame(Frame);
        Assert.Equal(new Vector3(0, 0, -10), ragdoll.headRigidBody.GetAccumulatedTorque());
        avatar.SetDefaultAvatar();
        Assert.True(ragdoll.defaultFace.enabled && !ragdoll.actionFace.enabled);
        avatar.HideAvatar();
        Assert.False(Find("Skin").activeSelf);

        // The wing sits one unit along x; a spin about z moves it along y.
        avatar.UnhideAndThrowBodyParts(new Vector3(), new Vector3(), new Vector3(0, 0, 1));
        Rigidbody wing = Find<Rigidbody>("Wing");
        // The wing must be shown, rendered, non-kinematic and detached from its parent.
        Assert.True(wing.gameObject.activeInHierarchy && wing.GetComponent<Renderer>().enabled && !wing.isKinematic);
        Assert.Null(wing.transform.parent);
        Vector3 force = wing.GetAccumulatedForce();
        Assert.Equal((0f, 0f), (force.x, force.z));
        // A spin of 1 about z acting on the wing one unit along x pushes only along y, between 6
        // and 12.
        Assert.InRange(force.y, 6f, 12f);

        Transform holder = new GameObject("Holder").transform;
        avatar.LinkToTransform(holder);
        Assert.Same(holder, ragdoll.transform.parent);
        Assert.Same(Find("Head").transform, avatar.GetHeadTransform());
    }

    [Fact]
    public void ExplodedPartsFlyStraightAwayFromTheBomb()
    {
        // The bomb sits at y 1 above the leg and the other two arguments are 0, so the leg's force
        // points straight down. Its size is 500 to 1500 and its z torque lies in [−300, 299].
        Find<RagdollCharacterAvatar>("Ragdoll").UnhideAndExplodeBodyParts(new Vector3(0, 1, 0), 0f, 0f);
        Vector3 leg = Find<Rigidbody>("Leg").GetAccumulatedForce();
        Assert.Equal((0f, 0f), (leg.x, leg.z));
        Assert.InRange(leg.y, -1500f, -500f);
        Assert.InRange(Find<Rigidbody>("Leg").GetAccumulatedTorque().z, -300f, 299f);
    }

    [Fact]
    public void AnimatedAndCanvasTransitionsLoadTheChosenScene()
    {
        // An inactive object with a 0.5 s Animation becomes the transition, so the scene loads
        // after it has played.
        GameObject flight = new GameObject("Flight");
        flight.SetActive(false);
        Animation animation = flight.AddComponent<Animation>();
        animation.length = 0.5f;
        flight.AddComponent<TransitionAnimated>().animatedObject = animation;
        TransitionController.Instance.transitionObject = flight;

        TransitionController.Instance.SwitchScene(Scenes.CharactersStore);
        // At 0.4 s (24 frames) nothing has loaded; by 0.6 s (36 frames) CharactersStore has.
        Run(0.4f);
        Assert.Equal(0, Logged("Scene loaded"));
        Run(0.2f);
        Assert.Equal(1, Logged("Scene loaded: CharactersStore"));
        // Finishing a canvas transition loads the scene already chosen, a second time.
        new GameObject("Canvas").AddComponent<SimpleCanvasTransition>().OnFinished();
        Assert.Equal(2, Logged("Scene loaded: CharactersStore"));
    }

    [Fact]
    public void LogoSlidesOutAndIsRemovedAfterASecond()
    {
        TransitionLogoOut logo = Find<TransitionLogoOut>("Logo");
        logo.SlideOut();
        // The logo survives 54 frames and is gone by 66, so it is removed at about one second.
        Assert.Equal("slideout", logo.animationComponent.clip);
        Run(0.9f);
        Assert.Contains(Host.Objects, o => o.name == "Logo");
        Run(0.2f);
        Assert.DoesNotContain(Host.Objects, o => o.name == "Logo");
    }

    [Fact]
    public void TutorialTapsEasesTheCameraSwitchesSkinsAndLogs()
    {
        TutorFinger finger = Find<TutorFinger>("TutorFinger");
        // One tap sets the animator trigger and logs one tap sound.
        finger.TouchEffect();
        Assert.Equal("trigger", finger.animatorController.trigger);
        Assert.Equal(1, Logged("Sound: TutorialTap"));

        // Awake put the camera at the start point; the first frame covered a sixth of the way.
        Transform camera = Find("TutorialCamera").transform;
        // Starting at y 5, one sixth of the way leaves 5 − 5/6 ≈ 4.167. After 120 more frames the
        // camera is within 0.01 of the target.
        Assert.Equal(5f - 5f / 6f, camera.position.y, 0.001f);
        Run(2f);
        Assert.InRange(Vector3.Distance(camera.position, Find("TutorialTarget").transform.position), 0f, 0.01f);

        TutorialCharacter character = Find<TutorialCharacter>("TutorialCharacter");
        // Jumping shows the action skin only; CharacterSkinDefault switches back.
        character.OnCharacterJumps();
        Assert.True(character.characterSkinAction.activeSelf && !character.characterSkinDefault.activeSelf);
        character.CharacterSkinDefault();
        Assert.True(character.characterSkinDefault.activeSelf && !character.characterSkinAction.activeSelf);

        TutorialController controller = Find<TutorialController>("TutorialController");
        // Each controller call logs its own line, one landing and one jumping.
        controller.OnCharacterLands();
        controller.OnCharacterJumps();
        Assert.Equal(2, Logged("Landing") + Logged("Jumping"));
    }
}

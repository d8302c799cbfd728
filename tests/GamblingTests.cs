/*
 * Checks that the objects made at game start survive a second scene load as single instances. It
 * checks that the gambling and debriefing screens show the coins saved before Build and leave
 * through the scene transition. It also covers the machine's animator triggers, its punch lockout
 * and event relays, and the gift camera easing between two keys.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GamblingTests : SceneTest
{
    [Fact]
    public void GameStartMakesCoinStorageAndCharactersListOnce()
    {
        Build();
        CoinsStorage storage = CoinsStorage.instance;
        Assert.True(storage != null && CharactersList.instance != null);

        // The scene is loaded again.
        new GameObject("GameInit").AddComponent<GameInit>();
        Host.RunFrame(Frame);
        Assert.Same(storage, CoinsStorage.instance);
        Assert.Single(Host.Objects, o => o.name == "Coins storage");
        Assert.Single(Host.Objects, o => o.name == "Characters list");
    }

    [Fact]
    public void GameModeMessageIsOneAcrossScenes()
    {
        // A second Create keeps the first message and its single object.
        GameModeMessage.Create(default);
        GameModeMessage first = GameModeMessage.instance;
        GameModeMessage.Create(default);
        Assert.Same(first, GameModeMessage.instance);
        Assert.Single(Host.Objects, o => o.name == "GameModeMessage");
    }

    [Fact]
    public void GamblingScreenShowsTheCoinsAndGoesBack()
    {
        // The coins file is written before Build so the label reads 40 on its first frame.
        SaveCoins(40);
        Build();
        Assert.Equal("40", Find<Text>("CoinsLabel").text);
        GamblingManager manager = Find<GamblingManager>("GamblingManager");
        manager.OnCoinsButton();
        Assert.Equal(1, Logged("OnCoinsButton"));
        manager.OnBackButton();
        // Going back runs through the transition, so the load is logged only after some frames.
        Run(0.2f);
        Assert.Equal(1, Logged("Scene loaded: CharactersStore"));
    }

    [Fact]
    public void DebriefingShowsTheCoinsAndCountsUpToItsTarget()
    {
        SaveCoins(12);
        Build();
        DebriefingCoinsLabel label = DebriefingCoinsLabel.instance;
        Assert.Equal("12", label.coinsLabel.text);
        Assert.Equal(new Vector3(0, 3, 0), Find("PlusIcon").transform.position);

        // AddAnimated(30, 10) shows 22 (30 − 10) at once and holds it for 3 frames. It then counts
        // up to 30 within 30 more frames, logging the increase sound twice.
        label.AddAnimated(30, 10);
        Assert.Equal("22", label.coinsLabel.text);
        Run(0.05f);
        Assert.Equal("22", label.coinsLabel.text);
        Run(0.5f);
        Assert.Equal("30", label.coinsLabel.text);
        Assert.Equal(2, Logged("Sound: RewardCoinsIncrease"));

        label.OnCoinsButton();
        Run(0.2f);
        Assert.Equal(1, Logged("Scene loaded: CoinsStore"));
    }

    [Fact]
    public void GamblingMachineTriggersPlaysAndRelaysItsEvents()
    {
        Build();
        GamblingMachine machine = GamblingMachine.instance;
        machine.PlayPresentOpen();
        Assert.Equal("opening", machine.animatorComponent.trigger);
        machine.PlayPunched();
        Assert.Equal("punch", machine.animatorComponent.trigger);
        // The punch lockout is still on at 15 frames and over by 21.
        Run(0.25f);
        Assert.False(machine.isPunchAllowed);
        Run(0.1f);
        Assert.True(machine.isPunchAllowed);

        // Each of the three handlers plays one sound, so the three logs sum to 3.
        machine.OnMachineScream();
        machine.OnTriggerPull();
        machine.OnPresentOpen();
        Assert.Equal(3, Logged("Sound: GambleMachineVoice") + Logged("Sound: GamblingMachineProcessing") + Logged("Sound: GamblingPresentOpening"));

        int events = 0;
        machine.onPresentDroped.AddListener(() => events++);
        machine.onPresentFlied.AddListener(() => events++);
        machine.onGiftShowed.AddListener(() => events++);
        // The machine passes each handler call on to its matching event.
        machine.OnPresentDroped();
        machine.OnPresentFlied();
        machine.OnGiftShowed();
        Assert.Equal(3, events);
    }

    [Fact]
    public void GiftCameraStartsAtKey1AndEasesToKey2()
    {
        Build();
        CameraTwoKeyAnimator animator = Find<CameraTwoKeyAnimator>("CameraTwoKeyAnimator");
        Camera camera = animator.giftCamera;
        Assert.Equal(animator.key1Position, camera.transform.position);
        Assert.Equal(animator.key1Zoom, camera.orthographicSize);

        // At 0.25 s the zoom sits strictly between the keys, at least 0.5 from each. After 5 more
        // seconds, position and zoom are within 0.01 of key 2.
        animator.Animate();
        Run(0.25f);
        Assert.InRange(camera.orthographicSize, animator.key2Zoom + 0.5f, animator.key1Zoom - 0.5f);
        Run(5f);
        Assert.InRange(Vector3.Distance(animator.key2Position, camera.transform.position), 0f, 0.01f);
        Assert.Equal(animator.key2Zoom, camera.orthographicSize, 0.01f);
    }
}

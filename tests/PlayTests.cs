using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayTests
{
    static readonly AudioClip click = new AudioClip { name = "click" };

    /// <summary>
    /// Splitting gives one more piece than there are occurrences: "a x b x" split on "x" gives
    /// three pieces, so 2. A longer line that contains the text is counted too.
    /// </summary>
    static int Count(string line) { return Scene.Log.ToString().Split(line).Length - 1; }

    [Fact]
    public void FlickThrowsBallWithHoldSpeedOnlyWhenSwipeIsLong()
    {
        Scene.New();
        FlickThrowTouch flick = Scene.Add<FlickThrowTouch>("Camera");
        flick.gameObject.AddComponent<Camera>();
        AudioSource audio = flick.gameObject.AddComponent<AudioSource>();
        flick.Ball = new GameObject("Ball");
        flick.Ball.AddComponent<Rigidbody>();
        flick.spawnPos_ball = new GameObject("Balls");
        flick.SpwanPoint = new GameObject("SpawnPoint").transform;
        flick.SpwanPoint.position = new Vector3(0, 1, 2);
        flick.MinSwipDist = 50f;
        flick.MaxBallSpeed = 100f;
        flick.Cick = click;
        flick.RRst = Scene.Add<Button>("Reset");
        flick.stickObj = new GameObject("Stick");
        flick.stickObj.AddComponent<Animator>();
        flick.target = new GameObject("Target");

        // The newline keeps stickToDisplayAnimFire from matching this check.
        Engine.PlayFrame(0.1f, new Touch { phase = TouchPhase.Began, position = new Vector2(1, -100) });
        Assert.Contains("Stick: plays animation stickToDisplayAnim\n", Scene.Log.ToString());
        // The release is 100 pixels from the touch, more than MinSwipDist 50, so a ball is thrown.
        Engine.PlayFrame(0.1f, new Touch { phase = TouchPhase.Ended, position = new Vector2(1, 0) });
        Assert.Contains("Stick: plays animation stickToDisplayAnimFire", Scene.Log.ToString());
        Transform ball = flick.spawnPos_ball.transform.GetChild(0);
        Assert.Equal(new Vector3(0, 1, 2), ball.position);
        // Worked through: 90 / (90 - 3) × 25 ≈ 25.862, then speed - speed × 1.7 = -0.7 × speed ≈
        // -18.103. The check compares text, so the float must match to its last printed digit.
        float held = 3f, speed = 90f / (90f - held) * 25;
        speed = speed - speed * 1.7f;
        Vector3 angle = new Vector3(1, 150, 0.3f - 150);
        Assert.Contains("Ball(Clone): force " + angle * speed, Scene.Log.ToString());
        Assert.InRange(audio.volume, 0.8f, 1f);
        Assert.Contains("Camera: plays click", Scene.Log.ToString());
        Assert.Equal(new Vector3(1, 0, 0), flick.target.transform.position);

        Engine.PlayFrame(0.1f, new Touch { phase = TouchPhase.Began, position = new Vector2(5, 0) });
        // A 40-pixel swipe is under MinSwipDist 50, so no second ball appears.
        Engine.PlayFrame(0.1f, new Touch { phase = TouchPhase.Ended, position = new Vector2(5, 40) });
        Assert.Equal(1, flick.spawnPos_ball.transform.childCount);
        // The short swipe's hold does not add to the next throw's.
        Engine.PlayFrame(0.1f, new Touch { phase = TouchPhase.Began, position = new Vector2(1, -100) });
        Engine.PlayFrame(0.1f, new Touch { phase = TouchPhase.Ended, position = new Vector2(1, 0) });
        Assert.Equal(2, Count("Ball(Clone): force " + angle * speed));
        // With the cap at 10, the same swipe's factor becomes -10 instead of about -18.103.
        flick.MaxBallSpeed = 10f;
        Engine.PlayFrame(0.1f, new Touch { phase = TouchPhase.Began, position = new Vector2(1, -100) });
        Engine.PlayFrame(0.1f, new Touch { phase = TouchPhase.Ended, position = new Vector2(1, 0) });
        Assert.Contains("Ball(Clone): force " + angle * -10f, Scene.Log.ToString());
        // A hold of 5 s takes the timer past 90: still thrown forward at the cap.
        Engine.PlayFrame(5f, new Touch { phase = TouchPhase.Began, position = new Vector2(1, -100) });
        Engine.PlayFrame(0.1f, new Touch { phase = TouchPhase.Ended, position = new Vector2(1, 0) });
        Assert.Equal(2, Count("Ball(Clone): force " + angle * -10f));
    }

    [Fact]
    public void BottleHitHidesBottleAndSpawnsBrokenVersion()
    {
        Scene.New();
        NowExplode smash = Scene.Add<NowExplode>("Stick");
        smash.gameObject.AddComponent<AudioSource>();
        smash.transform.position = new Vector3(1, 2, 3);
        smash.BottlePosContain = new GameObject("Bottles");
        smash.destroyedVersion = new GameObject("Broken");
        smash.Cick1 = click;
        ColliderTestBottle tester = Scene.Add<ColliderTestBottle>("Tester");
        tester.gameObject.AddComponent<AudioSource>();
        tester.transform.position = new Vector3(4, 5, 6);
        tester.destroyedVersion = new GameObject("Shards");
        tester.Cick1 = click;
        Engine.PlayFrame(0.1f);

        GameObject bottle = new GameObject("Bottle") { tag = "Bottle" }, other = new GameObject("Bottle2") { tag = "Bottle" };
        smash.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = bottle });
        tester.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
        // Both bottles are hidden by the collision itself, with no frame.
        Assert.False(bottle.activeSelf);
        Assert.False(other.activeSelf);
        // NowExplode parents its broken copy under BottlePosContain, at the stick's own position
        // (1, 2, 3).
        Transform broken = smash.BottlePosContain.transform.GetChild(0);
        Assert.Equal("Broken(Clone)", broken.gameObject.name);
        Assert.Equal(new Vector3(1, 2, 3), broken.position);
        // ColliderTestBottle's copy has no parent and sits at the tester's position (4, 5, 6).
        // Single also checks that exactly one was made.
        Transform shards = Engine.scene.Single(obj => obj.name == "Shards(Clone)").transform;
        Assert.Null(shards.parent);
        Assert.Equal(new Vector3(4, 5, 6), shards.position);
        Assert.Equal(1, Count("Stick: plays click"));
        Assert.Equal(1, Count("Tester: plays click"));
    }

    [Fact]
    public void ResetShowsEveryHiddenBottle()
    {
        Scene.New();
        ResetBottles reset = Scene.Add<ResetBottles>("Reset");
        reset.Bottles = new[] { new GameObject("A"), new GameObject("B"), new GameObject("C") };
        reset.Bottles[0].SetActive(false);
        reset.Bottles[2].SetActive(false);
        // Hidden and visible bottles alike end up shown.
        reset.ResetThisBottle();
        Assert.All(reset.Bottles, bottle => Assert.True(bottle.activeSelf));
    }

    [Fact]
    public void FireworksPlayOnStickHitWithDelayedClicks()
    {
        Scene.New();
        Col_fireworks fireworks = Scene.Add<Col_fireworks>("Fireworks");
        fireworks.gameObject.AddComponent<AudioSource>();
        ParticleSystem sparks = Scene.Add<ParticleSystem>("Sparks");
        fireworks.particleSys = new[] { sparks };
        fireworks.Cick = click;
        Engine.PlayFrame(1f);
        // Before any stick hit, a full second leaves the sparks' time at 0.
        Assert.Equal(0f, sparks.time);
        fireworks.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("Stick") { tag = "Stick" } });
        Assert.Contains("Sparks: particles play", Scene.Log.ToString());
        // The frames add up to 1, 1.5, 4, 4.5 and 5 s after the hit, and the running click count
        // is read after each one.
        int[] clicks = new[] { 1f, 0.5f, 2.5f, 0.5f, 0.5f }.Select(seconds =>
        {
            Engine.PlayFrame(seconds);
            return Count("Fireworks: plays click");
        }).ToArray();
        Assert.Equal(new[] { 0, 1, 2, 2, 3 }, clicks);

        ParticleSystem burst = Scene.Add<ParticleSystem>("Burst");
        burst.gameObject.AddComponent<AudioSource>();
        burst.gameObject.AddComponent<PlaySound>().Cick = click;
        for (int i = 0; i < 3; i++) Engine.PlayFrame(1f);
        Assert.Equal(2, Count("Burst: plays click"));
    }

    [Fact]
    public void EffectIsRecycledAfterScaledSeconds()
    {
        Scene.New();
        RecycleOnDelay effect = Scene.Add<RecycleOnDelay>("Effect");
        effect.seconds = 1f;
        Time.timeScale = 0.5f;
        // At timeScale 0.5, each 1 s frame counts as 0.5 s. At 1 s of scaled time the effect is
        // still present.
        Engine.PlayFrame(1f);
        Engine.PlayFrame(1f);
        Assert.Contains(effect.gameObject, Engine.scene);
        // The frame that reaches 1.5 s removes it, since Recycle destroys in this build.
        Engine.PlayFrame(1f);
        Assert.DoesNotContain(effect.gameObject, Engine.scene);
    }

    [Fact]
    public void GotoSceneLoadsNamedScene()
    {
        Scene.New();
        GotoScene menu = Scene.Add<GotoScene>("Menu");
        menu.sceneName = "Level2";
        menu.LoadThisScene();
        // The exact match also shows that nothing else is written.
        Assert.Equal("SceneManager: loads scene Level2\n", Scene.Log.ToString());
    }

    [Fact]
    public void BannerShownAtStartUnlessOkIsSet()
    {
        Scene.New();
        Scene.Add<PlayBanner>("Banner");
        Scene.Add<PlayBanner>("Quiet").ok = 1;
        Engine.PlayFrame(0.1f);
        // Two banners write only one pair of lines between them.
        Assert.Equal("AdManager: banner shown\nBanner working\n", Scene.Log.ToString());
    }

    [Fact]
    public void TouchDragTurnsViewWithFlippedSignUnlessInverted()
    {
        Scene.New();
        TouchLookAt look = Scene.Add<TouchLookAt>("Camera");
        Touch drag = new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(10, 20) };
        Engine.PlayFrame(0.25f, drag);
        // Each angle is the drag on the other axis times 1.25, with the sign flipped: y drag 20
        // gives x -25, and x drag 10 gives y -12.5.
        Assert.Equal(new Vector3(-25, -12.5f, 0), look.transform.localEulerAngles);
        look.invertX = true;
        look.invertY = true;
        Engine.PlayFrame(0.25f, drag);
        // With both axes inverted, the same drag adds 25 and 12.5, bringing the accumulated angles
        // back to zero.
        Assert.Equal(new Vector3(0, 0, 0), look.transform.localEulerAngles);
    }

    [Fact]
    public void TrashSpawnsAtTouchBinPatrolsAndZoneDestroys()
    {
        Scene.New();
        GameObject camera = new GameObject("Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.transform.position = new Vector3(1, 1, -10);
        SpawnScript spawner = Scene.Add<SpawnScript>("Spawner");
        spawner.trash = new GameObject("Trash");
        Engine.PlayFrame(0.1f, new Touch { phase = TouchPhase.Began, position = new Vector2(3, 4) });
        Engine.PlayFrame(0.1f, new Touch { phase = TouchPhase.Moved, position = new Vector2(3, 4) });
        // Single shows the Began and Moved frames left one clone. Its (4, 5) is the touch (3, 4)
        // plus the camera's (1, 1).
        GameObject trash = Engine.scene.Single(obj => obj.name == "Trash(Clone)");
        Assert.Equal(new Vector3(4, 5, 0), trash.transform.position);

        Rigidbody2D bin = Scene.Add<Rigidbody2D>("Bin");
        bin.gameObject.AddComponent<MoveBinScript>();
        Vector2[] velocities = new[] { 0f, 7.5f, 0f, -7.5f }.Select(x =>
        {
            bin.transform.position = new Vector3(x, 0, 0);
            Engine.PlayFrame(0.1f);
            return bin.velocity;
        }).ToArray();
        Assert.Equal(new[] { new Vector2(5, 0), new Vector2(-5, 0), new Vector2(-5, 0), new Vector2(5, 0) }, velocities);

        Scene.Add<DestroyZoneScript>("Zone").gameObject.SendMessage("OnTriggerEnter2D", trash.AddComponent<Collider2D>());
        // The trash the zone destroyed leaves the scene when this frame ends.
        Engine.PlayFrame(0.1f);
        Assert.DoesNotContain(trash, Engine.scene);
    }
}

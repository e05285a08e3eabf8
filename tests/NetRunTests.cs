using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Xunit;

public class NetRunTests
{
    /// <summary>
    /// Every field Blast reads is set before the single frame, because that frame runs its Awake
    /// and Start. The retry test later expects the player back at (0, 1, 2), the position it had at
    /// that frame.
    /// </summary>
    static Blast MakePlayer()
    {
        Blast blast = Scene.Add<Blast>("Jaal");
        blast.gameObject.AddComponent<AudioSource>();
        blast.transform.position = new Vector3(0, 1, 2);
        blast.ui = new GameObject("Panel");
        blast.ui.SetActive(false);
        blast.fatakeContainer = new GameObject("Container");
        blast.explosionObj = new GameObject("Explosion");
        blast.shatterObj = new GameObject("Shatter");
        blast.Cick1 = new AudioClip { name = "click" };
        blast.scoreCountTxt = Scene.Add<Text>("Score");
        blast.scoreCountTxtInPopup = Scene.Add<Text>("Popup");
        Engine.PlayFrame(0.1f);
        return blast;
    }

    /// <summary>
    /// The hit object is named after its tag and joins the scene. SendMessage runs OnCollisionEnter
    /// on every component of the target's object that declares one.
    /// </summary>
    static GameObject Hit(Component target, string tag)
    {
        GameObject other = new GameObject(tag) { tag = tag };
        target.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
        return other;
    }

    /// <summary>
    /// The camera object starts at the origin and the target is 10 units down z, so movement shows
    /// as negative z. No frame is played here.
    /// </summary>
    static CameraMove MakeCamera()
    {
        CameraMove cam = Scene.Add<CameraMove>("Camera");
        cam.target = new GameObject("Target").transform;
        cam.target.position = new Vector3(0, 0, -10);
        return cam;
    }

    [Fact]
    public void VaatHitScoresOnceAndSpawnsEffects()
    {
        Scene.New();
        Blast blast = MakePlayer();
        GameObject vaat = Hit(blast, "vaat");
        Hit(blast, "rock");
        // The vaat leaves Engine.scene only at the end of this frame. The rock hit before it must
        // add nothing to the score of 1.
        Engine.PlayFrame(0.1f);
        Assert.Equal("1", blast.scoreCountTxt.text);
        Assert.Equal("1", blast.scoreCountTxtInPopup.text);
        Assert.DoesNotContain(vaat, Engine.scene);
        Transform container = blast.fatakeContainer.transform;
        // Clones carry the "(Clone)" suffix. Together with the count of two, this pins down
        // exactly these two effects, in this order, under the container.
        Assert.Equal(new[] { "Explosion(Clone)", "Shatter(Clone)" }, new[] { container.GetChild(0).gameObject.name, container.GetChild(1).gameObject.name });
        Assert.Equal(2, container.childCount);
        Assert.Contains("Jaal: plays click", Scene.Log.ToString());
    }

    [Fact]
    public void DeadPointShowsPanelAndRetryPutsAllBack()
    {
        Scene.New();
        Blast blast = MakePlayer();
        CameraMove cam = MakeCamera();
        CameraMove.cam_speed = 4f;
        Engine.PlayFrame(0.5f);
        Hit(blast, "vaat");
        blast.transform.position = new Vector3(0, 0, -5);
        Blast.jaal_speed = 3f;
        // Position, speed and time scale are all changed before DeadPoint. The checks after the
        // retry then show each one restored: (0, 1, 2), 10, score "0" and 1.
        Time.timeScale = 0f;
        Hit(blast, "DeadPoint");
        Assert.True(blast.ui.activeSelf);
        blast.RetryJaal();
        cam.RetryCam();
        // cam_speed is 0 after RetryCam, so this frame cannot move the camera off the origin it
        // was put back to.
        Engine.PlayFrame(0.5f);
        Assert.False(blast.ui.activeSelf);
        Assert.Equal(new Vector3(0, 1, 2), blast.transform.position);
        Assert.Equal(10f, Blast.jaal_speed);
        Assert.Equal("0", blast.scoreCountTxt.text);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(new Vector3(), cam.transform.position);
        Assert.Equal(0f, CameraMove.cam_speed);
    }

    [Fact]
    public void ResetSpeedZoneSetsBothSpeeds()
    {
        Scene.New();
        Blast blast = MakePlayer();
        CameraMove.cam_speed = 0f;
        Blast.jaal_speed = 2f;
        // No frame follows: the resetSpeed collision alone sets cam_speed to 4 and jaal_speed to
        // 10.
        Hit(blast, "resetSpeed");
        Assert.Equal(4f, CameraMove.cam_speed);
        Assert.Equal(10f, Blast.jaal_speed);
    }

    [Fact]
    public void CameraMovesTowardTargetWithScaledTimeNeverPast()
    {
        Scene.New();
        CameraMove cam = MakeCamera();
        CameraMove.cam_speed = 0f;
        Engine.PlayFrame(1f);
        Assert.Equal(new Vector3(), cam.transform.position);
        CameraMove.cam_speed = 4f;
        Time.timeScale = 0.5f;
        // deltaTime is 1 × 0.5 = 0.5 s, so the step is 4 × 0.5 = 2 and the camera reaches z -2.
        Engine.PlayFrame(1f);
        Assert.Equal(new Vector3(0, 0, -2), cam.transform.position);
        // The step is 4 × (10 × 0.5) = 20, more than the 8 units left, so MoveTowards stops
        // exactly on the target.
        Engine.PlayFrame(10f);
        Assert.Equal(new Vector3(0, 0, -10), cam.transform.position);
    }

    [Fact]
    public void HoldingRunButtonStartsTheRunAndReleaseStopsIt()
    {
        Scene.New();
        LongClickButton button = Scene.Add<LongClickButton>("RunButton");
        Image image = button.gameObject.AddComponent<Image>();
        Image fill = Scene.Add<Image>("Fill");
        Scene.SetPrivate(button, "fillImage", fill);
        button.ObjToHide = new GameObject("Overlay");
        button.ui = new GameObject("Panel");
        button.ui.SetActive(false);
        button.requireHoldTime = 1f;
        button.onLongClick = new UnityEvent();
        int clicks = 0;
        button.onLongClick.AddListener(() => clicks++);
        // Zeroed so that the 8 asserted later can only come from the long click.
        CameraMove.cam_speed = 0f;

        button.OnPointerDown(null);
        Engine.PlayFrame(0.5f);
        // Half of the 1 s hold time gives a fill of 0.5.
        Assert.Equal(0.5f, fill.fillAmount);
        button.OnPointerUp(null);
        Engine.PlayFrame(1f);
        Assert.Equal(0, clicks);

        button.OnPointerDown(null);
        Engine.PlayFrame(0.75f);
        // 0.75 s alone falls short of 1 s. The second frame brings the hold to 1.25 s, and the
        // click fires once.
        Engine.PlayFrame(0.5f);
        Assert.Equal(1, clicks);
        Assert.False(button.ObjToHide.activeSelf);
        Assert.Equal(8f, CameraMove.cam_speed);
        Assert.Equal(Color.yellow, image.color);
        // Release undoes the click's effects at once, with no frame: the overlay is shown,
        // cam_speed is 0 and the colour is white.
        button.OnPointerUp(null);
        Assert.True(button.ObjToHide.activeSelf);
        Assert.Equal(0f, CameraMove.cam_speed);
        Assert.Equal(Color.white, image.color);

        // With the retry panel up, even a 2 s hold fires no click.
        button.ui.SetActive(true);
        button.OnPointerDown(null);
        Engine.PlayFrame(2f);
        Assert.Equal(1, clicks);
        Assert.True(button.ObjToHide.activeSelf);
    }

    [Fact]
    public void FingerLiftSlowsTheNetDownToOne()
    {
        Scene.New();
        Scene.Add<TouchControl>("Touch");
        // The first lift lowers 1.5 to 1, and the second shows that it stays at 1.
        Blast.jaal_speed = 1.5f;
        CameraMove.cam_speed = 4f;
        Touch lift = new Touch { phase = TouchPhase.Ended };
        Engine.PlayFrame(0.1f, lift);
        Assert.Equal(1f, Blast.jaal_speed);
        Engine.PlayFrame(0.1f, lift);
        Assert.Equal(1f, Blast.jaal_speed);
        // Each lift frame writes exactly two lines, 4 and then 1.
        Assert.Equal("4\n1\n4\n1\n", Scene.Log.ToString());
    }

    [Fact]
    public void BombZonesHideBombAndEndZoneFreezesUntilRetry()
    {
        Scene.New();
        Blast blast = MakePlayer();
        GameObject bomb = new GameObject("Bomb") { tag = "BombCol" };
        Scene.Add<BombCollision>("Net").gameObject.SendMessage("OnTriggerEnter", bomb.AddComponent<Collider>());
        Assert.False(bomb.activeSelf);

        BombCollisionEnd end = Scene.Add<BombCollisionEnd>("NetEnd");
        end.ui = blast.ui;
        Text timer = Scene.Add<Text>("Timer");
        timer.gameObject.AddComponent<Timer_UI>();
        CameraMove cam = MakeCamera();
        CameraMove.cam_speed = 4f;
        // The end zone shows the panel shared with the player and freezes time immediately.
        end.gameObject.SendMessage("OnTriggerEnter", Scene.Add<Collider>("EndZone", "BombCol"));
        Assert.True(blast.ui.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        // Frozen time makes deltaTime 1 × 0 = 0, so the timer still reads 5 and the camera stays
        // at the origin despite cam_speed 4.
        Engine.PlayFrame(1f);
        Assert.Equal("time Left:5", timer.text);
        Assert.Equal(new Vector3(), cam.transform.position);
        blast.RetryJaal();
        // The retry restores time, so this second counts: the timer drops to 4 and the camera
        // moves 4 × 1 units to z -4.
        Engine.PlayFrame(1f);
        Assert.Equal("time Left:4", timer.text);
        Assert.Equal(new Vector3(0, 0, -4), cam.transform.position);
    }

    [Fact]
    public void SideSwitchAppliesItsLayoutEveryFrame()
    {
        Scene.New();
        ShowHide_GameObject sides = Scene.Add<ShowHide_GameObject>("Sides");
        sides.colBombLeft = new GameObject("Left");
        sides.colBombRight = new GameObject("Right");
        sides.colBombLeft_End = new GameObject("LeftEnd");
        sides.colBombRight_End = new GameObject("RightEnd");
        Image left = Scene.Add<Image>("LeftButton"), right = Scene.Add<Image>("RightButton");
        sides.LeftBtnCol = left.gameObject;
        sides.RightBtnCol = right.gameObject;
        GameObject[] zones = { sides.colBombLeft, sides.colBombRight, sides.colBombLeft_End, sides.colBombRight_End };

        sides.ShowInt();
        Engine.PlayFrame(0.1f);
        // ShowInt enables the right zone and the left end zone, and dims the right button to alpha
        // 0.2.
        Assert.Equal(new[] { false, true, true, false }, zones.Select(zone => zone.activeSelf));
        Assert.Equal(new[] { 1f, 0.2f }, new[] { left.color.a, right.color.a });

        sides.HideInt();
        Engine.PlayFrame(0.1f);
        Assert.Equal(new[] { true, false, false, true }, zones.Select(zone => zone.activeSelf));
        Assert.Equal(new[] { 0.2f, 1f }, new[] { left.color.a, right.color.a });
        sides.colBombLeft.SetActive(false);
        Engine.PlayFrame(0.1f);
        // HideInt mirrors ShowInt. A zone switched off by hand comes back after the next frame, so
        // the layout is reapplied every frame.
        Assert.True(sides.colBombLeft.activeSelf);

        sides.TuteInt();
        sides.colBombLeft.SetActive(false);
        Engine.PlayFrame(0.1f);
        // After TuteInt, the same manual change survives a frame.
        Assert.False(sides.colBombLeft.activeSelf);
    }

    [Fact]
    public void TrackTilesAndBombRowsAreLaidAndReset()
    {
        Scene.New();
        TileManager tiles = Scene.Add<TileManager>("Track");
        tiles.gameObject.AddComponent<DestroyChildren>();
        tiles.player = new GameObject("Player");
        tiles.tilePrefebs = new[] { new GameObject("Tile") };
        tiles.tileBombLT = new[] { new GameObject("BombLeft"), new GameObject("CleanLeft") };
        tiles.tileBombRT = new[] { new GameObject("BombRight") };
        Engine.PlayFrame(0.1f);
        Transform track = tiles.transform;
        Assert.Equal(500, track.childCount);
        // Tiles are 1.5 apart going down z: tile i sits at -1.5 × i, so the last one is at -748.5.
        Assert.All(Enumerable.Range(0, 500), i => Assert.Equal(-1.5f * i, track.GetChild(i).position.z));

        tiles.SpawnTileBombsOnce();
        tiles.SpawnTileBomb2sOnce();
        Transform[] children = Enumerable.Range(0, track.childCount).Select(track.GetChild).ToArray();
        // The two bomb passes add 150 children, 50 for each of the three prefabs, both left ones
        // included.
        Assert.Equal(650, children.Length);
        Assert.All(new[] { "BombLeft(Clone)", "CleanLeft(Clone)", "BombRight(Clone)" },
            name => Assert.Equal(50, children.Count(child => child.gameObject.name == name)));
        float[] bombs = children.Where(child => child.gameObject.name == "BombLeft(Clone)").Select(child => child.position.z).ToArray();
        // Gaps are taken between consecutive BombLeft clones in child order. Each gap lies between
        // -17 and -8, and having more than one distinct size shows the spacing varies.
        float[] gaps = bombs.Skip(1).Zip(bombs, (next, last) => next - last).ToArray();
        Assert.All(gaps, gap => Assert.InRange(gap, -17f, -8f));
        Assert.True(gaps.Distinct().Count() > 1);

        tiles.ResetSpawnZValue();
        // 650 old children plus 500 new tiles: the old ones are still counted until the frame
        // ends.
        Assert.Equal(1150, track.childCount);
        Engine.PlayFrame(0.1f);
        // After the frame, the 500 new tiles fill indexes 1 to 500, running from z 0 down to
        // -748.5.
        Assert.Equal(501, track.childCount);
        Assert.Equal(0f, track.GetChild(1).position.z);
        Assert.Equal(-748.5f, track.GetChild(500).position.z);
    }

    [Fact]
    public void CountdownRunsWithScaledTimeThenShowsGameOver()
    {
        Scene.New();
        Text text = Scene.Add<Text>("Timer");
        text.gameObject.AddComponent<Timer_UI>().timeLeft = 1f;
        Engine.PlayFrame(0.5f);
        // Half a second leaves 0.5. The next 0.75 s would go below zero, so the text reads Game
        // Over instead.
        Assert.Equal("time Left:0.5", text.text);
        Engine.PlayFrame(0.75f);
        Assert.Equal("Game Over", text.text);
    }
}

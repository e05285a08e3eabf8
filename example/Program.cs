// Plays the net run through the stand-in engine: builds the scene in code as its scene file would,
// then plays frames and the player's input, printing what the scripts changed after each step.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

// The retry panel starts hidden. This one object is given to BombCollisionEnd, Blast and
// LongClickButton below, so when any of them shows or hides it, the others see the change.
AudioClip click = new AudioClip { name = "click" };
GameObject panel = new GameObject("RetryPanel");
panel.SetActive(false);
GameObject overlay = new GameObject("Overlay");
Text score = new GameObject("Score").AddComponent<Text>();

GameObject player = new GameObject("Jaal");
player.AddComponent<AudioSource>();
player.AddComponent<ParticleMenu>();
player.AddComponent<BombCollisionEnd>().ui = panel;
Blast blast = player.AddComponent<Blast>();
blast.ui = panel;
blast.fatakeContainer = new GameObject("FatakeContainer");
blast.explosionObj = new GameObject("Explosion");
blast.shatterObj = new GameObject("Shatter");
blast.Cick1 = click;
blast.scoreCountTxt = score;
blast.scoreCountTxtInPopup = new GameObject("PopupScore").AddComponent<Text>();

GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
camera.transform.position = new Vector3(0, 5, 5);
CameraMove cameraMove = camera.AddComponent<CameraMove>();
cameraMove.target = new GameObject("CameraTarget").transform;
// Camera and target share x 0 and y 5, so MoveTowards only ever carries the camera straight down
// z, from 5 toward -745.
cameraMove.target.position = new Vector3(0, 5, -745);

GameObject track = new GameObject("TileManager");
track.AddComponent<DestroyChildren>();
// The timer's Text sits on the track object itself, which is why steps 1 and 5 read the timer from
// timerText.
Text timerText = track.AddComponent<Text>();
track.AddComponent<Timer_UI>();
TileManager tiles = track.AddComponent<TileManager>();
tiles.tilePrefebs = new[] { new GameObject("Tile") };
tiles.player = player;

new GameObject("Banner").AddComponent<PlayBanner>();
new GameObject("TouchInput").AddComponent<TouchControl>();

GameObject runButton = new GameObject("RunButton");
runButton.AddComponent<Image>();
LongClickButton hold = runButton.AddComponent<LongClickButton>();
hold.ObjToHide = overlay;
hold.ui = panel;
hold.requireHoldTime = 1f;
hold.onLongClick = new UnityEvent();
Image fill = new GameObject("Fill").AddComponent<Image>();
// fillImage is a non-public instance field, so reflection sets it. If no field of that name
// exists, GetField gives null and SetValue throws a NullReferenceException.
typeof(LongClickButton).GetField("fillImage", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(hold, fill);

// Every component is new on this first frame, so all the Awake, OnEnable and Start calls run here
// before any Update.
Engine.PlayFrame(0.1f);
Console.WriteLine("1. first frame: " + track.transform.childCount + " tiles laid, timer shows '" + timerText.text + "'");

hold.OnPointerDown(null);
for (int i = 0; i < 6; i++) Engine.PlayFrame(0.2f);
Console.WriteLine("2. run button held 1.2 s: overlay shown " + overlay.activeSelf + ", cam_speed " + CameraMove.cam_speed);
// Three 0.25 s frames give 0.75 s of movement at the cam_speed the long click left behind.
for (int i = 0; i < 3; i++) Engine.PlayFrame(0.25f);
Console.WriteLine("   three more frames: camera at " + camera.transform.position);

// The lifted finger exists for this frame only, because PlayFrame clears the touches when it ends.
Engine.PlayFrame(0.1f, new Touch { phase = TouchPhase.Ended });
Console.WriteLine("3. finger lifted: jaal_speed " + Blast.jaal_speed);

GameObject vaat = new GameObject("Vaat") { tag = "vaat" };
// SendMessage runs OnCollisionEnter, with this Collision, on every component of the player that
// declares one.
player.SendMessage("OnCollisionEnter", new Collision { gameObject = vaat });
// Destroyed objects leave the scene only when a frame ends, so this frame has to run before step 4
// looks for the vaat.
Engine.PlayFrame(0.1f);
Transform container = blast.fatakeContainer.transform;
// GetChild throws if the container holds fewer than two children.
Console.WriteLine("4. vaat hit: score labels '" + score.text + "' and '" + blast.scoreCountTxtInPopup.text + "', container holds "
    + container.GetChild(0).gameObject.name + " and " + container.GetChild(1).gameObject.name + ", vaat in scene " + Engine.scene.Contains(vaat));

GameObject bombEnd = new GameObject("BombZoneEnd") { tag = "BombCol" };
// AddComponent returns the new Collider, so the same collider is both on the end-zone object and
// passed as the trigger's argument.
player.SendMessage("OnTriggerEnter", bombEnd.AddComponent<Collider>());
Engine.PlayFrame(0.1f);
Console.WriteLine("5. end bomb zone: panel shown " + panel.activeSelf + ", time scale " + Time.timeScale + ", timer '" + timerText.text + "', camera at " + camera.transform.position);

// Both retry calls happen before the next frame, so that frame already plays with the restored
// speeds and time scale.
blast.RetryJaal();
cameraMove.RetryCam();
Engine.PlayFrame(0.1f);
Console.WriteLine("6. retry: panel shown " + panel.activeSelf + ", player at " + player.transform.position + ", camera at " + camera.transform.position
    + ", jaal_speed " + Blast.jaal_speed + ", cam_speed " + CameraMove.cam_speed + ", score '" + score.text + "', time scale " + Time.timeScale);

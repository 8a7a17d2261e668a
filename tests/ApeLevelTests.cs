/*
 * Drives the ape level's scripts frame by frame and checks the flags, cameras, animations, sounds
 * and object lifetimes they leave behind. Each test builds objects with Make, moves time on with
 * Host.Frame or Host.Run, and delivers triggers and collisions through SendMessage. The Scene
 * constructor resets the scripts' statics before each test, so flags such as FAn.ApeDead,
 * KillSo.KillAn or Hit.HitOk set here do not carry into the next test.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The ape level's cameras, cage, hits and animations.
public class ApeLevelTests : Scene
{
	[Fact]
	public void ShotShockShakesTheCameraForFiftyFrames()
	{
		DeadCam cam = Make<DeadCam>();
		Vector3 origin = new Vector3(1, 2, 3);
		cam.transform.position = origin;
		// The first frame lets the camera start at origin before the flag is raised; the next
		// frame is expected to consume the flag and move the camera.
		Host.Frame();
		DeadCam.ShotShock = true;
		Host.Frame();
		Assert.False(DeadCam.ShotShock);
		Assert.NotEqual(origin, cam.transform.position);
		// The shake must stay within 0.1 of the origin on each of the remaining frames; two frames
		// after the loop give the same position, so the shaking has stopped.
		for (int frame = 1; frame < 50; frame++)
		{
			Assert.True((cam.transform.position - origin).magnitude <= 0.1f);
			Host.Frame();
		}
		Host.Frame();
		Vector3 still = cam.transform.position;
		Host.Frame();
		Assert.Equal(still, cam.transform.position);
	}

	[Fact]
	public void KillSlowsTimeOnTheKillCamera()
	{
		CamChange cams = Make<CamChange>();
		cams.camera1 = Make<Camera>();
		cams.camera3 = Make<Camera>();
		cams.camera5 = Make<Camera>();
		Host.Frame();
		Assert.True(cams.camera1.enabled && !cams.camera3.enabled && !cams.camera5.enabled);
		// ApeDead selects camera5. Clearing it before KillAn is set leaves the kill flag alone to
		// pick camera3.
		FAn.ApeDead = true;
		Host.Frame();
		Assert.True(cams.camera5.enabled && !cams.camera1.enabled);
		FAn.ApeDead = false;
		KillSo.KillAn = true;
		Host.Frame();
		Assert.True(cams.camera3.enabled && !cams.camera1.enabled && !cams.camera5.enabled);
		// The kill camera runs at a fifth of normal speed.
		Assert.Equal(0.2f, Time.timeScale);
		// The kill flag is expected to last past 1.1 s and be cleared by 1.3 s. Time is back to 1
		// and camera1 is on again after another 0.3 s.
		Host.Run(1.1f);
		Assert.True(KillSo.KillAn);
		Host.Run(0.2f);
		Assert.False(KillSo.KillAn);
		Host.Run(0.3f);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(cams.camera1.enabled);
		// The next kill gets its own full kill camera.
		KillSo.KillAn = true;
		// If the earlier kill's timing carried over, the flag would drop before 1.1 s.
		Host.Run(1.1f);
		Assert.True(KillSo.KillAn);
	}

	[Fact]
	public void PlayerOpensTheCage()
	{
		CageOpen trigger = Make<CageOpen>();
		Cage cage = Make<Cage>();
		cage.gameObject.AddComponent<Animation>();
		cage.gameObject.AddComponent<AudioSource>();
		cage.BoSound = ParkingLevel.Asset<AudioClip>("BoSound");
		CageApe ape = Make<CageApe>();
		ape.gameObject.AddComponent<Animation>();
		Host.Frame();
		// The collider tagged Player is the argument the trigger handler receives.
		trigger.gameObject.SendMessage("OnTriggerEnter", Make<Collider>("Player"));
		Host.Frame();
		Assert.True(FAn.CageOpenn);
		Assert.Equal("Open", cage.animation.playing);
		Assert.Equal(new[] { "BoSound" }, Played(cage));
		Assert.Equal("Win", ape.animation.playing);
		// The trigger object outlives 2.8 s and is destroyed by 3.1 s. A destroyed object then
		// compares equal to null.
		Host.Run(2.8f);
		Assert.False(trigger == null);
		Host.Run(0.3f);
		Assert.True(trigger == null);
	}

	[Fact]
	public void HitButtonHoldsHitOkDuringKillMan()
	{
		Hit hit = Make<Hit>();
		Rect rect = new Rect(20, 300, 100, 100);
		// The button's inset is the rect, so Touch at the rect's centre lands on it.
		hit.StopButton = hit.gameObject.AddComponent<GUITexture>();
		hit.StopButton.pixelInset = rect;
		Host.Frame();
		KillSo.KillMan = true;
		Touch(rect, TouchPhase.Began);
		Assert.True(Hit.HitOk);
		Touch(rect, TouchPhase.Ended);
		Assert.False(Hit.HitOk);
		// A second finger holds the button while the first one lifts, then lifts itself.
		Touch elsewhere = new Touch { position = new Vector2(400, 50), phase = TouchPhase.Ended };
		Touch onButton = new Touch { position = Centre(rect), phase = TouchPhase.Stationary };
		// Each SetTouches replaces the whole touch list. An Ended touch off the button must not
		// clear HitOk while a stationary one is on it.
		Host.SetTouches(elsewhere, onButton);
		Host.Frame();
		Assert.True(Hit.HitOk);
		// The two values are changed and passed again, so the next frame sees the button finger
		// lifting.
		elsewhere.phase = TouchPhase.Stationary;
		onButton.phase = TouchPhase.Ended;
		Host.SetTouches(elsewhere, onButton);
		Host.Frame();
		Assert.False(Hit.HitOk);
	}

	[Fact]
	public void ArrowGoesThreeSecondsAfterHittingACarOrAnAI()
	{
		Bow arrow = Make<Bow>();
		Host.Frame();
		// A hit on an untagged wall does not remove the arrow, even after 3.1 s.
		arrow.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("Wall") });
		Host.Run(3.1f);
		Assert.False(arrow == null);
		// The AI-tagged hit starts the removal: the arrow is still there at 2.9 s and gone by 3.1
		// s.
		arrow.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("AI") { tag = "AI" } });
		Host.Run(2.9f);
		Assert.False(arrow == null);
		Host.Run(0.2f);
		Assert.True(arrow == null);
	}

	[Fact]
	public void ProjectileOnTheApeBodyPrintsDaed()
	{
		APEBODY body = Make<APEBODY>();
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		// Console output is captured so the printed text can be compared. The finally block puts
		// the old writer back even if the message throws.
		Console.SetOut(output);
		try
		{
			body.gameObject.SendMessage("OnTriggerEnter", Make<Collider>("Projectile"));
		}
		finally
		{
			Console.SetOut(console);
		}
		// Trim drops the line ending that a printed line adds.
		Assert.Equal("DAED", output.ToString().Trim());
	}

	[Fact]
	public void EnemyTouchedDuringAKillBleedsAtTheHand()
	{
		HandBlood hand = Make<HandBlood>();
		hand.transform.position = new Vector3(1, 2, 3);
		// The template carries the Blood tag so that the tag search counts it together with any
		// copy.
		hand.blood = new GameObject("blood") { tag = "Blood" };
		Host.Frame();
		Collider enemy = Make<Collider>("Enemy");
		// Without KillAn, touching an enemy leaves only the template.
		hand.gameObject.SendMessage("OnTriggerEnter", enemy);
		Assert.Single(GameObject.FindGameObjectsWithTag("Blood"));
		KillSo.KillAn = true;
		hand.gameObject.SendMessage("OnTriggerEnter", enemy);
		// Single throws unless exactly one Blood object besides the template exists, that is, the
		// copy made during the kill.
		GameObject copy = GameObject.FindGameObjectsWithTag("Blood").Single(b => b != hand.blood);
		Assert.Equal("blood", copy.name);
		Assert.Equal(hand.transform.position, copy.transform.position);
	}

	[Fact]
	public void GrassLayerFollowsFAnGrass()
	{
		GrassVi grass = Make<GrassVi>();
		FAn.Grass = true;
		Host.Frame();
		Assert.Equal(0, grass.gameObject.layer);
		FAn.Grass = false;
		Host.Frame();
		// FAn.Grass true gives layer 0 and false gives layer 12.
		Assert.Equal(12, grass.gameObject.layer);
	}

	[Fact]
	public void CarAnimationPlaysAtSpeeds()
	{
		CarAnFast car = Make<CarAnFast>();
		car.gameObject.AddComponent<Animation>();
		car.Speeds = 2f;
		Host.Frame();
		// The Speeds value ends up as the speed of the CarAn state.
		Assert.Equal(2f, car.animation["CarAn"].speed);
	}

	[Fact]
	public void AIAnimationsNameTheControllersClips()
	{
		AIAnimations animations = Make<AIAnimations>();
		AIController ai = new GameObject("AI body").AddComponent<AIController>();
		// The controller sits on a child object, where AIAnimations is expected to find it.
		ai.transform.parent = animations.transform;
		animations.idle = ParkingLevel.Asset<AnimationClip>("Idle1");
		animations.walk = ParkingLevel.Asset<AnimationClip>("Walk1");
		animations.fight = ParkingLevel.Asset<AnimationClip>("Fight1");
		animations.run = ParkingLevel.Asset<AnimationClip>("Run1");
		// These three names are read before the frame to show that only idle, walk, fight and run
		// are overwritten.
		string[] kept = { ai.fightAltAnimation, ai.hitAnimation, ai.dieAnimation };
		Host.Frame();
		Assert.Equal(new[] { "Idle1", "Walk1", "Fight1", "Run1" }, new[] { ai.idleAnimation, ai.walkAnimation, ai.fightAnimation, ai.runAnimation });
		Assert.Equal(kept, new[] { ai.fightAltAnimation, ai.hitAnimation, ai.dieAnimation });
	}
}

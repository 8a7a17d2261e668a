/*
 * Drives the car-level scripts: checkpoints revealed in order before the goal, a passenger who
 * boards the nearest car and gets out once all four goal corners report the parking spot, mesh
 * dents from collisions, and the damaged-car model swap. Body and Hit build a two-vertex mesh and
 * a collision at a fixed point, so the dent can be worked out by hand.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Checkpoints, passengers, dents and the car model swap.
public class CarTests : Scene
{
	[Fact]
	public void CheckpointsShowOneByOneThenTheGoal()
	{
		GpDes[] points = { Make<GpDes>(), Make<GpDes>(), Make<GpDes>() };
		GPoint route = Make<GPoint>();
		route.Game = points.Select(p => p.gameObject).ToArray();
		route.Goal = new GameObject("Goal");
		Host.Frame();
		// After one frame GPO holds the number of checkpoints, 3.
		Assert.Equal(3, GPoint.GPO);
		// Only the first checkpoint is shown at the start, and the goal is hidden.
		Assert.Equal(new[] { true, false, false }, route.Game.Select(g => g.active));
		Assert.False(route.Goal.active);
		Collider car = Make<Collider>("Car");
		points[0].gameObject.SendMessage("OnTriggerEnter", car);
		// The same car enters twice in one frame, yet GUse must go up by only one.
		points[0].gameObject.SendMessage("OnTriggerEnter", car);
		Host.Frame();
		Assert.Equal(1, GPoint.GUse);
		// The passed checkpoint is destroyed and compares equal to null, and the next one is
		// shown.
		Assert.True(points[0] == null);
		Assert.True(route.Game[1].active);
		points[1].gameObject.SendMessage("OnTriggerEnter", car);
		Host.Frame();
		Assert.False(route.Goal.active);
		// The goal appears only after the third checkpoint.
		points[2].gameObject.SendMessage("OnTriggerEnter", car);
		Host.Frame();
		Assert.True(route.Goal.active);
	}

	[Fact]
	public void PassengerGetsInThenOutAtTheGoal()
	{
		// Both cars carry the Car1 tag. The man starts at the origin, so the car at x = 2 is
		// nearer than the one at x = 10, and he is expected to join it.
		GameObject near = new GameObject("Near car") { tag = "Car1" }, far = new GameObject("Far car") { tag = "Car1" };
		far.transform.position = new Vector3(10, 0, 0);
		near.transform.position = new Vector3(2, 0, 0);
		BMAN man = Make<BMAN>();
		man.gameObject.AddComponent<Animation>();
		// G starts inactive, so the check that it is active shows the pickup turned it on.
		man.G = new GameObject("G") { active = false };
		man.YE = new GameObject("YE");
		BOpen door = Make<BOpen>();
		door.gameObject.AddComponent<Animation>();
		door.gameObject.AddComponent<AudioSource>();
		door.DoorSound = ParkingLevel.Asset<AudioClip>("DoorSound");
		GOALGO goal = Make<GOALGO>();
		goal.gameObject.AddComponent<AudioSource>();
		goal.Green = new GameObject("Green");
		goal.OutSound = ParkingLevel.Asset<AudioClip>("OutSound");
		goal.other = man.gameObject;
		goal.Bmans = new GameObject("Bmans");
		// All four corners hang under the goal and all four receive the Park collider. The
		// drop-off is checked only after that.
		Component[] corners = { Make<GLD>(), Make<GLU>(), Make<GRD>(), Make<GRU>() };
		foreach (Component corner in corners) corner.transform.parent = goal.transform;
		Host.Frame();
		man.gameObject.SendMessage("ApplyDamageB", true);
		Assert.Same(near.transform, man.transform.parent);
		Assert.Equal(2f, man.transform.position.x);
		Assert.True(man.G.active);
		Assert.Equal("BOPEN", man.animation.playing);
		Host.Frame();
		Assert.Equal("Open", door.animation.playing);
		Assert.Equal(new[] { "DoorSound" }, Played(door));
		Host.Run(2f);
		Assert.Equal("INCAR", man.animation.playing);
		Collider spot = Make<Collider>("Park");
		foreach (Component corner in corners) corner.gameObject.SendMessage("OnTriggerEnter", spot);
		// The drop-off effects are checked after two frames.
		Host.Frame();
		Host.Frame();
		Assert.False(goal.Green.active);
		Assert.Equal(1, An.WinP);
		Assert.Equal(new[] { "OutSound" }, Played(goal));
		Assert.Same(man.transform, goal.transform.parent);
		Assert.Equal("BOut", man.animation.playing);
		// By now the door's source has played three clips in total, the first being DoorSound.
		Assert.Equal(3, Played(door).Length);
		Host.Run(2f);
		// Two seconds after the drop-off, Bmans is destroyed and CanDown is clear.
		Assert.True(goal.Bmans == null);
		Assert.False(GOALGO.CanDown);
	}

	/// <summary>
	/// Makes a mesh with one vertex at z = 1 and one at z = -1 and gives it to the dent script. One
	/// frame then runs before any hit.
	/// </summary>
	static MeshFilter Body(D1 dents)
	{
		MeshFilter filter = new GameObject("Body").AddComponent<MeshFilter>();
		filter.mesh = new Mesh { vertices = new[] { new Vector3(0, 0, 1), new Vector3(0, 0, -1) } };
		dents.meshes = new[] { filter };
		Host.Frame();
		return filter;
	}

	/// <summary>
	/// The contact sits at z = 1.2, 0.2 from the front vertex and 2.2 from the back one. The
	/// relative speed is 25 along x.
	/// </summary>
	static Collision Hit(Vector3 normal)
	{
		ContactPoint contact = new ContactPoint { point = new Vector3(0, 0, 1.2f), normal = normal };
		return new Collision { relativeVelocity = new Vector3(25, 0, 0), contacts = new[] { contact } };
	}

	[Fact]
	public void CollisionDentsTheVerticesWithinRangeOnly()
	{
		D1 dents = Make<D1>();
		MeshFilter body = Body(dents);
		dents.gameObject.SendMessage("OnCollisionEnter", Hit(new Vector3(0, 0, -1)));
		Vector3[] vertices = body.mesh.vertices;
		// Force 25 / 50 = 0.5; the near vertex is 0.2 from the hit, so it goes in by 0.5 * (1 - 0.04 / 0.49) * 0.6.
		Assert.Equal(1 - 0.5f * (1 - 0.04f / 0.49f) * 0.6f, vertices[0].z, 4);
		Assert.Equal(0f, vertices[0].x);
		// The back vertex, 2.2 from the contact, is out of range and stays where it was.
		Assert.Equal(new Vector3(0, 0, -1), vertices[1]);
	}

	[Fact]
	public void HitFromBehindLeavesTheMesh()
	{
		D1 dents = Make<D1>();
		MeshFilter body = Body(dents);
		// The same contact with its normal along +z leaves both vertices unchanged.
		dents.gameObject.SendMessage("OnCollisionEnter", Hit(new Vector3(0, 0, 1)));
		Assert.Equal(new[] { new Vector3(0, 0, 1), new Vector3(0, 0, -1) }, body.mesh.vertices);
	}

	[Fact]
	public void DamageSwapsTheCarModelTwoSecondsLater()
	{
		CarChange change = Make<CarChange>();
		change.Car01 = new GameObject("Car01");
		change.Car02 = new GameObject("Car02");
		Host.Frame();
		// The spare model is hidden after the first frame.
		Assert.False(change.Car02.active);
		change.gameObject.SendMessage("ApplyDamage", true);
		// The swap waits two seconds: Car01 is still shown at 1.9 s and replaced by 2.1 s.
		Host.Run(1.9f);
		Assert.True(change.Car01.active);
		Host.Run(0.2f);
		Assert.False(change.Car01.active);
		Assert.True(change.Car02.active);
		// Damage false restores the first model at once, without a frame.
		change.gameObject.SendMessage("ApplyDamage", false);
		Assert.True(change.Car01.active);
		Assert.False(change.Car02.active);
	}
}

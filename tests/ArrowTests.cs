/*
 * Tests for the arrow-trap scripts: StaticFire traps, the ArrowMovement arrows they launch,
 * WoodBox, Fairy and SphereDestroy. The helpers build a trap with child transforms for its target,
 * spawn point, pivot and wire, all sharing one arrow prefab, and Ground adds a camera and a wide
 * ground quad. Each test builds its scene inside Open's callback. It then advances Host by whole
 * frames or by seconds and checks positions, parents, tags, activity and destruction.
 */
using UnityEngine;
using Xunit;

public class ArrowTests : GameTest
{
	static Transform arrowPrefab;

	/// <summary>
	/// The parent setter keeps the child's world position, which is the origin for a new object, so
	/// localPosition is reset afterwards to put the child exactly on the parent.
	/// </summary>
	static Transform Child(GameObject parent, string name)
	{
		Transform child = new GameObject(name).transform;
		child.parent = parent.transform;
		child.localPosition = Vector3.zero;
		return child;
	}

	/// <summary>
	/// A trap aiming along +x, its request to fire already set, and the ground below.
	/// </summary>
	static StaticFire Trap(Vector3 at, float power, bool fire = true)
	{
		// The prefab is built on first use and then reused by every trap in the same test.
		if (arrowPrefab == null)
		{
			arrowPrefab = Host.Asset(() =>
			{
				GameObject arrow = new GameObject("Arrow");
				arrow.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
				arrow.AddComponent<Collider>();
				arrow.AddComponent<Rigidbody>().isKinematic = true;
				arrow.AddComponent<ArrowMovement>().audio_clip = new AudioClip();
				return arrow;
			}).transform;
		}
		GameObject trap = new GameObject("Trap");
		trap.transform.position = at;
		StaticFire script = trap.AddComponent<StaticFire>();
		script.target = Child(trap, "Target");
		script.spawnpoint = Child(trap, "Spawn");
		script.arrow_pivot_chanel = Child(trap, "Pivot");
		script.bowwire = Child(trap, "BowWire");
		// Firing depends on this tag: a wire left Untagged fires nothing, and a trap that fires
		// sets the tag back to Untagged.
		script.bowwire.tag = "Wire";
		script.arrowprefab = arrowPrefab;
		script.power = power;
		script.is_fire = fire;
		return script;
	}

	static void Ground(float y)
	{
		Scenes.Camera();
		Scenes.Quad("Ground", new Vector3(0f, y, 0f), "ground", "Ground").transform.localScale = new Vector3(100f, 1f, 1f);
	}

	static ArrowMovement[] Arrows()
	{
		System.Collections.Generic.List<ArrowMovement> arrows = new System.Collections.Generic.List<ArrowMovement>();
		// Arrows are found among Untagged objects, so this only sees arrows that still carry that
		// tag.
		foreach (GameObject go in GameObject.FindGameObjectsWithTag("Untagged"))
		{
			if (go.GetComponent<ArrowMovement>() != null) arrows.Add(go.GetComponent<ArrowMovement>());
		}
		return arrows.ToArray();
	}

	/// <summary>
	/// xUnit makes a new instance for each test, so clearing the static here makes each test build
	/// its own arrow prefab instead of reusing one from an earlier test.
	/// </summary>
	public ArrowTests() { arrowPrefab = null; }

	[Fact]
	public void TrapLaunchesAtClampedPowerThenHidesItself()
	{
		StaticFire trap = null;
		// Rotating the target 90° about z turns its +x onto +y, so the asserts expect the arrow to
		// launch straight up at 50 even though the power is 80.
		Open(() => { Ground(-50f); trap = Trap(new Vector3(0f, 0f, 0f), 80f); trap.target.Rotate(new Vector3(0f, 0f, 90f)); });
		Host.Frame();
		ArrowMovement arrow = Arrows()[0];
		Assert.Equal(0f, arrow.initialVelocity.x, 4);
		Assert.Equal(50f, arrow.initialVelocity.y, 4);
		Assert.Equal("Untagged", trap.bowwire.tag);
		Assert.False(trap.is_fire);
		Assert.False(trap.bowwire.gameObject.activeSelf);
		Assert.False(trap.gameObject.activeSelf);
	}

	[Fact]
	public void TrapWithAnUntaggedWireFiresNothing()
	{
		StaticFire trap = null;
		Open(() => { Ground(-50f); trap = Trap(Vector3.zero, 10f); trap.bowwire.tag = "Untagged"; });
		Host.Frames(3);
		Assert.Empty(Arrows());
		Assert.False(trap.is_fire);
		Assert.True(trap.gameObject.activeSelf);
	}

	[Fact]
	public void ArrowFliesByItsOwnGravityAlongItsVelocityAndGoesAfterThreeSeconds()
	{
		Open(() => { Ground(-50f); Trap(Vector3.zero, 10f); });
		Host.Frame();
		ArrowMovement arrow = Arrows()[0];
		Host.Frames(50);
		// This works out to 9.8 × 0.0004 × 1300 ≈ 5.096 units of drop. The expected values assume
		// 0.02 s frames, so 50 frames make one second and x reaches 10 at power 10.
		float expectedDrop = 9.8f * 0.02f * 0.02f * 50 * 52 / 2f;
		Assert.Equal(10f, arrow.transform.position.x, 3);
		Assert.Equal(-expectedDrop, arrow.transform.position.y, 3);
		Vector3 along = arrow.initialVelocity.normalized;
		Assert.Equal(along.x, arrow.transform.up.x, 4);
		Assert.Equal(along.y, arrow.transform.up.y, 4);
		// After the first frame and 50 more, the arrow is about 1 s old. At 2.9 s it must still
		// exist, and at 3.1 s it must be gone.
		Host.Run(1.9f);
		Assert.True(arrow);
		Host.Run(0.2f);
		Assert.False(arrow);
	}

	[Fact]
	public void ArrowIsDestroyedWithinOneUnitOfTheGround()
	{
		Open(() => { Ground(-3f); Trap(Vector3.zero, 10f); });
		Host.Frame();
		ArrowMovement arrow = Arrows()[0];
		Host.Run(0.4f);
		Assert.True(arrow);
		Host.Run(0.3f);
		Assert.False(arrow);
	}

	[Fact]
	public void ArrowsStickInWoodBoxesAndCharactersAndSlideDownRock()
	{
		Rigidbody wood = null, box = null, rock = null;
		GameObject character = null;
		Open(() =>
		{
			Ground(-50f);
			// The traps sit 3 units apart at heights 0, 3, 6 and 9. Each fires at power 20 along
			// +x toward a target at x = 3 at the same height: wood, a box, rock and a character.
			for (int i = 0; i < 4; i++) Trap(new Vector3(0f, 3f * i, 0f), 20f);
			wood = Target("Wood", 0f);
			wood.velocity = new Vector3(0f, 1f, 0f);
			box = Target("WoodBox", 3f);
			WoodBox woodBox = box.gameObject.AddComponent<WoodBox>();
			woodBox.drection = new Vector3(1f, 0f, 0f);
			woodBox.power = 5f;
			rock = Target("Rock", 6f);
			character = Scenes.Character(new Vector3(3f, 9f, 0f), true);
		});
		Host.Frame();
		ArrowMovement[] arrows = Arrows();
		Host.Run(0.3f);

		Assert.Same(wood.transform, arrows[0].transform.parent);
		Assert.Null(arrows[0].GetComponent<Collider>());
		Assert.Null(arrows[0].GetComponent<Rigidbody>());
		Assert.Equal(0f, wood.velocity.y);

		Assert.Same(box.transform, arrows[1].transform.parent);
		Assert.True(box.GetComponent<WoodBox>().is_hit);
		Assert.Equal(5f, box.velocity.x);

		Assert.True(arrows[2].is_rock);
		Assert.Equal(0f, arrows[2].initialVelocity.x);
		float x = arrows[2].transform.position.x, y = arrows[2].transform.position.y;
		Host.Frames(5);
		// An arrow on rock keeps its x and only slides down.
		Assert.Equal(x, arrows[2].transform.position.x);
		Assert.True(arrows[2].transform.position.y < y);

		Assert.Same(character.transform, arrows[3].transform.parent);
		Assert.True(arrows[3].is_hit);
		Assert.True(arrows[3].GetComponent<Rigidbody>().isKinematic);
	}

	static Rigidbody Target(string tag, float y)
	{
		GameObject target = Scenes.Quad(tag, new Vector3(3f, y, 0f), "target", tag);
		target.transform.localScale = new Vector3(1f, 2f, 1f);
		Rigidbody body = target.AddComponent<Rigidbody>();
		body.useGravity = false;
		return body;
	}

	[Fact]
	public void ArrowNearAStaticArrowFiresThatTrap()
	{
		StaticFire second = null;
		Open(() =>
		{
			Ground(-50f);
			Trap(Vector3.zero, 20f);
			second = Trap(new Vector3(6f, 0f, 0f), 20f, false);
			// The second trap is not set to fire. Its child tagged StaticArrow sits 6 units away,
			// which the first arrow covers in 0.3 s at power 20, and that contact fires the second
			// trap.
			Child(second.gameObject, "Marker").tag = "StaticArrow";
		});
		Host.Frame();
		Assert.Single(Arrows());
		Host.Run(0.3f);
		Assert.False(second.gameObject.activeSelf);
		Assert.Equal(2, Arrows().Length);
	}

	[Fact]
	public void WoodBoxLandingOnTheGroundBecomesGround()
	{
		WoodBox box = null;
		Open(() =>
		{
			Ground(-3f);
			box = Scenes.Quad("Box", Vector3.zero, "box", "WoodBox").AddComponent<WoodBox>();
			box.gameObject.AddComponent<Rigidbody>();
		});
		Host.Run(0.3f);
		Assert.Equal("WoodBox", box.tag);
		Host.Run(0.5f);
		Assert.Equal("Ground", box.tag);
	}

	[Fact]
	public void FairyRisesFadesStepsItsTexturesAndGoes()
	{
		Open(() => Scenes.Camera());
		// Cumulative times checked below are 0.9 s, 1.25 s, 1.95 s and 2.05 s. The fairy must
		// still exist at 1.95 s and be gone at 2.05 s.
		GameObject fairy = (GameObject)Object.Instantiate(Resources.Load("Prefabs/Fairy", typeof(GameObject)), Vector3.zero, Quaternion.identity);
		fairy.SetActive(true);
		Fairy script = fairy.GetComponent<Fairy>();
		Host.Run(0.9f);
		Assert.Equal(0f, fairy.transform.position.y);
		Assert.Equal(1f, fairy.renderer.material.color.a);
		Host.Run(0.35f);
		Assert.True(script.is_move);
		Assert.InRange(fairy.renderer.material.color.a, 0.45f, 0.55f);
		Assert.True(fairy.transform.position.y > 2f);
		Assert.Equal(2, script.fairy_index);
		Assert.Same(script.textureseries[2], fairy.renderer.material.mainTexture);
		Host.Run(0.7f);
		Assert.True(fairy);
		Host.Run(0.1f);
		Assert.False(fairy);
	}

	[Fact]
	public void SphereDestroyHidesTheRendererEachTimeItIsEnabledAndKeepsTheCollider()
	{
		GameObject sphere = null;
		Open(() =>
		{
			Scenes.Camera();
			sphere = Scenes.Quad("Sphere", Vector3.zero, "sphere");
			sphere.AddComponent<SphereDestroy>();
		});
		// The renderer is hidden on the first enable and again after a deactivate and reactivate.
		// The raycast then shows the collider still answers hits.
		Assert.False(sphere.renderer.enabled);
		sphere.renderer.enabled = true;
		sphere.SetActive(false);
		sphere.SetActive(true);
		Assert.False(sphere.renderer.enabled);
		RaycastHit hit;
		Assert.True(Physics.Raycast(new Ray(new Vector3(0f, 0f, -10f), Vector3.forward), out hit));
		Assert.Same(sphere.transform, hit.transform);
	}
}

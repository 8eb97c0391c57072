/*
 * Checks projectile movement, spin, ground removal, the one-trance limit, the bones special
 * placement and per-projectile facing and offsets, advancing frames at 60 per second. Fly loads a
 * projectile component together with a Rigidbody and a projectile_velocity with a chosen
 * VelocityX. Its fields are set before the object activates, as a spawned prefab's would be.
 */
using UnityEngine;
using Xunit;

public class ProjectileTests : SceneTest
{
	/// <summary>
	/// The inspector action, the Rigidbody and the velocity are all in place inside Load's
	/// callback, before SetActive(true), so the component sees its fields when it wakes.
	/// </summary>
	static T Fly<T>(float velocityX, System.Action<T> inspector) where T : Component, new()
	{
		return Load<T>(projectile =>
		{
			inspector(projectile);
			projectile.gameObject.AddComponent<Rigidbody>();
			projectile.gameObject.AddComponent<projectile_velocity>().VelocityX = velocityX;
		});
	}

	[Fact]
	public void ProjectileFliesSpinsAndIsDestroyedOnTheGround()
	{
		projectile_velocity shot = Make("Shot").AddComponent<projectile_velocity>();
		shot.gameObject.AddComponent<Rigidbody>();
		shot.gameObject.AddComponent<projectile_rotate>().RotationSpeed = 10;
		(shot.VelocityX, shot.DestroyOnGround, shot.GroundDestroyParticle) = (6, true, Make("Sparks", false));
		EngineHost.Play(9);
		// 6 units per second over 9 frames of 1/60 s gives x = 0.9, and 10 degrees per frame over
		// 9 frames gives a -90 degree roll.
		Assert.Equal(0.9f, shot.transform.position.x, 4);
		Assert.Equal(Quaternion.Euler(0, 0, -90).z, shot.transform.rotation.z, 4);
		GameObject ground = Make("Ground");
		// An untagged object does not trigger ground removal; only the GroundPlane tag does.
		shot.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = ground });
		EngineHost.Play(1);
		Assert.NotNull(shot.gameObject);
		ground.tag = "GroundPlane";
		shot.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = ground });
		EngineHost.Play(1);
		Assert.True(shot == null);
		// The sparks clone appears where the shot was after 10 frames: 6 × 10 / 60 = 1.0.
		Assert.Equal(1.0f, GameObject.Find("Sparks(Clone)").transform.position.x, 4);

		GameObject low = Make("Low"), high = Make("High");
		(low.transform.position, high.transform.position) = (new Vector3(0, 0.5f, 0), new Vector3(0, 1, 0));
		low.AddComponent<projecttile_ground_destroy>();
		high.AddComponent<projecttile_ground_destroy>();
		Seconds(4.9f);
		// The object at y 0.5 is removed between 4.9 s and 5.1 s, while the one at y 1 survives.
		Assert.NotNull(GameObject.Find("Low"));
		Seconds(0.2f);
		Assert.True(low == null);
		Assert.NotNull(GameObject.Find("High"));
	}

	[Fact]
	public void OnlyOneTranceLivesUntilItsLimiterClearsTheFlag()
	{
		// The flag is static, so it is cleared first to keep earlier tests from blocking the first
		// trance.
		projectile_limit.LimitNosferatusTrance = false;
		GameObject limiter = Make("Limiter", false);
		projectile_limit limit = limiter.AddComponent<projectile_limit>();
		(limit.IsLimiterObject, limit.IsNosferatu, limit.DestroyTime) = (true, true, 0.5f);
		projectile_limit first = Load<projectile_limit>(p => (p.IsNosferatu, p.LimitNosferatusTranceObject) = (true, limiter));
		projectile_limit second = Load<projectile_limit>(p => (p.IsNosferatu, p.LimitNosferatusTranceObject) = (true, limiter));
		EngineHost.Play(1);
		Assert.True(projectile_limit.LimitNosferatusTrance);
		// With the flag set by the first trance, the second is destroyed while the first stays.
		Assert.True(second == null);
		Assert.NotNull(first.gameObject);
		Seconds(0.5f);
		Assert.False(projectile_limit.LimitNosferatusTrance);
		// A clone of the inactive limiter clears the flag after its 0.5 s DestroyTime and then
		// removes itself.
		Assert.Null(GameObject.Find("Limiter(Clone)"));
	}

	[Fact]
	public void BonesSpecialShiftsThenSitsBesideThePlayerItLeft()
	{
		Make("Player1").transform.position = new Vector3(-4, 0, 0);
		Make("Player2").transform.position = new Vector3(5, 0, 0);
		projectile_bones_special_2 bones = Fly<projectile_bones_special_2>(30, b => (b.OffsetX, b.OffsetY) = (2, 1));
		Assert.Equal(new Vector3(2, 1, 0), bones.transform.position);
		EngineHost.Play(1);
		// x -6 is Player1's -4 minus OffsetX 2, with OffsetY 1 kept as y.
		Assert.Equal(new Vector3(-6, 1, 0), bones.transform.position);
		GameObject.Find("Player1").transform.position = new Vector3(9, 0, 0);
		bones = Fly<projectile_bones_special_2>(30, b => (b.OffsetX, b.OffsetY) = (3, 1));
		EngineHost.Play(1);
		// With Player1 moved to 9, x 2 is Player2's 5 minus OffsetX 3.
		Assert.Equal(new Vector3(2, 1, 0), bones.transform.position);
	}

	[Fact]
	public void ProjectileFacesItsWayAndIsPlacedAtItsOffsets()
	{
		projectile_mesh_rotation_manager right = Fly<projectile_mesh_rotation_manager>(60, r => r.RotationAmount = 180);
		projectile_mesh_rotation_manager left = Fly<projectile_mesh_rotation_manager>(-60, r => r.RotationAmount = 180);
		projectile_sprite_manager sprite = Fly<projectile_sprite_manager>(-60, s => (s.Scaling, s.StartingScale, s.MaxScale, s.ScaleSpeed) = (true, new Vector3(1, 1, 1), new Vector3(0, 3, 0), 0.1f));
		SpriteRenderer renderer = sprite.gameObject.AddComponent<SpriteRenderer>();
		renderer.enabled = false;
		projectile_position_override placed = Load<projectile_position_override>(p => (p.OverrideY, p.StartingY, p.OverridePosition, p.XOffset, p.YOffset) = (true, 2, true, 1, 0.5f));
		Assert.Equal(2, placed.transform.position.y);
		EngineHost.Play(25);
		Assert.Equal(Quaternion.Euler(0, 180, 0), right.transform.rotation);
		// With RotationAmount 180, positive VelocityX turns the mesh to face 180 degrees about y,
		// and negative leaves it unrotated.
		Assert.Equal(Quaternion.identity, left.transform.rotation);
		Assert.True(renderer.enabled);
		// A leftward sprite has its x scale mirrored against y, and after 25 frames y has grown to
		// its MaxScale of 3 with small overshoot allowed.
		Assert.Equal(-sprite.transform.localScale.y, sprite.transform.localScale.x, 4);
		Assert.InRange(sprite.transform.localScale.y, 3, 3.11f);
		// x is XOffset 1, and y is StartingY 2 plus YOffset 0.5.
		Assert.Equal(new Vector3(1, 2.5f, 0), placed.transform.position);
	}
}

/*
 * Checks the player agent after one started frame, driving it through FPS_Events input, TakeDamage
 * and Scene.Hit. The tests cover the motor's references, look limits, move shaping, climbing a
 * ladder and landing, and pushing rigidbodies.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : GameTest
{
	M_Agent_Regular Start()
	{
		scene.Frame();
		return scene.player;
	}

	[Fact]
	public void StartHandsTheMotorThePlayersTransformAndController()
	{
		M_Agent_Regular player = Start();
		Assert.Same(player.transform, player.motor.tr);
		Assert.Same(player.GetComponent<CharacterController>(), player.motor.controller);
	}

	[Fact]
	public void UpdateAsksForAMotorUntilItHasOne()
	{
		// The motor is emptied before the first frame; the second frame shows Update wiring a
		// motor that was given later.
		scene.player.motor = null;
		scene.Frame();
		O_CharacterMotor motor = new O_CharacterMotor();
		scene.player.motor = motor;
		scene.Frame();
		Assert.Same(scene.player.transform, motor.tr);
	}

	[Fact]
	public void LookTurnsThePlayerFreelyAndPitchesBothCamerasWithinTheirLimits()
	{
		M_Agent_Regular player = Start();
		// Yaw 400 is not clamped. Pitch 100 is clamped to -90, negative meaning up; then -300
		// takes it to 210, which is clamped to 80.
		FPS_Events.InputRotationVector(new Vector3(400, 100, 0));
		Assert.Equal(400, player.transform.localEulerAngles.y);
		Assert.Equal(-90, player.camInfo.camObj.localEulerAngles.x);
		Assert.Equal(-90, player.camInfo.camObj2.localEulerAngles.x);
		Assert.Equal(-90, player.motor.ladder.CamRot);
		FPS_Events.InputRotationVector(new Vector3(0, -300, 0));
		Assert.Equal(80, player.camInfo.camObj.localEulerAngles.x);
		Assert.Equal(80, player.motor.ladder.CamRot);
	}

	[Fact]
	public void LookTurnsThePlayerWithinItsLimitsWhenSet()
	{
		M_Agent_Regular player = Start();
		player.rotatePlayerInfo.minMaxRotation = new Vector2(0, 90);
		// With limits 0 to 90: 120 clamps to 90, then 90 - 200 = -110 clamps to 0.
		FPS_Events.InputRotationVector(new Vector3(120, 0, 0));
		Assert.Equal(90, player.transform.localEulerAngles.y);
		FPS_Events.InputRotationVector(new Vector3(-200, 0, 0));
		Assert.Equal(0, player.transform.localEulerAngles.y);
	}

	[Fact]
	public void MoveInputIsShapedTurnedByTheYawAndMovesThePlayer()
	{
		M_Agent_Regular player = Start();
		FPS_Events.InputRotationVector(new Vector3(90, 0, 0));
		FPS_Events.InputMovementVector(new Vector3(3, 0, 4));
		// The asserts expect (3, 0, 4), of length 5, to become length 1, and (0.3, 0, 0.4), of
		// length 0.5, to become length 0.25. Yaw 90 then turns (0.15, 0, 0.2) into world (0.2, 0,
		// -0.15).
		Near(new Vector3(0.6f, 0, 0.8f), player.motor.actualInputMoveDirection);
		FPS_Events.InputMovementVector(new Vector3(0.3f, 0, 0.4f));
		Near(new Vector3(0.15f, 0, 0.2f), player.motor.actualInputMoveDirection);
		Near(new Vector3(0.2f, 0, -0.15f), player.motor.inputMoveDirection);
		scene.Frame(0.5f);
		// The motor moves by direction × speed × Time.deltaTime, and this frame's deltaTime is
		// 0.5.
		Near(new Vector3(0.2f, 0, -0.15f) * player.motor.speed * 0.5f, player.transform.position);
	}

	[Fact]
	public void DamageLowersTheHealthAndAnnouncesIt()
	{
		M_Agent_Regular player = Start();
		int announced = 0;
		System.Action<int> listen = hp => announced = hp;
		FPS_Events.OnChangePlayerHealth += listen;
		O_DamageObj damage = new GameObject("damage").AddComponent<O_DamageObj>();
		damage.damageInfo.damage = 100;
		player.playerStats.TakeDamage(damage);
		FPS_Events.OnChangePlayerHealth -= listen;
		Assert.Equal(800, player.playerStats.healthPoints);
		Assert.Equal(800, announced);
	}

	[Fact]
	public void OnALadderForwardInputWhileLookingUpClimbsUntilThePlayerLands()
	{
		M_Agent_Regular player = Start();
		// Pitch becomes -60, so on the ladder forward (0, 0, 1) turns to about (0, 0.87, 0.5); at
		// speed 6, one second climbs about 5.2.
		FPS_Events.InputRotationVector(new Vector3(0, 60, 0));
		FPS_Events.InputMovementVector(new Vector3(0, 0, 1));
		scene.Frame(1);
		Assert.Equal(0, player.transform.position.y);
		scene.Hit("Ladder", new Vector3(0, 0, 1), "static");
		scene.Frame(1);
		Assert.True(player.transform.position.y > 5, "climbed " + player.transform.position);
		// A hit moving down takes the motor off the ladder, so the flat input no longer changes
		// the height.
		scene.Hit("Ground", new Vector3(0, -1, 0), "static");
		float y = player.transform.position.y;
		scene.Frame(1);
		Assert.Equal(y, player.transform.position.y);
	}

	// A body is pushed at twice the horizontal move; a kinematic one or a hit from above is not.
	[Theory]
	[InlineData("", 1, 0.5f, 2, 2, 4)]
	[InlineData("kinematic", 1, 0, 2, 0, 0)]
	[InlineData("", 1, -0.5f, 2, 0, 0)]
	public void RunningIntoARigidbodyPushesIt(string kind, float x, float y, float z, float pushX, float pushZ)
	{
		Start();
		// For example, a move of (1, 0.5, 2) pushes the body at (2, 0, 4); a kinematic body, or a
		// move with y of -0.5, gets no push.
		Collider box = scene.Hit("box", new Vector3(x, y, z), kind);
		Assert.Equal(new Vector3(pushX, 0, pushZ), box.attachedRigidbody.velocity);
	}

	[Fact]
	public void RunningIntoAStaticColliderPushesNothing()
	{
		Start();
		// A static hit adds no rigidbody, so there is nothing to push.
		Assert.Null(scene.Hit("wall", new Vector3(1, 0, 0), "static").attachedRigidbody);
	}
}

using UnityEngine;

/// <summary>
/// Moves the character controller along the input it is given; on a ladder the input is pitched by
/// the camera, so looking up and walking forward climbs.
/// </summary>
[System.Serializable]
public class O_CharacterMotor
{
	[System.Serializable]
	public class Ladder
	{
		[HideInInspector]
		public bool onLadder;
		[HideInInspector]
		public float CamRot;	// The camera's pitch, negative when looking up.

		public void GetOnLadder()
		{
			onLadder = true;
		}
	}

	public float speed = 6.0f;
	public Ladder ladder = new Ladder();

	[HideInInspector]
	public Transform tr;
	[HideInInspector]
	public CharacterController controller;
	[HideInInspector]
	public Vector3 inputMoveDirection = Vector3.zero;		// In world space.
	[HideInInspector]
	public Vector3 actualInputMoveDirection = Vector3.zero;	// In the player's own space.

	// Called every frame by the agent that holds this motor.
	public void UpdateMotor()
	{
		Vector3 moveDir = inputMoveDirection;
		if(ladder.onLadder)
			moveDir = tr.rotation * (Quaternion.Euler(ladder.CamRot, 0, 0) * actualInputMoveDirection);
		controller.Move(moveDir * speed * Time.deltaTime);
	}

	public void OnControllerColliderHit(ControllerColliderHit hit)
	{
		// Landing while moving down takes the character off the ladder.
		if(hit.moveDirection.y < 0)
			ladder.onLadder = false;
	}
}

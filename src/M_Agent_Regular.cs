using UnityEngine;

/// <summary>
/// Player controller that turns input events into movement and look, hands the active motor its
/// transform and controller, and pushes non-kinematic rigidbodies it walks into.
/// </summary>
public class M_Agent_Regular : MonoBehaviour
{
	[System.Serializable]
	public class CameraInfo	// This class is just to let us expand these variables in the Unity inspector.
	{
		public Transform camObj;		// This is the transform of the camera that this script will control.
		public Transform camObj2;		// This is the transform of the camera that this script will control.
		[HideInInspector]
		public float rotationY = 0;		// The current rotation of the camera on the X axis.
		Vector2 minMaxRotation = new Vector2(-80, 90);	// The minimum and maximum rotation the camera can do.

		// This is called from InputRotationVector to handle rotating this camera.
		public void Rotate(float yRot)
		{
			rotationY += yRot;		// Change the rotation based off the last frames movement.
			// Pitch is held between -80 and 90 degrees, so piling up input past a limit never
			// winds the camera further.
			rotationY = Mathf.Clamp(rotationY, minMaxRotation.x, minMaxRotation.y);

			// Set the local rotation of the camera after we modified it.
			camObj.localEulerAngles = new Vector3(-rotationY, 0, 0);
			// Both cameras always get the same pitch so their views stay aligned; both transforms
			// must be assigned.
			camObj2.localEulerAngles = new Vector3(-rotationY, 0, 0);
		}
	}

	[System.Serializable]
	public class RotatePlayerInfo				// This class is just to let us expand these variables in the Unity inspector.
	{
		public Transform thisTrans;				// This is the transform that this script will control.
		/// <summary>
		/// The limit check compares the whole vector with zero, so a range like (0, 90) still
		/// clamps, and only (0, 0) means free rotation.
		/// </summary>
		public Vector2 minMaxRotation;			// The rotation limit of this transform. It will be zero if there is no limit.
		[HideInInspector]
		public float rotationY = 0;				// The current rotation of this transform.

		// This is called from InputRotationVector to handle rotating this transform.
		public void Rotate(float yRot)
		{
			// Rotate within our rotation limits if we have any.
			if(minMaxRotation != Vector2.zero)
			{
				rotationY += yRot;		// Change the rotation based off the last frames movement.
				rotationY = Mathf.Clamp(rotationY, minMaxRotation.x, minMaxRotation.y);

				// Set the local rotation of the transform after we modified it.
				thisTrans.localEulerAngles = new Vector3(0, rotationY, 0);
			}
			else
			{ // There are no rotational limits for this so just freely rotate no limitations.
				// Free rotation works on the live transform, so rotationY is left unchanged on
				// this path.
				thisTrans.Rotate(0, yRot, 0);
			}
		}
	}

	[System.Serializable]
	public class PlayerStats	// This handles the players stats and any outside interaction that would need to change them.
	{
		public int healthPoints = 900;		// This is the players current health.

		// A call to the this function can be done to make the player take damage.
		public void TakeDamage(O_DamageObj damageObj)
		{
			healthPoints -= damageObj.damageInfo.damage;
			FPS_Events.ChangePlayerHealth(healthPoints);	// Send a message to the GUIManager that the players health value has changed.
		}
	}
	
	
	private O_CharacterMotor currentMotor;
	private Transform trans;	// The transform cache of this agents main object.
	private CharacterController contr;	// These are caches of the CharacterController and Transform components.
	
	public CameraInfo camInfo = new CameraInfo();			// These classes will be instantiated to expand and let us have access to their variables in the Ispector.
	public RotatePlayerInfo rotatePlayerInfo = new RotatePlayerInfo();
	public PlayerStats playerStats = new PlayerStats();
	public O_CharacterMotor motor = new O_CharacterMotor();		// This class holds all the movement functions in the component and can be replaced easily.

	
	void Awake()
	{
		trans = transform;
		contr = trans.GetComponent<CharacterController>();
	}
	
	
	void Start()
	{
		FPS_Events.ChangeCharacterMotor(motor);	// Call this event to trigger the ChangeCharacterMotor function in the GUI Script.
	}
	
	
	void Update()
	{
		// Asks again every frame until a motor arrives, which covers a Start broadcast that no
		// subscriber got.
		if(currentMotor == null)
			FPS_Events.ChangeCharacterMotor(motor);
		else
			currentMotor.UpdateMotor();
	}
	
	
	void OnEnable()
	{
		FPS_Events.OnChangeCharacterMotor += ChangeCharacterMotor;	// Sign this function into the ChangeCharacterMotor event.
		FPS_Events.OnInputMovementVector += InputMovementVector;
		FPS_Events.OnInputRotationVector += InputRotationVector;
	}
	
	
	void OnDisable()
	{
		FPS_Events.OnChangeCharacterMotor -= ChangeCharacterMotor;	// UnSign this function from the event so it won't be called anywhere else.
		FPS_Events.OnInputMovementVector -= InputMovementVector;
		FPS_Events.OnInputRotationVector -= InputRotationVector;
	}
	
	// This function is automatically called by the event FPS_Events.OnInputMovementVector 
	void InputMovementVector (Vector3 movement)
	{
		try
		{	
			// Save the movement vector as a local variable
			Vector3 iDir = movement;
			
			// This is here to make sure the character cant move faster in diagonal directions.
			if(iDir != Vector3.zero)
			{
				float iMag = iDir.magnitude;
				// Example: input (0.6, 0, 0.8) has magnitude 1, so it stays as it is; input (0.3,
				// 0, 0.4) has magnitude 0.5 and becomes (0.15, 0, 0.2), a quarter of the full
				// length.
				iDir /= iMag;						// Normalize the magnitude of this vector to always be 1.
				iMag = Mathf.Min(1, iMag);			// If the magnitude is over 1 make it just 1.
				iMag *= iMag;						// Square the magnitude to make small inputs smaller and make the total magnitude of this vector 1.
				iDir *= iMag;
			}
			
			// Multiply the direction vector by the rotation of this transform.  This is the final corrected direction where the character should move in world space.
			currentMotor.inputMoveDirection = trans.rotation * iDir;
			// The motor gets both the world-space direction and the local, unrotated one.
			currentMotor.actualInputMoveDirection = iDir;
			// Feed the final modified movement vector into the character motor.
		}
		catch
		{
			
		}
	}
	
	// This function is automatically called by the event FPS_Events.OnInputRotationVector 
	void InputRotationVector (Vector3 rotation)
	{
		rotatePlayerInfo.Rotate(rotation.x);	// Rotate the player to the left or right.
		camInfo.Rotate(rotation.y);				// Rotate the camera of this player up or down.
		// Unlike movement input, this runs outside a try, so rotation input that comes before a
		// motor is set throws.
		currentMotor.ladder.CamRot = -camInfo.rotationY;
	}
	
	// This function is automatically called by the event FPS_Events.OnChangeCharacterMotor 
	void ChangeCharacterMotor (O_CharacterMotor motorObj)
	{
		// Rebinding only on a real change keeps the same motor from being set up again on every
		// broadcast.
		if(currentMotor != motorObj)
		{
			currentMotor = motorObj;	// This is necesary to avoid error messages in the console when the editor is being run
			currentMotor.tr = trans;
			currentMotor.controller = contr;
		}
	}
	
	
	void OnControllerColliderHit(ControllerColliderHit hit)
	{
		currentMotor.OnControllerColliderHit(hit);
		// Ladder detection goes by the collider's name, so a ladder object must be named exactly
		// "Ladder".
		if(hit.collider.name == "Ladder")
		{
			try
			{			
				currentMotor.ladder.GetOnLadder();
			}
			catch
			{
				
			}
		}
		
		// Make sure we collided with a rigidbody.  We dont want to push an object that's setup with kinematic physics.
		Rigidbody body = hit.collider.attachedRigidbody;
		// Kinematic bodies ignore velocity, and static colliders have no body to push.
		if(body == null || body.isKinematic)
			return;
		
		// We dont want to push a rigidbody if the collision came from the top or bottom.
		// We want to push rigidbodies in the direction of their centers.  This makes it possible to roll objects in the direction we are walking into them.
		if(hit.moveDirection.y < -0.3f)
		{
			return;
		}
		
		float forceMult = 2;	// This can be changed per game.
		
		// Push the rigidbody out to the direction the character is moving.
		Vector3 pushDir = new Vector3(hit.moveDirection.x, 0, hit.moveDirection.z);
		// Velocity is set rather than force added, so the push speed does not depend on the body's
		// mass.
		body.velocity = pushDir * forceMult;
	}
}

using UnityEngine;

/// <summary>
/// Events between the player, its motor, its input and the GUI. An event can only be raised inside
/// its class, so each has a function that raises it.
/// </summary>
public class FPS_Events {
	
	public static event System.Action<O_CharacterMotor> OnChangeCharacterMotor;
	public static event System.Action<Vector3> OnInputMovementVector;
	public static event System.Action<Vector3> OnInputRotationVector;
	public static event System.Action<int> OnChangePlayerHealth;
	
	public static void ChangeCharacterMotor(O_CharacterMotor motor)
	{
		if(OnChangeCharacterMotor != null)
			OnChangeCharacterMotor(motor);
	}
	
	public static void InputMovementVector(Vector3 movement)
	{
		if(OnInputMovementVector != null)
			OnInputMovementVector(movement);
	}
	
	public static void InputRotationVector(Vector3 rotation)
	{
		if(OnInputRotationVector != null)
			OnInputRotationVector(rotation);
	}
	
	public static void ChangePlayerHealth(int healthPoints)
	{
		if(OnChangePlayerHealth != null)
			OnChangePlayerHealth(healthPoints);
	}
}

using UnityEngine;

/// <summary>
/// Something that hurts the player; damageInfo says how much.
/// </summary>
public class O_DamageObj : MonoBehaviour {
	
	[System.Serializable]
	public class DamageInfo
	{
		public int damage;
	}
	
	public DamageInfo damageInfo = new DamageInfo();
}

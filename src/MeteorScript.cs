using UnityEngine;

/// <summary>
/// Holds data only; PlayerController reads mDamage on contact and zeroes it.
/// </summary>
public class MeteorScript : MonoBehaviour {
	public int mDamage;
}

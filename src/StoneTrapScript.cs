using UnityEngine;

/// <summary>
/// Holds data only; PlayerController reads Damage on contact and zeroes it.
/// </summary>
public class StoneTrapScript : MonoBehaviour {
	public int Damage;
}

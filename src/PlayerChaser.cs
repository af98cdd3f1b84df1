using UnityEngine;

/// <summary>
/// Holds data only; PlayerController reads damage on contact and zeroes it.
/// </summary>
public class PlayerChaser : MonoBehaviour {
	public int damage;
}

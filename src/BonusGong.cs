/*
 * Stores which of three bonus kinds this gong grants; Start and Update do nothing.
 */
using UnityEngine;

public class BonusGong : MonoBehaviour
{
	public enum bonusType
	{
		DblPoints,
		FullHP,
		TwentyGold
	}

	public bonusType spawnedBonus;
	
	void Start ()
	{
		
	}
		
	void Update ()
	{
		
	}
}

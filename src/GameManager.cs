using UnityEngine;

/// <summary>
/// The player's controls. PlayerFire11 turns them on at the level's start and off once it is cleared.
/// </summary>
[System.Serializable]
public class GameManager : MonoBehaviour {
	/// <summary>
	/// The player's health, shared by every script; a sniper's hit lowers it.
	/// </summary>
	public static float MAX_HEALTH = 100;
}

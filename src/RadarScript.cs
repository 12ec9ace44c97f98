using UnityEngine;

/// <summary>
/// The level's radar. PlayerFire11 turns it on at the level's start and off once it is cleared.
/// </summary>
[System.Serializable]
public class RadarScript : MonoBehaviour {
}

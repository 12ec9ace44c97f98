using UnityEngine;

[System.Serializable]
public class GameController : MonoBehaviour {
/// <summary>
/// Has no fields or messages; attaching it changes no behaviour.
/// </summary>
public GameController (){}
}

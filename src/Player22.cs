using UnityEngine;

/// <summary>
/// Both messages are empty, so this component has no effect.
/// </summary>
[System.Serializable]
public class Player22 : MonoBehaviour {
	// Use this for initialization
	public void  Start (){
	}
	
	// Update is called once per frame
	public void  Update (){
		
	}

}

/*
 * Hides the player, the enemies and the flame effect, disables firing and shows the helicopter at
 * start. Three seconds later DelayIt swaps this: the helicopter hides and the player, firing and
 * ActivateEnemy come on.
 */
using UnityEngine;

[System.Serializable]
public class ActivationPlayer : MonoBehaviour {
	public GameObject Enemy4;
	public GameObject EnemyLevel2;
	public PlayerFire11 palyerFire;
 	public GameObject flameEffect;
	public GameObject ActivateEnemy;
	public GameObject Player;
	public GameObject Heli;
	
	
	
	// Use this for initialization
	public virtual void  Start (){
		Enemy4.SetActive(false);	
		EnemyLevel2.SetActive(false);
		flameEffect.SetActive (false);
		Player.SetActive (false);
		palyerFire.enabled = false;
		Heli.SetActive(true);
		ActivateEnemy.SetActive( false);
		// Invoke calls DelayIt by name, so renaming that method stops the switch from happening.
		Invoke ("DelayIt" , 3);
	}
	
	public virtual void  DelayIt (){
	    Heli.SetActive(false);
		palyerFire.enabled = true;
		Player.SetActive( true);
		ActivateEnemy.SetActive( true);
	}
	
	
	// Update is called once per frame
	public virtual void  Update (){
	
	}
}

using UnityEngine;

[System.Serializable]
public class HeliScriptInvokes : MonoBehaviour {

	public float Active = 5.3f ;
	public HeliAI2 HeliIntelliganci ;
	public GameObject EnemyActive ;
	public GameObject DestroyHeli ;
	public bool startHeli = false;
	[System.NonSerialized]
	public static bool shouldInstanteH_enemy;
	
	public virtual void Start() {
		startHeli = true;
	}
      
	public AudioClip enemyHeliAudio;


	
	public virtual void Update (){
		
		if( Input.GetKey(KeyCode.Escape) )	print("Escape Pressd");
		
		// startHeli is set in Start and cleared below, so the timers are scheduled once: arrive at
		// 0.5 s, return at 10 s, hide at 50 s, show EnemyActive after Active seconds.
		if(startHeli){
			Invoke("HeliflyToArrive",0.5f );
			Invoke("HeliflyToReturn" , 10.0f );
			Invoke("HeliDestroy" , 50.0f );
			Invoke("EnemyInstantiateActive" , Active );
			
			startHeli = false;
			
			// Heli audio plays only when the saved Sound Status is "False" or empty.
			if(PlayerPrefs.GetString("Sound Status")=="False"||PlayerPrefs.GetString("Sound Status")==string.Empty){
			print ("Heli ki Sound aa rahi hai");
			audio.clip = enemyHeliAudio;
			audio.Play();
			}
				
		}
	}

	
	public virtual void HeliflyToArrive (){
		 HeliIntelliganci.enabled = true;
	}

	public virtual void HeliflyToReturn (){
		 HeliIntelliganci.enabled = false;
		 HeliIntelliganci.GetComponent<HeliAIReturn2>().enabled = true;
	}

	public virtual void EnemyInstantiateActive (){
		EnemyActive.SetActive(true);
	}
	
	/// <summary>
	/// The object is deactivated, not destroyed.
	/// </summary>
	public virtual  void  HeliDestroy (){
		DestroyHeli.SetActive (false);
	}
	
	
}

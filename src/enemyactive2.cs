//This script is to instantiate the enemies that should be active in the "unknown area" 

using UnityEngine;

[System.Serializable]

public class enemyactive2 : MonoBehaviour
{
		//enemies to be activated
		public GameObject enemyLeft;
		public GameObject enemy3;
	    public GameObject enemy4;
	    public GameObject enemy5;
		private GameObject enemyIns3;
		private GameObject enemyIns4;
		private GameObject enemyIns5;
		
		
	

	
		void Start ()
		{
	
		}

	
		void Update ()		
		
		{
	
		}

	
	

	/// <summary>
	/// When the train's collider enters this zone, it spawns the three enemies at their named
	/// points. A new copy is spawned on every entry.
	/// </summary>
	void OnTriggerEnter(Collider box){
 
        if (box.gameObject.tag =="train") { 

			print ("true");
			
			//enemies
			enemyIns3 = (GameObject) Instantiate(enemy3,GameObject.Find("Enemy_Origin_pt3").transform.position, Quaternion.identity);
			enemyIns4 = (GameObject) Instantiate(enemy4,GameObject.Find("Enemy_Origin_pt4").transform.position, Quaternion.identity);
			enemyIns5 = (GameObject) Instantiate(enemy5,GameObject.Find("Enemy_Origin_pt5").transform.position, Quaternion.identity);
		}
		
		}
		
		}

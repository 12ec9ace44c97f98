//script to deactivate all enemies in the train.
using UnityEngine;

[System.Serializable]

public class enemydeactivation1 : MonoBehaviour
{

    //enemies to be deactivated
		public GameObject enemyLeft;
		public GameObject enemyLeft1;
		public GameObject enemyLeft2;
		
		
	
		void Start ()
		{
		
	
		}

		
		void Update ()		
		
		{
	
		}

	

	/// <summary>
	/// When the train's collider enters, the three assigned enemies are deactivated rather than
	/// destroyed, so they can be turned on again.
	/// </summary>
	void OnTriggerEnter(Collider box){
 
        if (box.gameObject.tag =="train") { 

			print ("true");
			
			enemyLeft.SetActive(false);
			enemyLeft1.SetActive(false);
			enemyLeft2.SetActive(false);
			
		}
		
		}
		
		}

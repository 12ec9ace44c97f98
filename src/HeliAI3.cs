using UnityEngine;

[System.Serializable]
public class HeliAI3 : MonoBehaviour {
	
	public float verticalDistance;
	
	public float maxMovementSpeed;
	
	public Transform target;
	public GameObject helitarget;
	
	public GameObject rope;
	
	public GameObject SecondPoint;

	/// <summary>
	/// Static, so it is shared by every HeliAI3 and kept across scene loads. It is true only for
	/// the first 5 s.
	/// </summary>
	public static bool heliArrival;
	public static bool heliEnemiesJumpOut;
	// Use this for initialization
	public void  Start (){
		heliArrival = true;
		Invoke("EnemiesJumpOut",11);
		Invoke("heliReadyToFly",5);
		Invoke("ShouldInstantiateHeliEnemy",5);
	}
	
	// Update is called once per frame
	public void  Update (){
		
		Vector3 heading = target.position - transform.position;
		
		heading.y -= verticalDistance;
		
		// The step is capped in any direction. With heading (10,0,0), maxMovementSpeed 5 and deltaTime
		// 0.02, the x step is min(0.08, 0.04) = 0.04.
		transform.position += Vector3.ClampMagnitude( heading * Time.deltaTime * 0.4f, maxMovementSpeed * Time.deltaTime * 0.4f );
	
	}
	public void  heliReadyToFly (){
		heliArrival = false;
		
	}
	
	public void  HeliSecondPoint (){
		

	}
	public void  EnemiesJumpOut (){
		heliEnemiesJumpOut = true;
	}

	public void  ShouldInstantiateHeliEnemy (){
		HeliScriptInvokes.shouldInstanteH_enemy = true;
			}

}

/*
 * Moves a helicopter toward a point verticalDistance below the target and drives three static
 * flags on timers. Start sets heliArrival, and Invoke schedules shouldInstanteH_enemy at 5 s,
 * clears heliArrival at 10 s and sets heliEnemiesJumpOut at 11 s. The flags are static, so every
 * instance shares them.
 */
using UnityEngine;

[System.Serializable]
public class HeliAI2 : MonoBehaviour {

	public float verticalDistance ;
	public float maxMovementSpeed ;
	public Transform target;
	public GameObject helitarget;
	public GameObject rope;
	public GameObject SecondPoint;
	[System.NonSerialized]
	public static bool heliArrival;
	[System.NonSerialized]
	public static bool heliEnemiesJumpOut;
	
	public virtual void Start() {
		// Each enabled instance resets heliArrival here, which overrides any earlier clear.
		heliArrival = true;
		Invoke("EnemiesJumpOut",11.0f);
		Invoke("heliReadyToFly", 10);
		Invoke("ShouldInstantiateHeliEnemy", 5.0f);
	}
	
	public virtual void Update() {
		Vector3 distance =  target.position - this.transform.position;
        // Subtracting verticalDistance puts the goal below the target: with target y 20 and
        // verticalDistance 5, the helicopter heads for y 15.
        distance.y -= verticalDistance ;

            // The move is capped at maxMovementSpeed per second in any direction. With distance (10,0,0),
            // deltaTime 0.02 and maxMovementSpeed 5, the move is 0.1 on x, not 0.2.
            transform.position = transform.position
                + Vector3.ClampMagnitude(distance * Time.deltaTime,
                    maxMovementSpeed * Time.deltaTime);		

	}




	public virtual void  heliReadyToFly (){
		heliArrival = false;
	}
	
	public virtual void HeliSecondPoint () {
	}
	
	public virtual void EnemiesJumpOut () {
		heliEnemiesJumpOut = true;
	}
	
	public virtual void ShouldInstantiateHeliEnemy () {
		HeliScriptInvokes.shouldInstanteH_enemy = true;
	}
}

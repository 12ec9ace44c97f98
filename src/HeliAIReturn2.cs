/*
 * Moves a helicopter toward a point verticalDistance above the target, with the move capped at
 * maxMovementSpeed per second. On every frame it also clears the two shared enemy-spawn flags.
 */
using UnityEngine;

[System.Serializable]
public class HeliAIReturn2 : MonoBehaviour {

	public float verticalDistance ;
        public float maxMovementSpeed ;
        public Transform target;
	[System.NonSerialized]
	public static bool heliDepart = false;
	public GameObject heliChild;

	public virtual void Start() {
		heliDepart = false;
		
	}

	public virtual void Update() {
			       Vector3 distance =  target.position - this.transform.position;
        // Adding verticalDistance puts the goal above the target: with target y 0 and
        // verticalDistance 30, it heads for y 30.
        distance.y += verticalDistance ;

            transform.position = transform.position
                + Vector3.ClampMagnitude(distance * Time.deltaTime,
                    maxMovementSpeed * Time.deltaTime);
					
					// These two flags are reset on each frame while this component runs, so
					// anything that sets them again is undone on the next frame.
					HeliAI2.heliEnemiesJumpOut = false;
					HeliScriptInvokes.shouldInstanteH_enemy=false;		
		}
}

/*
 * Copies a target's position every frame, and its facing too when faceForward is set.
 */
using UnityEngine;

[System.Serializable]
public class FollowTransform : MonoBehaviour {
	public Transform targetTransform;
	public bool faceForward;
	
	private Transform thisTransform;
	
	// Use this for initialization
	public virtual void  Start (){
		thisTransform = transform;
	}
	
	public virtual void  Update (){
		// targetTransform must be assigned before the first Update, or this line throws.
		thisTransform.position = targetTransform.position;
		if(faceForward)
			thisTransform.forward = targetTransform.forward;
	}
}

/*
 * Runs a sniper enemy from two distances: playerForDist to enemyForDist, and this transform to the
 * tagged player. Beyond enemyActivationDistance nothing happens. Within sniperOutRange, the enemy
 * stops its aiming animations, attacks inside attackDist, or gets its speed back. Outside that
 * range it plays an aiming or ready animation. Attack turns the model toward the player, spawns
 * the flame, and raycasts to the player; a hit on the player lowers GameManager.MAX_HEALTH.
 */
using UnityEngine;

[System.Serializable]
public class SniperEnemyAI2 : MonoBehaviour {	
	public float reducehealth = 0.5f;
	public AnimationClip pointingGunAnim;
	public AnimationClip dyingOnBackAnim;
	public AnimationClip dyingOnBeltAnim;
	public AnimationClip idleAnim;
	public AnimationClip attackAnim;
	public AnimationClip fireReadyAnim;
	public GameObject damageGO;
	private float nextFire ;
	private float fireRate = 0.2f;
	private float bulletSpeed = 10.0f;
	public AudioClip zombieFootStep;
	public AudioClip zombieAttack1;
	public AudioClip zombieAttack2;
	public AudioClip playerHit1;
	public AudioClip playerHit2;
	public GameManager gameManager_var;
	public Transform player;
	public Transform model;
	private Transform _me;
	public Transform enemyForDist;
	public Transform playerForDist;
	public Transform checkHitByEnemy;
	private float tempspeed;
	public float localSpeed = 5.0f;
	public float attackDist = 5; 
	private float time;
	private float alpha;
	public float sniperOutRange;
	private bool isZombieHit;
	private bool isZombieRun;
	[System.NonSerialized]
	public static bool isZombieHitPlayer;
	public bool isDrawBloodTexture;
	public Transform target;
	public Texture bloodTexture;		
	public int enemyActivationDistance = 30;
	public GameObject flame;
	public Transform flamePos;
	public GameObject camera1;
	float damage = 0.5f;
	
	    // Use this for initialization
    public virtual void  Start (){
		print ("Start");
        // Both lookups throw if no object tagged Player or named PlayerSoldier exists when Start
        // runs.
        player = GameObject.FindWithTag("Player").transform;
		playerForDist = GameObject.Find("PlayerSoldier").transform;
		// Saves the starting speed so it can be restored after the attack branch sets localSpeed
		// to 0.
		tempspeed = localSpeed;
         if (!_me)
            _me = this.transform;
			 // The ready and attack clips play once and stop, while idle loops.
			 model.animation[fireReadyAnim.name].wrapMode = WrapMode.Once;
             model.animation[attackAnim.name].wrapMode = WrapMode.Once;
             model.animation[idleAnim.name].wrapMode = WrapMode.Loop;
    }

    // Update is called once per frame
    public virtual void  Update (){
        //Distance between player and enemu for Activation/Deactivation Sniper Enemy
        if (Vector3.Distance(playerForDist.position, enemyForDist.position) > enemyActivationDistance)
            return;
			// Inside sniperOutRange, measured between the two ForDist transforms, the enemy leaves
			// its aiming state for attack or pursuit.
			if (Vector3.Distance(playerForDist.position, enemyForDist.position) <= sniperOutRange ) {
			if(!model.animation.IsPlaying(dyingOnBackAnim.name) || !model.animation.IsPlaying(dyingOnBeltAnim.name))
			rigidbody.constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
			// While a death clip plays, all rotation and movement are frozen.
			if(model.animation.IsPlaying(dyingOnBackAnim.name) || model.animation.IsPlaying(dyingOnBeltAnim.name)){
				rigidbody.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezePositionX;
				print("Yesss  1");
			}
				
			// An aiming clip still playing is stopped first, so the enemy attacks only on a later
			// frame.
			if(model.animation.IsPlaying(pointingGunAnim.name) || model.animation.IsPlaying(fireReadyAnim.name)){
				model.animation.Stop(pointingGunAnim.name);
				model.animation.Stop(fireReadyAnim.name);
				print("Yesss  2");				
			}
			 
			else if(Vector3.Distance(_me.position,player.position) <= attackDist) {
				// The enemy holds still while attacking, with speed 0 and position frozen below.
				localSpeed = 0;
				if( !model.animation.IsPlaying("Daying_on_belt") || !model.animation.IsPlaying("Daying_squat"))
				Attack();
				rigidbody.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezePositionX;
				print("Yesss  3");
			}
			
            else{
				// Outside attack range the attack clip's layer drops to -1, and speed returns to
				// its saved value.
				model.animation[attackAnim.name].layer = -1;
				localSpeed = tempspeed ;
				print("Yesss  4");
			}
        }   
		else if(Vector3.Distance(_me.position,player.position) <= sniperOutRange ) {
				// Layer 2 lets the pointing clip override clips on lower layers.
				model.animation[pointingGunAnim.name].layer = 2;
				if( !model.animation.IsPlaying("Daying_on_belt"))
				model.animation.Play(pointingGunAnim.name);
				}
		else
		{
				rigidbody.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezePositionX;
				// Layer 3 puts the ready clip above both the pointing and attack layers.
				model.animation[fireReadyAnim.name].layer = 3;
				if( !model.animation.IsPlaying("Daying_squat"))
				model.animation.Play(fireReadyAnim.name);
				print("Yesss  5");
		}   
    }

	public virtual void Attack() {
		
		// Returns early while a death clip plays, so a dying enemy neither fires nor deals damage.
		if(model.animation.IsPlaying("Daying_on_belt") || model.animation.IsPlaying("Daying_squat"))
		return;
	
		model.animation.Play(attackAnim.name);
		GameObject bullet = (GameObject) Instantiate(flame,flamePos.position,flamePos.rotation);
		Destroy(bullet, 0.0000007f);
		
		model.animation[attackAnim.name].layer = 1;
		// The model turns a fraction of the way toward the player each frame. At deltaTime 0.02
		// that fraction is 9 × 0.02 = 0.18 of the remaining turn.
		model.rotation = Quaternion.Slerp(model.rotation, Quaternion.LookRotation(player.position - model.position ), Time.deltaTime*9.0f ) ;
        // Keeps only the yaw, so the model stays upright even when the player is higher or lower.
        model.eulerAngles = new Vector3(0, model.eulerAngles.y, 0);
		Vector3 velocity = model.TransformDirection( 0,0, localSpeed ) ;
		isZombieRun = false;
        // isZombieHit lets only one ZombieHitPlayer call be pending at a time, and ZombieHitPlayer
        // clears it 0.5 s later.
        if (!isZombieHit)
        {
            isZombieHit = true;			
            Invoke("ZombieHitPlayer", 0.5f);
        }
		
		
			Vector3 direction = player.position - flamePos.position;

		RaycastHit hit;
		int rand = Random.Range(0, 5);
		
		// The ray stops at the first collider between flamePos and the player, so cover blocks the
		// shot.
		if (Physics.Raycast(flamePos.position, direction, out hit))
			{
				if(hit.collider.tag == "Player")
				{
					// This runs on every frame that Attack hits. At 60 frames per second and
					// reducehealth 0.5, that removes 30 from MAX_HEALTH per second.
					GameManager.MAX_HEALTH -= reducehealth;
					print ("ray");
					Vector3 incomingVec = hit.point - transform.position;

					Vector3 reflectVec = Vector3.Reflect(incomingVec, hit.normal);

					// These debug lines show the shot and its reflection in the editor's Scene
					// view only.
					Debug.DrawLine(transform.position, hit.point, Color.red);

					Debug.DrawRay(hit.point, reflectVec, Color.green);
				}
			}
	}	
	
	

    public virtual void ZombieHitPlayer() {
        // The integer Random.Range excludes its upper bound, so this returns 0 or 1, and each
        // sound is picked about half the time.
        if (Random.Range(0, 2) == 0)
            audio.PlayOneShot(zombieAttack1, 2);
        else
            audio.PlayOneShot(zombieAttack2, 2);
        isZombieHit = false;
		
    }
    public virtual void ZombieRun() {

    }

 
    public  virtual void  PlayerHit (){
        // Plays the clip at volume scale 2.
        audio.PlayOneShot(playerHit1, 2);
    }
	
	
	
	public virtual  void  ForDrawingBloodTexture (){
		// Clears the flag that marks the blood texture for drawing.
		isDrawBloodTexture = false;
	}
}

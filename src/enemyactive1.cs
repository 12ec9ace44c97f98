//this skript includes all the enemyGameobjects. 
using UnityEngine;

/// <summary>
/// The prefab fields below are filled in the Inspector. Each enemyN or enemy3_N is spawned at the
/// scene object named "Enemy_Origin_ptN" or "Enemy_Origin_pt3_N", which is looked up by name only
/// when its trigger fires.
/// </summary>
[System.Serializable]

public class enemyactive1 : MonoBehaviour
{
		
		//the enemies to be activated
		public GameObject enemy1;
		public GameObject enemy2;
		public GameObject enemy3;
		public GameObject enemy4;
		public GameObject enemy5;
		public GameObject enemy6;
		public GameObject enemy7;
		public GameObject enemy8;
		public GameObject enemy9;
		public GameObject enemy10;
		public GameObject enemy11;
		public GameObject enemy12;
		public GameObject enemy13;
		public GameObject enemy14;
		public GameObject enemy15;
		public GameObject enemy16;
		public GameObject enemy17;
		public GameObject enemy18;
		public GameObject enemy19;
		public GameObject enemy21;
		public GameObject enemy20;
		public GameObject enemy22;
		public GameObject enemy23;
		public GameObject enemy24;
		public GameObject enemy25;
		public GameObject enemy26;
		public GameObject enemy27;
		public GameObject enemy32;
		public GameObject enemy37;
		public GameObject enemy38;
		public GameObject enemy39;
		public GameObject enemy40;
		public GameObject enemy41;
		public GameObject enemy42;
		public GameObject enemy43;
		public GameObject enemy44;
		public GameObject enemy3_3;
		public GameObject enemy3_1;
		public GameObject enemy3_2;
		public GameObject enemy3_4;
		public GameObject enemy3_5;
		public GameObject enemy3_6;
		public GameObject enemy3_7;

		/// <summary>
		/// Each enemyIns field holds the clone from the latest Instantiate of the matching prefab,
		/// so a later trigger tag can Destroy it. Reading .gameObject on a field that was never
		/// assigned throws. The tag that spawns a clone must therefore be entered before any tag
		/// that destroys it.
		/// </summary>
		private GameObject enemyIns1;
		private GameObject enemyIns2;
		private GameObject enemyIns3;
		private GameObject enemyIns4;
		private GameObject enemyIns5;
		private GameObject enemyIns6;
		private GameObject enemyIns7;
		private GameObject enemyIns8;
		private GameObject enemyIns9;
		private GameObject enemyIns10;
		private GameObject enemyIns11;
		private GameObject enemyIns12;
		private GameObject enemyIns13;
		private GameObject enemyIns14;
		private GameObject enemyIns15;
		private GameObject enemyIns16;
		private GameObject enemyIns17;
		private GameObject enemyIns18;
		private GameObject enemyIns19;
		private GameObject enemyIns20;
		private GameObject enemyIns21;
		private GameObject enemyIns22;
		private GameObject enemyIns23;
		private GameObject enemyIns24;
		private GameObject enemyIns25;
		private GameObject enemyIns26;
		private GameObject enemyIns27;
		private GameObject enemyIns32;
		private GameObject enemyIns37;
		private GameObject enemyIns38;
		private GameObject enemyIns39;
		private GameObject enemyIns40;
		private GameObject enemyIns41;
		private GameObject enemyIns42;
		private GameObject enemyIns43;
		private GameObject enemyIns44;
		private GameObject enemyIns3_3;
		private GameObject enemyIns3_1;
		private GameObject enemyIns3_2;
		private GameObject enemyIns3_4;
		private GameObject enemyIns3_5;
		private GameObject enemyIns3_6;
		private GameObject enemyIns3_7;
		
		//several varibles to trigger different situations
	    public Transform target;
		/// <summary>
		/// The train stays hidden from Start until the "cube9_11" tag shows it, and "cube9last"
		/// hides it again.
		/// </summary>
		public GameObject train;
		/// <summary>
		/// Start, "cube7" and "cube9_11" switch this light on. Only "cube8_1" switches it off.
		/// </summary>
		public Light lght;
		public GameObject helidis;
		/// <summary>
		/// These icon flags are read by OnGUI on every GUI pass. Trigger tags set them, and
		/// texture1 clears all three together.
		/// </summary>
		public bool right;
		public bool left;
		public bool up;
	
		//three textures for icons
		public Texture righttex;
		public Texture lefttex;
		public Texture uptex;
	
		//set some objects and varibles in the start state
		void Start ()
		{
		// Hiding the train and clearing the flags here means no icon and no train show when the
		// scene begins.
		train.SetActive(false);
		lght.enabled =true;
		right = false;
		left = false;
		up = false;
		
			
		}
		
		//-------------------------------------------------------------------------------
		void Update()		
		
		{
		

		}

	
	


	
	//destroy and instantiate different situations
	void OnTriggerEnter(Collider box){
 
        // Every tag is tested with its own if rather than else-if. A collider has one tag, so at
        // most one block runs for each entry into the trigger.
        if (box.gameObject.tag =="cube") { 

			print ("true");   			
			Destroy(enemyIns43.gameObject);
			Destroy(enemyIns43.gameObject);
			// GameObject.Find only finds active objects. If the named spawn point is missing or
			// inactive it returns null, and the .transform access throws before anything spawns.
			// Quaternion.identity spawns the clone unrotated, whatever the spawn point's own
			// rotation is.
			enemyIns1 = (GameObject) Instantiate(enemy1,GameObject.Find("Enemy_Origin_pt1").transform.position, Quaternion.identity);
			enemyIns2 = (GameObject) Instantiate(enemy2,GameObject.Find("Enemy_Origin_pt2").transform.position, Quaternion.identity);
			enemyIns3_3 = (GameObject) Instantiate(enemy3_3,GameObject.Find("Enemy_Origin_pt3_3").transform.position,Quaternion.identity);
			enemyIns3_1 = (GameObject) Instantiate(enemy3_1,GameObject.Find("Enemy_Origin_pt3_1").transform.position,Quaternion.identity);
		}

        if (box.gameObject.tag =="cube1") {     
			

			right = true;
			// Invoke calls texture1 by its string name after 2 seconds, so renaming that method
			// stops the icons from clearing, with no compile error. Each tag schedules its own
			// call. For example, "cube1" at t=0 sets right and "cube2" at t=1 sets left. The call
			// queued at t=0 runs at t=2 and clears both flags, so the left icon shows for only 1
			// second.
			Invoke ("texture1", 2);
			enemyIns3 = (GameObject) Instantiate(enemy3,GameObject.Find("Enemy_Origin_pt3").transform.position, Quaternion.identity);
			enemyIns4 = (GameObject) Instantiate(enemy4,GameObject.Find("Enemy_Origin_pt4").transform.position, Quaternion.identity);
			enemyIns5 = (GameObject) Instantiate(enemy5,GameObject.Find("Enemy_Origin_pt5").transform.position, Quaternion.identity);
			enemyIns3_2 = (GameObject) Instantiate(enemy3_2,GameObject.Find("Enemy_Origin_pt3_2").transform.position, Quaternion.identity);
        }

	    if (box.gameObject.tag =="cube2") { 
		
			left = true;
			Invoke ("texture1", 2);
			
			// This removes the enemy3_3 clone spawned by the "cube" tag.
			Destroy(enemyIns3_3.gameObject);
			enemyIns6 = (GameObject) Instantiate(enemy6,GameObject.Find("Enemy_Origin_pt6").transform.position,Quaternion.identity);
			enemyIns7 = (GameObject) Instantiate(enemy7,GameObject.Find("Enemy_Origin_pt7").transform.position,Quaternion.identity);
			enemyIns8 = (GameObject) Instantiate(enemy8,GameObject.Find("Enemy_Origin_pt8").transform.position,Quaternion.identity);
     
		}

	    if (box.gameObject.tag =="cubedis3") { 
		
			// "cubedis3" removes the four clones spawned by the "cube" tag.
			Destroy (enemyIns1.gameObject);
			Destroy(enemyIns2.gameObject);
			Destroy(enemyIns3_1.gameObject);
			Destroy(enemyIns3_3.gameObject);
		}
		
		if (box.gameObject.tag =="cubedis4") { 
		
			// This removes three of the clones from "cube1". Its enemy3_2 clone is removed by
			// "cube3" instead.
			Destroy(enemyIns3.gameObject);
			Destroy(enemyIns4.gameObject);
			Destroy(enemyIns5.gameObject);
		}
		
				if (box.gameObject.tag =="cubedis5") { 
		
		}

				if (box.gameObject.tag =="cubedis6") { 
		
		// This removes the three clones spawned by "cube2".
		Destroy(enemyIns6.gameObject);
		Destroy(enemyIns7.gameObject);
		Destroy(enemyIns8.gameObject);
		}

			if (box.gameObject.tag =="cubedis7") { 
		
		// This removes the three clones spawned by "cube3".
		Destroy(enemyIns3_4.gameObject);
		Destroy(enemyIns9.gameObject);
		Destroy(enemyIns10.gameObject);
		}

	   if (box.gameObject.tag =="cube3") { 
		
			right = true;
			Invoke ("texture1", 2);
			enemyIns3_4 = (GameObject) Instantiate(enemy3_4,GameObject.Find("Enemy_Origin_pt3_4").transform.position,Quaternion.identity);
			enemyIns9 = (GameObject) Instantiate(enemy9,GameObject.Find("Enemy_Origin_pt9").transform.position,Quaternion.identity);
			enemyIns10 = (GameObject) Instantiate(enemy10,GameObject.Find("Enemy_Origin_pt10").transform.position,Quaternion.identity);

			// These clones come from "cube" (3_1) and "cube1" (3_2), so both of those tags must
			// have been entered first.
			Destroy (enemyIns3_1.gameObject);
			Destroy(enemyIns3_2.gameObject);

		
		}	
		
	   	   if (box.gameObject.tag =="cube4") { 
		
			right = true;
			// Setting right and up together shows two icons at once until texture1 clears them.
			up = true;
			Invoke ("texture1", 2);
			
			
			enemyIns11 = (GameObject) Instantiate(enemy11,GameObject.Find("Enemy_Origin_pt11").transform.position,Quaternion.identity);
			enemyIns12 = (GameObject) Instantiate(enemy12,GameObject.Find("Enemy_Origin_pt12").transform.position,Quaternion.identity);
			enemyIns13 = (GameObject) Instantiate(enemy13,GameObject.Find("Enemy_Origin_pt13").transform.position,Quaternion.identity);
			
			enemyIns3_5 = (GameObject) Instantiate(enemy3_5,GameObject.Find("Enemy_Origin_pt3_5").transform.position,Quaternion.identity);
			enemyIns3_6 = (GameObject) Instantiate(enemy3_6,GameObject.Find("Enemy_Origin_pt3_6").transform.position,Quaternion.identity);
			enemyIns3_7 = (GameObject) Instantiate(enemy3_7,GameObject.Find("Enemy_Origin_pt3_7").transform.position,Quaternion.identity);
			enemyIns27 = (GameObject) Instantiate(enemy27,GameObject.Find("Enemy_Origin_pt27").transform.position,Quaternion.identity);
			
		
		}
		
		
		  if (box.gameObject.tag =="cube5") { 
		
			right = true;
			Invoke ("texture1", 2);
		
			enemyIns14 = (GameObject) Instantiate(enemy14,GameObject.Find("Enemy_Origin_pt14").transform.position,Quaternion.identity);
			enemyIns15 = (GameObject) Instantiate(enemy15,GameObject.Find("Enemy_Origin_pt15").transform.position,Quaternion.identity);
			enemyIns16 = (GameObject) Instantiate(enemy16,GameObject.Find("Enemy_Origin_pt16").transform.position,Quaternion.identity);
			
			// "cube5" removes all seven clones that "cube4" spawned.
			Destroy(enemyIns11.gameObject);
			Destroy(enemyIns12.gameObject);
			Destroy(enemyIns13.gameObject);
			Destroy(enemyIns3_5.gameObject);
			Destroy(enemyIns3_6.gameObject);
			Destroy(enemyIns3_7.gameObject);
			Destroy(enemyIns27.gameObject);
		
		}
		
		
		//in situation "cube7" a light is enabled and some enemies will be spawned.
		//Some enemyGameobjects are destroyed before this.  
		if (box.gameObject.tag =="cube7") { 
		
		lght.enabled = true;
		right = true;
		Invoke ("texture1", 2);
		// The clones 41 and 42 exist only after the "cube6" tag has run.
		Destroy(enemyIns41.gameObject);
		Destroy(enemyIns42.gameObject);
		
		//enemies are instantiated in this situation
		enemyIns22 = (GameObject) Instantiate(enemy22,GameObject.Find("Enemy_Origin_pt22").transform.position,Quaternion.identity);
		enemyIns23 = (GameObject) Instantiate(enemy23,GameObject.Find("Enemy_Origin_pt23").transform.position,Quaternion.identity);
		enemyIns24 = (GameObject) Instantiate(enemy24,GameObject.Find("Enemy_Origin_pt24").transform.position,Quaternion.identity);
		enemyIns25 = (GameObject) Instantiate(enemy25,GameObject.Find("Enemy_Origin_pt25").transform.position,Quaternion.identity);
			
		}

		
			if (box.gameObject.tag =="cube6") { 
		
			
			left = true;
			Invoke ("texture1", 2);
			
			enemyIns41 = (GameObject) Instantiate(enemy41,GameObject.Find("Enemy_Origin_pt41").transform.position,Quaternion.identity);
			enemyIns42 = (GameObject) Instantiate(enemy42,GameObject.Find("Enemy_Origin_pt42").transform.position,Quaternion.identity);
			
			// This removes the three clones spawned by "cube5".
			Destroy(enemyIns14.gameObject);
			Destroy(enemyIns15.gameObject);
			Destroy(enemyIns16.gameObject);
			Destroy(enemyIns27.gameObject);
		
		}
		
		 if (box.gameObject.tag =="cube9_1") { 
		
			
			up = true;
			Invoke ("texture1", 2);
			
			// Of these four, "cube9_11" later removes 18, 19 and 21, and "cube9" removes 20.
			enemyIns18 = (GameObject) Instantiate(enemy18,GameObject.Find("Enemy_Origin_pt18").transform.position,Quaternion.identity);
			enemyIns19 = (GameObject) Instantiate(enemy19,GameObject.Find("Enemy_Origin_pt19").transform.position,Quaternion.identity);
			enemyIns20 = (GameObject) Instantiate(enemy20,GameObject.Find("Enemy_Origin_pt20").transform.position,Quaternion.identity);
			enemyIns21 = (GameObject) Instantiate(enemy21,GameObject.Find("Enemy_Origin_pt21").transform.position,Quaternion.identity);
		
		}
		
		if (box.gameObject.tag =="cube8") { 
		
			right = true;
			left = true;
			Invoke ("texture1", 2);
			enemyIns26 = (GameObject) Instantiate(enemy26,GameObject.Find("Enemy_Origin_pt26").transform.position,Quaternion.identity);
			enemyIns17 = (GameObject) Instantiate(enemy17,GameObject.Find("Enemy_Origin_pt17").transform.position,Quaternion.identity);
		
			// Removes the pair from "cube6".
			Destroy(enemyIns41.gameObject);
			Destroy(enemyIns42.gameObject);
		

		
		
		}
		
		if (box.gameObject.tag =="cube9_11") { 
		     // The train is shown and the light is forced on, whatever "cube8_1" did before.
		     train.SetActive(true);
			 lght.enabled =true;

		Destroy(enemyIns18.gameObject);
		Destroy(enemyIns19.gameObject);
		Destroy(enemyIns21.gameObject);
		
		
		
		}
		
		if (box.gameObject.tag =="cube9last") { 
		
		// This removes clones 37 to 39 from "cube9". Clones 40 and 44 are not destroyed anywhere
		// in this class.
		train.SetActive(false);
		Destroy(enemyIns37.gameObject);
		Destroy(enemyIns38.gameObject);
		Destroy(enemyIns39.gameObject);
		
	
		
		}
		
		if (box.gameObject.tag =="cube9") { 
		// Clone 20 comes from "cube9_1", so that tag must be entered before this one.
		Destroy(enemyIns20.gameObject);
			left = true;
			Invoke ("texture1", 2);
			enemyIns37 = (GameObject) Instantiate(enemy37,GameObject.Find("Enemy_Origin_pt37").transform.position,Quaternion.identity);
			enemyIns38 = (GameObject) Instantiate(enemy38,GameObject.Find("Enemy_Origin_pt38").transform.position,Quaternion.identity);
			enemyIns39 = (GameObject) Instantiate(enemy39,GameObject.Find("Enemy_Origin_pt39").transform.position,Quaternion.identity);
			enemyIns40 = (GameObject) Instantiate(enemy40,GameObject.Find("Enemy_Origin_pt40").transform.position,Quaternion.identity);
			enemyIns43 = (GameObject) Instantiate(enemy43,GameObject.Find("Enemy_Origin_pt43").transform.position,Quaternion.identity);
			enemyIns44 = (GameObject) Instantiate(enemy44,GameObject.Find("Enemy_Origin_pt44").transform.position,Quaternion.identity);
		
		}
		
		if (box.gameObject.tag =="cube8_1") { 
				// This is the only place the light is switched off.
				lght.enabled = false;
				
				
				
		}
						
	
		
		}
		
	


		/// <summary>
		/// texture1 clears all three icon flags at once, no matter which tag set them. It is
		/// reached only through the delayed Invoke calls.
		/// </summary>
		void texture1()
		{
		
		left =false;
		up = false;
		right = false;
		
		}
		
		void texture21()
		{
		}

	
		//-------------------------------------------------------------------------------
		//create the icons with using the OnGUI method
		void OnGUI()
		{


     	if(right)
		{ 
		// The icon rectangle scales with the screen. On 1920x1080 the right icon sits at x=1152,
		// y=324, size 288x162. The left icon uses the same size at x=384. The up icon is at x=864,
		// y=162, size 230.4x162. None of the three overlap.
		GUI.DrawTexture(new Rect(Screen.width*0.6f ,Screen.height*0.3f,Screen.width*0.15f , Screen.height*0.15f), righttex);
		}

		if(left)
		{
		GUI.DrawTexture(new Rect(Screen.width*0.2f ,Screen.height*0.3f,Screen.width*0.15f , Screen.height*0.15f), lefttex);
		}

		if(up)
		{

		GUI.DrawTexture(new Rect(Screen.width*0.45f ,Screen.height*0.15f,Screen.width*0.12f , Screen.height*0.15f), uptex);
		}

		
		}
		
	
}

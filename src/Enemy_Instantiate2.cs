/*
 * Spawns nineteen enemy prefabs at named scene points when the component starts, parents that
 * first wave to one ship object, and then checks every slot each frame. When a slot's instance is
 * gone, Update schedules that slot's TopEnemyInvoke method by name after a fixed delay. That
 * method spawns a replacement, reopens the slot and adds one to the slot's counter. Once a counter
 * equals enemylimit, Update cancels the pending call for that slot, which ends its respawns. The
 * per-slot fields (prefab, instance, flag, counter) are linked only by the number they share.
 */
using UnityEngine;

[System.Serializable]
public class Enemy_Instantiate2 : MonoBehaviour {
	/// <summary>
	/// Respawn counters, one per slot. Each TopEnemyInvoke call adds one, and Update compares the
	/// counter with enemylimit. They start at zero unless a value is set in the Inspector.
	/// </summary>
	public int count1;
	public int count2;
	public int count3;
	public int count4;
	public int count5;

	public int count6;
	public int count7;
	public int count8;
	public int count9;
	public int count10;

	public int count11;
	public int count12;
	public int count13;
	public int count14;
	public int count15;

	public int count16;
	public int count17;
	public int count18;
	public int count19;

	/// <summary>
	/// Number of respawns each slot may make. With 2: the enemy spawned in Start dies, the respawn
	/// (count 1) dies, the respawn (count 2) dies, Update schedules a third call and cancels it on
	/// the next frame because the count equals 2. Each slot therefore yields at most three enemies.
	/// </summary>
	public int enemylimit = 2;


	/// <summary>
	/// Parent for every enemy spawned in Start and for slots 1 and 2 when they respawn, so those
	/// enemies move with its transform.
	/// </summary>
	public GameObject EnemyShip4;
	/// <summary>
	/// Prefabs, one per slot; slot n spawns enemy n.
	/// </summary>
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


	/// <summary>
	/// Live instance for each slot. Update tests it with == null, which for a UnityEngine.Object is
	/// also true once the object has been destroyed, so a killed enemy counts as an empty slot.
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

	/// <summary>
	/// Per-slot gate; true means no respawn is pending. Update clears it when it schedules a
	/// respawn, so the Invoke is queued only once, and the TopEnemyInvoke method sets it back after
	/// spawning.
	/// </summary>
	public bool startInsEnemy1 = true;
	public bool startInsEnemy2 = true;
	public bool startInsEnemy3 = true;
	public bool startInsEnemy4 = true;
	public bool startInsEnemy5 = true;

	public bool startInsEnemy6 = true;
	public bool startInsEnemy7 = true;
	public bool startInsEnemy8 = true;
	public bool startInsEnemy9 = true;
	public bool startInsEnemy10 = true;

	public bool startInsEnemy11 = true;
	public bool startInsEnemy12 = true;
	public bool startInsEnemy13 = true;
	public bool startInsEnemy14 = true;
	public bool startInsEnemy15 = true;

	public bool startInsEnemy16 = true;
	public bool startInsEnemy17 = true;
	public bool startInsEnemy18 = true;
	public bool startInsEnemy19 = true;     


	// Use this for initialization
	public void  Start (){
		// GameObject.Find looks up an active object by exact name and returns null when none
		// matches. A missing spawn point therefore throws here and stops the rest of Start. Each
		// enemy spawns at the point's world position with no rotation.
		enemyIns1 = (GameObject)Instantiate(enemy1,GameObject.Find("Enemy_Origin_pt112").transform.position,Quaternion.identity); 
		// Setting the parent keeps the world position just given, and from then on the enemy
		// follows EnemyShip4.
		enemyIns1.transform.parent = EnemyShip4.transform;

		enemyIns2 = (GameObject)Instantiate(enemy2,GameObject.Find("Enemy_Origin_pt22").transform.position,Quaternion.identity); 
		enemyIns2.transform.parent = EnemyShip4.transform;


		enemyIns3 = (GameObject)Instantiate(enemy3,GameObject.Find("Enemy_Origin_pt33").transform.position,Quaternion.identity); 
		enemyIns3.transform.parent = EnemyShip4.transform;


		enemyIns4 = (GameObject)Instantiate(enemy4,GameObject.Find("Enemy_Origin_pt44").transform.position,Quaternion.identity); 
		enemyIns4.transform.parent = EnemyShip4.transform;

		enemyIns5 = (GameObject)Instantiate(enemy5,GameObject.Find("Enemy_Origin_pt55").transform.position,Quaternion.identity); 
		enemyIns5.transform.parent = EnemyShip4.transform;

		enemyIns6 = (GameObject)Instantiate(enemy6,GameObject.Find("Enemy_Origin_pt66").transform.position,Quaternion.identity); 
		enemyIns6.transform.parent = EnemyShip4.transform;

		enemyIns7 = (GameObject)Instantiate(enemy7,GameObject.Find("Enemy_Origin_pt77").transform.position,Quaternion.identity); 
		enemyIns7.transform.parent = EnemyShip4.transform;

		enemyIns8 = (GameObject)Instantiate(enemy8,GameObject.Find("Enemy_Origin_pt88").transform.position,Quaternion.identity);
		enemyIns8.transform.parent = EnemyShip4.transform;

		enemyIns9 = (GameObject)Instantiate(enemy9,GameObject.Find("Enemy_Origin_pt99").transform.position,Quaternion.identity); 
		enemyIns9.transform.parent = EnemyShip4.transform;

		enemyIns10 = (GameObject)Instantiate(enemy10,GameObject.Find("Enemy_Origin_pt100").transform.position,Quaternion.identity); 
		enemyIns10.transform.parent = EnemyShip4.transform;

		enemyIns11 = (GameObject)Instantiate(enemy11,GameObject.Find("Enemy_Origin_pt111").transform.position,Quaternion.identity); 
		enemyIns11.transform.parent = EnemyShip4.transform;

		enemyIns12 = (GameObject)Instantiate(enemy12,GameObject.Find("Enemy_Origin_pt122").transform.position,Quaternion.identity); 
		enemyIns12.transform.parent = EnemyShip4.transform;

		enemyIns13 = (GameObject)Instantiate(enemy13,GameObject.Find("Enemy_Origin_pt133").transform.position,Quaternion.identity); 
		enemyIns13.transform.parent = EnemyShip4.transform;

		enemyIns14 = (GameObject)Instantiate(enemy14,GameObject.Find("Enemy_Origin_pt144").transform.position,Quaternion.identity); 
		enemyIns14.transform.parent = EnemyShip4.transform;

		enemyIns15 = (GameObject)Instantiate(enemy15,GameObject.Find("Enemy_Origin_pt155").transform.position,Quaternion.identity); 
		enemyIns15.transform.parent = EnemyShip4.transform;

		enemyIns16 = (GameObject)Instantiate(enemy16,GameObject.Find("Enemy_Origin_pt166").transform.position,Quaternion.identity); 
		enemyIns16.transform.parent = EnemyShip4.transform;

		enemyIns17 = (GameObject)Instantiate(enemy17,GameObject.Find("Enemy_Origin_pt177").transform.position,Quaternion.identity); 
		enemyIns17.transform.parent = EnemyShip4.transform;

		enemyIns18 = (GameObject)Instantiate(enemy18,GameObject.Find("Enemy_Origin_pt188").transform.position,Quaternion.identity); 
		enemyIns18.transform.parent = EnemyShip4.transform;

		enemyIns19 = (GameObject)Instantiate(enemy19,GameObject.Find("Enemy_Origin_pt199").transform.position,Quaternion.identity); 
		enemyIns19.transform.parent = EnemyShip4.transform;



	}
	
	// Update is called once per frame
	public void  Update (){
		// Every block below follows one pattern, with only the number and the delay changing. An
		// empty slot with no pending call schedules a respawn. Otherwise, a slot whose counter has
		// reached enemylimit has its pending call cancelled.
		if (enemyIns1 == null && startInsEnemy1) {
			// Invoke finds the method by its name when it runs, so renaming a TopEnemyInvoke
			// method without changing this string leaves the slot without respawns.
			Invoke("TopEnemyInvoke1",4);
			// Cleared at once so that later frames, while the slot is still empty, do not queue
			// the same call again.
			startInsEnemy1 = false;
		}else if(count1 == enemylimit){
			// Reached only while the slot is filled or a call is already pending. In the pending
			// case this is the frame after scheduling, so the final queued respawn is dropped. The
			// test is equality, so a counter already above enemylimit never cancels.
			CancelInvoke("TopEnemyInvoke1");
		}


		if (enemyIns2 == null && startInsEnemy2) {
			// Delays differ per slot: 1 s for slots 2 and 13 to 19, 4 s for slots 1 and 4 to 6, 6
			// s for slot 3, and 8 s for slots 7 to 12.
			Invoke("TopEnemyInvoke2",1);
			startInsEnemy2 = false;
		}else if(count2 == enemylimit){
			CancelInvoke("TopEnemyInvoke2");
		}


		if (enemyIns3 == null && startInsEnemy3) {
			Invoke("TopEnemyInvoke3",6);
			startInsEnemy3 = false;
		}else if(count3 == enemylimit){
			CancelInvoke("TopEnemyInvoke3");
		}


		if (enemyIns4 == null && startInsEnemy4) {
			Invoke("TopEnemyInvoke4",4);
			startInsEnemy4 = false;
		}else if(count4 == enemylimit){
			CancelInvoke("TopEnemyInvoke4");
		}

		if (enemyIns5 == null && startInsEnemy5) {
			Invoke("TopEnemyInvoke5",4);
			startInsEnemy5 = false;
		}else if(count5 == enemylimit){
			CancelInvoke("TopEnemyInvoke5");
		}


		if (enemyIns6 == null && startInsEnemy6) {
			Invoke("TopEnemyInvoke6",4);
			startInsEnemy6 = false;
		}else if(count6 == enemylimit){
			CancelInvoke("TopEnemyInvoke6");
		}


		if (enemyIns7 == null && startInsEnemy7) {
			Invoke("TopEnemyInvoke7",8);
			startInsEnemy7 = false;
		}else if(count7 == enemylimit){
			CancelInvoke("TopEnemyInvoke7");
		}


		if (enemyIns8 == null && startInsEnemy8) {
			Invoke("TopEnemyInvoke8",8);
			startInsEnemy8 = false;
		}else if(count8 == enemylimit){
			CancelInvoke("TopEnemyInvoke8");
		}


		if (enemyIns9 == null && startInsEnemy9) {
			Invoke("TopEnemyInvoke9",8);
			startInsEnemy9 = false;
		}else if(count9 == enemylimit){
			CancelInvoke("TopEnemyInvoke9");
		}


		if (enemyIns10 == null && startInsEnemy10) {
			Invoke("TopEnemyInvoke10",8);
			startInsEnemy10 = false;
		}else if(count10 == enemylimit){
			CancelInvoke("TopEnemyInvoke10");
		}


		if (enemyIns11 == null && startInsEnemy11) {
			Invoke("TopEnemyInvoke11",8);
			startInsEnemy11 = false;
		}else if(count11 == enemylimit){
			CancelInvoke("TopEnemyInvoke11");
		}


		if (enemyIns12 == null && startInsEnemy12) {
			Invoke("TopEnemyInvoke12",8);
			startInsEnemy12 = false;
		}else if(count12 == enemylimit){
			CancelInvoke("TopEnemyInvoke12");
		}



		if (enemyIns13 == null && startInsEnemy13) {
			Invoke("TopEnemyInvoke13",1);
			startInsEnemy13 = false;
		}else if(count13 == enemylimit){
			CancelInvoke("TopEnemyInvoke13");
		}


		if (enemyIns14 == null && startInsEnemy14) {
			Invoke("TopEnemyInvoke14",1);
			startInsEnemy14 = false;
		}else if(count14 == enemylimit){
			CancelInvoke("TopEnemyInvoke14");
		}


		if (enemyIns15 == null && startInsEnemy15) {
			Invoke("TopEnemyInvoke15",1);
			startInsEnemy15 = false;
		}else if(count15 == enemylimit){
			CancelInvoke("TopEnemyInvoke15");
		}


		if (enemyIns16 == null && startInsEnemy16) {
			Invoke("TopEnemyInvoke16",1);
			startInsEnemy16 = false;
		}else if(count16 == enemylimit){
			CancelInvoke("TopEnemyInvoke16");
		}


		if (enemyIns17 == null && startInsEnemy17) {
			Invoke("TopEnemyInvoke17",1);
			startInsEnemy17 = false;
		}else if(count17 == enemylimit){
			CancelInvoke("TopEnemyInvoke17");
		}


		if (enemyIns18 == null && startInsEnemy18) {
			Invoke("TopEnemyInvoke18",1);
			startInsEnemy18 = false;
		}else if(count18 == enemylimit){
			CancelInvoke("TopEnemyInvoke18");
		}


		if (enemyIns19 == null && startInsEnemy19) {
			Invoke("TopEnemyInvoke19",1);
			startInsEnemy19 = false;
		}else if(count19 == enemylimit){
			CancelInvoke("TopEnemyInvoke19");
		}

	
	}

	/// <summary>
	/// Runs once for each Invoke that Update schedules: it replaces the slot's instance, reopens
	/// the gate and counts the respawn. The point name looked up here is not the one Start uses.
	/// That object must exist as well, or Find returns null and the call throws before the gate
	/// reopens, which leaves the slot with no further respawns.
	/// </summary>
	public void  TopEnemyInvoke1 (){
		enemyIns1 = (GameObject)Instantiate(enemy1,GameObject.Find("Enemy_Originpt112").transform.position,Quaternion.identity); 
		enemyIns1.transform.parent = EnemyShip4.transform;
		// Reopening the gate lets the next death of this instance schedule another respawn.
		startInsEnemy1 = true;
		// Counted after the spawn. Update compares it with enemylimit on its next frames.
		count1++;
	}

	public void  TopEnemyInvoke2 (){
		enemyIns2 = (GameObject)Instantiate(enemy2,GameObject.Find("Enemy_Originpt22").transform.position,Quaternion.identity); 
		enemyIns2.transform.parent = EnemyShip4.transform;
		startInsEnemy2 = true;
		count2++;
	}


	public void  TopEnemyInvoke3 (){
		// From slot 3 onward the respawned enemy is given no parent, so it stays at the scene
		// root.
		enemyIns3 = (GameObject)Instantiate(enemy3,GameObject.Find("Enemy_Originpt33").transform.position,Quaternion.identity);
		startInsEnemy3 = true;
		count3++;
	}


	public void  TopEnemyInvoke4 (){
		enemyIns4 = (GameObject)Instantiate(enemy4,GameObject.Find("Enemy_Originpt44").transform.position,Quaternion.identity);
		startInsEnemy4 = true;
		count4++;
	}

	public void  TopEnemyInvoke5 (){
		enemyIns5 = (GameObject)Instantiate(enemy5,GameObject.Find("Enemy_Originpt55").transform.position,Quaternion.identity);
		startInsEnemy5 = true;
		count5++;
	}


	public void  TopEnemyInvoke6 (){
		enemyIns6 = (GameObject)Instantiate(enemy6,GameObject.Find("Enemy_Originpt66").transform.position,Quaternion.identity);
		startInsEnemy6 = true;
		count6++;
	}


	public void  TopEnemyInvoke7 (){
		enemyIns7 = (GameObject)Instantiate(enemy7,GameObject.Find("Enemy_Originpt77").transform.position,Quaternion.identity);
		startInsEnemy7 = true;
		count7++;
	}



	public void  TopEnemyInvoke8 (){
		enemyIns8 = (GameObject)Instantiate(enemy8,GameObject.Find("Enemy_Originpt88").transform.position,Quaternion.identity);
		startInsEnemy8 = true;
		count8++;
	}


	public void  TopEnemyInvoke9 (){
		enemyIns9 = (GameObject)Instantiate(enemy9,GameObject.Find("Enemy_Originpt99").transform.position,Quaternion.identity);
		startInsEnemy9 = true;
		count9++;
	}

	public void  TopEnemyInvoke10 (){
		enemyIns10 = (GameObject)Instantiate(enemy10,GameObject.Find("Enemy_Originpt100").transform.position,Quaternion.identity);
		startInsEnemy10 = true;
		count10++;
	}


	public void  TopEnemyInvoke11 (){
		enemyIns11 = (GameObject)Instantiate(enemy11,GameObject.Find("Enemy_Originpt111").transform.position,Quaternion.identity);
		startInsEnemy11 = true;
		count11++;
	}

	public void  TopEnemyInvoke12 (){
		enemyIns12 = (GameObject)Instantiate(enemy12,GameObject.Find("Enemy_Originpt122").transform.position,Quaternion.identity);
		startInsEnemy12 = true;
		count12++;
	}


	public void  TopEnemyInvoke13 (){
		enemyIns13 = (GameObject)Instantiate(enemy13,GameObject.Find("Enemy_Originpt133").transform.position,Quaternion.identity);
		startInsEnemy13 = true;
		count13++;
	}


	public void  TopEnemyInvoke14 (){
		enemyIns14 = (GameObject)Instantiate(enemy14,GameObject.Find("Enemy_Originpt144").transform.position,Quaternion.identity);
		startInsEnemy14 = true;
		count14++;
	}


	public void  TopEnemyInvoke15 (){
		enemyIns15 = (GameObject)Instantiate(enemy15,GameObject.Find("Enemy_Originpt155").transform.position,Quaternion.identity);
		startInsEnemy15 = true;
		count15++;
	}


	public void  TopEnemyInvoke16 (){
		enemyIns16 = (GameObject)Instantiate(enemy16,GameObject.Find("Enemy_Originpt166").transform.position,Quaternion.identity);
		startInsEnemy16 = true;
		count16++;
	}


	public void  TopEnemyInvoke17 (){
		enemyIns17 = (GameObject)Instantiate(enemy17,GameObject.Find("Enemy_Originpt177").transform.position,Quaternion.identity);
		startInsEnemy17 = true;
		count17++;
	}


	public void  TopEnemyInvoke18 (){
		enemyIns18 = (GameObject)Instantiate(enemy18,GameObject.Find("Enemy_Originpt188").transform.position,Quaternion.identity);
		startInsEnemy18 = true;
		count18++;
	}


	/// <summary>
	/// Follows the same three steps as every respawn method: spawn at the point, reopen the gate,
	/// count.
	/// </summary>
	public void  TopEnemyInvoke19 (){
		enemyIns19 = (GameObject)Instantiate(enemy19,GameObject.Find("Enemy_Originpt199").transform.position,Quaternion.identity);
		startInsEnemy19 = true;
		count19++;
	}

}

/*
 * Runs a level's opening and its cleared screen. At start it shows a helicopter object; five
 * seconds later it swaps that for the level, enables both spawner components and the level
 * controls, and shows a banner. From seven seconds on, Update treats the level as cleared once no
 * CapsuleCollider remains under the level object, and then turns off the radar and controls. OnGUI
 * then draws a panel whose three buttons load scene 1, reload the current scene, or record the
 * cleared level in PlayerPrefs and load the next scene.
 */
using UnityEngine;

[System.Serializable]
public class PlayerFire11 : MonoBehaviour {
	
	
	public GameObject currentLevel;
	
	public Texture congtexture;
	
	public GUISkin guiSkin;
	
	public GameObject cong;
	
	public GameObject currentLevelControls;
	
	/// <summary>
	/// Read once at Start, so the GUI rects keep that size after later resolution or
	/// rotation changes.
	/// </summary>
	float SW;
	
	float SH;

	public bool cross1;

	public int zombieCollectionActive;
	public GameObject currentLevelHeli;
	public bool isLevelCleared;
	
	public int collectionEnemy;
	public static bool cross;   
	public bool isFirstLevelClear;      
	public bool firstLevelActive;
	
	
	public GUISkin gameCleardSkin;
	
	public Texture nextLevel1;
	


	public Enemy_Instantiate2 enemy1;
	public Enemy_Instantiate2 enemy2;
	
	public Texture level2tex;
	public Texture level3tex;
	public Texture level4tex;

	public RadarScript radar ;
	public GameManager controls1;
	
	/// <summary>
	/// The order of the timed calls matters: the level is switched on at 5 s, but the clear check
	/// is armed only at 7 s.
	/// </summary>
	public void  Start (){
		SW=Screen.width;
		SH=Screen.height;
		controls1.enabled = true;
		radar.enabled = true;
		enemy1.enabled = false;
		enemy2.enabled = false;
		currentLevelHeli.SetActive (true);
		Invoke("DeactivateFirstHeli",5);
		Invoke("LevelOneControls",5);
		Invoke("LevelActive",7);
	}
	
	
	public void  Update (){
		
		Debug.Log(PlayerPrefs.GetInt("LoadFromLevelSelection"));

		// While the level object is still inactive, GetComponentsInChildren finds nothing beneath
		// it, so without the firstLevelActive gate this check would report a clear at once.
		// Clearing the flag makes the block run only once.
		if(currentLevel.GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && firstLevelActive)
		{
			isFirstLevelClear = true;
			firstLevelActive = false;
			radar.enabled = false;
			controls1.enabled = false;

		}

		
		
		
	}
	public void  OnGUI (){
		
		// cross is static, so every instance shares it and it keeps its value across scene loads
		// until reset. With SW 1000 and SH 600, the banner sits at (290, 6) and is 200 by 37.2.
		if(cross) 
			GUI.DrawTexture(new Rect(SW*0.29f, SH*0.01f, SW*0.2f, SH*0.062f), level2tex);
		
		
		
		if(isFirstLevelClear)
		{
			cross = false;

		
			GUI.DrawTexture(new Rect(SW * 0.1f, SH*0.13f, SW*0.8f, SH*0.8f), nextLevel1); 
			
			if(GUI.Button(new Rect(SW * 0.265f, SH * 0.38f, SW * 0.23f, SH * 0.12f), string.Empty,gameCleardSkin.customStyles[2])) 
			{
				Application.LoadLevel(1); 
				Time.timeScale = 1.0f;
			}
			
			if(GUI.Button(new Rect(SW * 0.265f, SH * 0.53f, SW * 0.23f, SH * 0.12f), string.Empty,gameCleardSkin.customStyles[1]))
			{
				AudioListener.volume = 1.0f;
				Time.timeScale = 1;
				PlayerPrefs.SetInt("LoadFromLevelSelection",1);
				//Logic for RestartLevel  
				Application.LoadLevel(Application.loadedLevel);
			}
			
			if(GUI.Button(new Rect(SW * 0.265f, SH * 0.68f, SW * 0.23f, SH * 0.12f), string.Empty,gameCleardSkin.customStyles[0]))
			{
				Time.timeScale = 1;
				// Scene index n records level n-1 as cleared: index 3 stores level2cleared before
				// scene 4 loads. Indices 0, 1 and anything above 5 store nothing.
				switch(Application.loadedLevel) 
				{
				case 0:
				{  
					break;  
				}  
				case 1:  
				{   
					break;  
				}  
				case 2:  
				{
					PlayerPrefs.SetString("level1cleared", "true");
					PlayerPrefs.Save();
					break;  
				}  
				case 3:  
				{  
					PlayerPrefs.SetString("level2cleared", "true");
					PlayerPrefs.Save();
					break;
				}  
				case 4:  
				{  
					PlayerPrefs.SetString("level3cleared", "true");
					PlayerPrefs.Save();
					break;  
				}
				case 5:  
				{  
					PlayerPrefs.SetString("level4cleared", "true");
					PlayerPrefs.Save();
					break;  
				}
				default:  
				break;
				}
				
				
				Application.LoadLevel(Application.loadedLevel + 1); 
			}
		}
	}



	
	
	
	public void  DeactivateFirstHeli (){
		currentLevelHeli.SetActive (false);
		currentLevel.SetActive (true);
	}
	public void  LevelOneControls (){
		enemy2.enabled = true;
		enemy1.enabled = true;
		currentLevelControls.SetActive (true);
		Debug.Log ("activein level one controls");
		cross = true;
	}
	public void  LevelActive (){
		firstLevelActive = true;
	}
}

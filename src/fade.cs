//script to fade out some textures;
using UnityEngine;
[System.Serializable]
public class fade : MonoBehaviour
{

    public Texture[] fadeOutTexture ;		//object Texture
	public Texture back; // background texture
	
	//yeah variables to controll the fade speed and the time
	public float fadeSpeed = 0.3f;
	int i = 1;
	public int drawDepth = -500;
	public float waitTime = 0.5f; 
	
	private float alpha = 1f;
	private int fadeDir = -1;	
	
		
			
	public GUITexture tex;	//create an custom texture which gets handled in the code
	public GUITexture tex2;
	
	public GameObject enemy1;
	private GameObject enemyIns1;
	
	public GameObject enemy2;
	private GameObject enemyIns2;
	
	private bool fadeOutBool = true;

	//The GUI makes the texture fit the screen
	void OnGUI()	{
		// Resizes the overlay every GUI event so it still fills the screen after a resolution
		// change.
		tex2.pixelInset = new Rect(0,0,Screen.width, Screen.height);
	
	}
	//indiate a fadein process
	public void fadeIn()
	{
		
		// Restarts the texture index and sets the direction to fade in.
		i = 1;
		fadeOutBool = true;

		Color c = tex.color;
		c.a = 128 / 255f;
		tex.color = c;
	}
	//indiate a fadeout process
	public void fadeOut()
	{
		
		i = 1;
		fadeOutBool = false;
	}
	
	
		//----------------------------------------------------------------------
		//make the texture fit the whole screen
		
		void Start()
		{
		tex2.pixelInset = new Rect(0,0,Screen.width, Screen.height);
		tex.pixelInset = new Rect(0,0,Screen.width, Screen.height);
		
		}
		//------------------------------------------------------------------------
		//----------------------------------------------------------------------
		//control alpha to control visibly and spawn the up coming enemies
		void Update()
		{
		float before = tex2.color.a;
		if (fadeOutBool)
		{
			Debug.Log("Fading out with " +  tex2.color.a);
			Color c = tex2.color;
			c.a -= 0.005f;
			tex2.color = c;
			// Turns the fade around once alpha reaches 0 or below.
			if(tex2.color.a<=0)
				fadeOutBool=false;
			
		
		}
		else
		{
			Debug.Log("Fade in with " +  tex2.color.a);
			Color n = tex2.color;
			n.a += 0.005f;
			tex2.color = n;
			// Turns the fade around once alpha reaches 1 or above.
			if(tex2.color.a>=1)
				fadeOutBool=true;
		}
		
		Debug.Log(tex2.color.a);
	
			// A pair of enemies is spawned once each time alpha falls to 0.2 or below. Scene
			// objects named "Cube" and "Cube1" must exist.
			if(tex2.color.a<=0.2f && before>0.2f)
			{
		
			 enemyIns1 = (GameObject) Instantiate(enemy1,GameObject.Find("Cube").transform.position,Quaternion.identity);
			 enemyIns2 = (GameObject) Instantiate(enemy2,GameObject.Find("Cube1").transform.position,Quaternion.identity);
			}
		}
		
		
		
	

		void LoopTexture()
		{
		// Index 1 starts a fade-out cycle.
		if (i == 1)
			{
			alpha = -1;
			fadeOut();
			}
		// Steps through indices 1 to Length-2, then wraps to 0.
		if(i < fadeOutTexture.Length -1)
			i++;
		else
			i=0;
		// Cancels any pending repeat of this method after one step.
		CancelInvoke("LoopTexture");
		}

	}

/*
 * Drives a mission-select menu built from Unity canvases: a main canvas with two map buttons, and
 * two pages of level buttons for each map. On Start it shows the saved coin total and unlocks
 * level buttons whose "Level_N_Star" PlayerPrefs value is above zero. The public handlers are
 * meant for UI buttons. Each one plays a click sound through the "Sound" object when that object
 * exists, then either swaps which canvases are enabled or writes PlayerPrefs and loads another
 * scene. "map" and "Level" are the only PlayerPrefs keys this class writes.
 */
using UnityEngine;
public class choosemission : MonoBehaviour {
	/// <summary>
	/// level is enabled together with either map's first page and disabled again by backlevel;
	/// levelto10 and level1to20 are map one's two pages, swapped by next and previous.
	/// </summary>
	public Canvas level;
	public Canvas main;
	public Canvas levelto10;
	public Canvas level1to20;
	/// <summary>
	/// Both labels show the same coin total, filled once in Start.
	/// </summary>
	public UnityEngine.UI.Text cointxt1;
	public UnityEngine.UI.Text cointxt2;

	/// <summary>
	/// Map two's first and second level pages, swapped by map2next and map2previous.
	/// </summary>
	public Canvas map2levelto10;
	public Canvas map2level1to20;

	/// <summary>
	/// Parallel arrays for map one: index k holds the lock image and button of level k+1, as
	/// SetLockEvevry indexes them.
	/// </summary>
	public UnityEngine.UI.RawImage[] LockImg;
	public UnityEngine.UI.Button[] lvl_bt;

	/// <summary>
	/// map2bt, map2lock and map2img gate the second map; in this class only Start changes them.
	/// </summary>
	public UnityEngine.UI.Button  map2bt;
	public UnityEngine.UI.RawImage  map2lock;

	/// <summary>
	/// Parallel arrays for map two: index k belongs to level k+21, as SetLockEvevry2 indexes them.
	/// </summary>
	public UnityEngine.UI.RawImage[] LockImg1;
	public UnityEngine.UI.Button[] lvl_bt1;
	public UnityEngine.UI.RawImage  map2img;

	// Use this for initialization
	void Start () {
		UnityEngine.Debug.LogError ("狙击  当前界面 choosemission");
		// GetInt returns 0 when no total has been saved, so a new player sees 0; concatenating
		// with string.Empty turns the int into text.
		cointxt1.text = string.Empty+PlayerPrefs.GetInt ("totalcoin");
		cointxt2.text = string.Empty+PlayerPrefs.GetInt ("totalcoin");
		// Both unlock passes only hide locks and enable buttons, so a level without stars keeps
		// the state the scene gives it.
		SetLockEvevry ();
		SetLockEvevry2 ();
		// The second map opens once level 3 has any stars. Otherwise its button, lock and image
		// stay as set in the scene.
		if (PlayerPrefs.GetInt ("Level_3_Star") > 0) {
			this.map2bt.enabled = true;
			this.map2lock.enabled = false;
			this.map2img.enabled = true;

		}
	}

	/// <summary>
	/// Unlocks map one's levels 1 through 19. For each level i whose star count is above zero, it
	/// hides LockImg[i-1] and enables lvl_bt[i-1]. For example, Level_5_Star of 2 hides LockImg[4]
	/// and enables lvl_bt[4]. Each array must be long enough for every starred level it reaches.
	/// </summary>
	void SetLockEvevry(){
		for (int i = 1; i < 20; i++) {
			if (PlayerPrefs.GetInt ("Level_" + i + "_Star") > 0) {
				this.LockImg [i - 1].enabled = false;
				this.lvl_bt [i - 1].enabled = true;
			}
		}
	}

	/// <summary>
	/// Does the same for levels 21 through 29, shifting by 21. Level_21_Star maps to index 0 and
	/// Level_29_Star to index 8, the highest index touched.
	/// </summary>
	void SetLockEvevry2(){
		for (int i = 21; i < 30; i++) {
			if (PlayerPrefs.GetInt ("Level_" + i + "_Star") > 0) {
				this.LockImg1 [i-21].enabled = false;
				this.lvl_bt1 [i-21].enabled = true;
			}
		}
	}

	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// Opens map one: shows the level canvas with its first page, hides the main canvas and stores
	/// map 0.
	/// </summary>
	public  void map1(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		level.enabled = true;
		levelto10.enabled = true;
		main.enabled = false;
		PlayerPrefs.SetInt ("map",0);
	}

	/// <summary>
	/// Same as map1 for the second map, opening map2levelto10 and storing map 1.
	/// </summary>
	public  void map2(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		level.enabled = true;
		map2levelto10.enabled = true;
		main.enabled = false;
		PlayerPrefs.SetInt ("map",1);
	}

	/// <summary>
	/// Returns to the main canvas and disables every page of both maps, so the next map1 or map2
	/// call starts on a first page; map is reset to 0.
	/// </summary>
	public void backlevel(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		level.enabled = false;
		levelto10.enabled = false;
		level1to20.enabled = false;
		map2levelto10.enabled = false;
		map2level1to20.enabled = false;
		main.enabled = true;
		PlayerPrefs.SetInt ("map",0);
	}
	/// <summary>
	/// Leaves this scene for the one whose name is held in GlobalBackName.name.
	/// </summary>
	public void back(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		UnityEngine.Debug.Log ("返回--" + GlobalBackName.name);
		Application.LoadLevel(GlobalBackName.name);
	}
	/// <summary>
	/// next and previous only swap map one's two pages; the level canvas and the map value stay as
	/// they are.
	/// </summary>
	public void next(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		levelto10.enabled = false;
		level1to20.enabled = true;
	}

	public void previous(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		levelto10.enabled = true;
		level1to20.enabled = false;
	}

	/// <summary>
	/// The map-two counterparts of next and previous.
	/// </summary>
	public void map2next(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		map2levelto10.enabled = false;
		map2level1to20.enabled = true;
	}

	public void map2previous(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		map2levelto10.enabled = true;
		map2level1to20.enabled = false;
	}
	
	/// <summary>
	/// Each levelN handler up to level33 loads the "loading" scene and stores N under the "Level"
	/// key.
	/// </summary>
	public  void level1(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",1);
	}

	public  void level2(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",2);
	}
		public  void level3(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",3);
	}
		public  void level4(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",4);
	}
		public  void level5(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",5);
	}
		public  void level6(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",6);
	}
		public  void level7(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",7);
	}
		public  void level8(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",8);
	}
		public  void level9(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",9);
	}
		public  void level10(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",10);
	}
		public  void level11(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",11);
	}
		public  void level12(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",12);
	}
		public  void level13(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",13);
	}
		public  void level14(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",14);
	}
		public  void level15(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",15);
	}
		public  void level16(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",16);
	}
		public  void level17(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",17);
	}
		public  void level18(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",18);
	}
		public  void level19(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",19);
	}
		public  void level20(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",20);
	}
	
	/// <summary>
	/// Map two's handlers follow the same pattern, numbered from 21.
	/// </summary>
	public  void level21(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",21);
	}
	
	public  void level22(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",22);
	}
	
	public  void level23(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",23);
	}
	
	public  void level24(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",24);
	}
	
	public  void level25(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",25);
	}
	
	public  void level26(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",26);
	}
	
	public  void level27(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",27);
	}
	
	public  void level28(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",28);
	}
	
	public  void level29(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",29);
	}
	
	public  void level30(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",30);
	}
	
	
	public  void level31(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",31);
	}
	
	/// <summary>
	/// From level32 on, no click sound is played.
	/// </summary>
	public  void level32(){
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",32);
	}

	public  void level33(){
		Application.LoadLevel("loading");
		PlayerPrefs.SetInt ("Level",33);
	}

	/// <summary>
	/// Levels 34 to 40 load "playarea" directly instead of "loading".
	/// </summary>
	public  void level34(){
		Application.LoadLevel("playarea");
		PlayerPrefs.SetInt ("Level",34);
	}

	public  void level35(){
		Application.LoadLevel("playarea");
		PlayerPrefs.SetInt ("Level",35);
	}

	public  void level36(){
		Application.LoadLevel("playarea");
		PlayerPrefs.SetInt ("Level",36);
	}

	public  void level37(){
		Application.LoadLevel("playarea");
		PlayerPrefs.SetInt ("Level",37);
	}

	public  void level38(){
		Application.LoadLevel("playarea");
		PlayerPrefs.SetInt ("Level",38);
	}

	public  void level39(){
		Application.LoadLevel("playarea");
		PlayerPrefs.SetInt ("Level",39);
	}

	public  void level40(){
		Application.LoadLevel("playarea");
		PlayerPrefs.SetInt ("Level",40);
	}

	/// <summary>
	/// plus only plays the click sound; it changes no canvas and no saved value.
	/// </summary>
	public void plus(){
		var effect = GameObject.Find("Sound");
		if(effect)  {
			effect.GetComponent<BGSound>().btSoundstart();
		}
	}
}

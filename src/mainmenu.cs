/*
 * A menu button: the btn value set on each instance picks what it does. On Android, Update reads
 * touches; on other platforms the mouse callbacks run instead. Pressing over the button swaps in
 * the selected texture and plays a click; releasing over it runs ActionUp. ActionUp writes
 * match-mode PlayerPrefs, shows the loading window and loads a scene, sometimes after a delay.
 * Start clears the shared press flag and writes default prefs on the first run.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class mainmenu : MonoBehaviour {
	public	Texture2D normal_texture;
	public	Texture2D selectr_texture;
	public	AudioClip btn_sound;
	public	Status btn =Status.Play_quick_match;
	 /// <summary>
	 /// Static, so every menu button shares it. ActionUp sets it when most actions start, and it is
	 /// cleared by Start or by reset; only OnMouseUp checks it.
	 /// </summary>
	 [System.NonSerialized] public static bool is_btn_press;
	 public	GameObject Loaing_window;
	 public	GameObject Help_window;
	public void Start () {
	 is_btn_press = false;
	PlayerPrefs.SetInt("is_match_start", 1);
		// The flag_player_no key marks the first run, so the defaults are written only when it is
		// missing and later changes are kept.
		if(!PlayerPrefs.HasKey("flag_player_no"))
		{
			PlayerPrefs.SetInt("flag_player_no", 0);
			PlayerPrefs.SetInt("flag_oplayer_no", 2);
			PlayerPrefs.SetInt("sound",1);
		}
	}

	public void play_btn_sound(){
	  // GetInt returns 0 for a missing key, so the click plays only when sound is exactly 1.
	  if(PlayerPrefs.GetInt("sound")==1)
	GetComponent<AudioSource>().PlayOneShot(btn_sound);
	}
	public void Update(){
		if (Input.touchCount > 0) {
	// Each touch is handled on its own, and any touch that ends restores the normal texture. Only
	// an end inside the button starts ActionUp.
	for (int i = 0; i < Input.touchCount; i++) {
	Touch touch = Input.GetTouch(i); 	
				if (touch.phase == TouchPhase.Began) {
		       if (guiTexture.HitTest(touch.position))
				   {
				    guiTexture.texture=selectr_texture;
				    play_btn_sound();
				   
				   }
				  }
	     if (touch.phase == TouchPhase.Ended) {
		    if (guiTexture.HitTest(touch.position))
				   StartCoroutine(ActionUp());
			guiTexture.texture=normal_texture;
	                 	  }
	}
	} 
	// Escape quits only on the instance whose btn is Rating.
	if(btn==Status.Rating && Input.GetKeyDown(KeyCode.Escape))
	 Application.Quit();
	
	
	}

	public void OnMouseEnter(){
	// On Android, Update handles taps, so this path is skipped there.
	if(!IsMobile())
	{
		guiTexture.texture=selectr_texture;
		play_btn_sound();
	}
	
	}
       public void OnMouseExit(){
       if(!IsMobile())
      	guiTexture.texture=normal_texture;
        }
	 public void OnMouseUp(){
	 if(!is_btn_press && !IsMobile())
          StartCoroutine(ActionUp());

	 }
	 /// <summary>
	 /// A coroutine, so some cases can wait before showing the loading window. The flag is set
	 /// before the wait, which makes mouse releases during the delay do nothing.
	 /// </summary>
	 public IEnumerator ActionUp(){
	 
	 btn_animtions();
          switch (btn) {
	 case Status.Quick_Match:
	                Debug.Log("Quick match");
	 PlayerPrefs.SetInt("is_Quickmatch",1);
	 is_btn_press = true;
          yield return new WaitForSeconds(1.3f);      
	 Loaing_window.active= true;
	 Application.LoadLevel("Quickplay");
	 break;
	 case Status.Play_quick_match:
	 Debug.Log("Play Quick match");
	 is_btn_press = true;
	 Loaing_window.active= true;
	 Application.LoadLevel("Football_Match 2");
	PlayerPrefs.SetInt("is_match_start", 1);
	 // is_Quickmatch 1 selects quick-match handling in next_haf and pause.
	 PlayerPrefs.SetInt("is_Quickmatch",1);
	 break;

	 case Status.Play_tounament:
	 is_btn_press = true;
	PlayerPrefs.SetInt("is_match_start", 1);
	  Loaing_window.active= true;
	 PlayerPrefs.SetInt("is_Quickmatch",0);
	                // A team-set value of 0, or a missing key, goes to tounament_1; anything else
	                // goes to tounament_2.
	                if(PlayerPrefs.GetInt("is_tounament_team_set")==0)
	                Application.LoadLevel("tounament_1");
	       else
	        Application.LoadLevel("tounament_2");
	 break;

	 case Status.Tournament:
	             is_btn_press = true;
	  PlayerPrefs.SetInt("is_Quickmatch",0);
	PlayerPrefs.SetInt("is_match_start", 1);
	             yield return new WaitForSeconds(1.3f);
	              Loaing_window.active= true;
	              if(PlayerPrefs.GetInt("is_tounament_team_set")==0)
	                Application.LoadLevel("tounament_1");
	       else
	        Application.LoadLevel("tounament_2"); 
	 break;
	 case Status.Back:
	               // Loading mainmenu runs Start again, which clears is_btn_press.
	               Loaing_window.active= true;
	              Application.LoadLevel("mainmenu"); 
	 break;
case Status.New_tounament:
         is_btn_press = true;
	yield return new WaitForSeconds(1f);
	     Loaing_window.active= true;
	    Application.LoadLevel("shop_football");
	 break;
	 case Status.Setting:
	 is_btn_press = true;    
	 Loaing_window.active= true; 
	 yield return new WaitForSeconds(1.5f);
	 Application.LoadLevel("setting");
	 break;
	 case Status.Rating:
	 // Rating and MoreGames leave the press flag untouched, so other buttons stay usable.
	 Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.soccer.app"); 
	 break;
	 case Status.MoreGames:
	 Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	 break;
	 case Status.Helps:
	 is_btn_press = true;
	 Help_window.active= true;
	 // Clears the flag after 0.5 seconds so the menu responds again while help is open.
	 StartCoroutine(reset());
	 break;
	 
	 }
	 
	 
	 
	 }
	 public void btn_animtions(){
	 switch (btn) {
	 case Status.Quick_Match:
	 break;
	 case Status.Tournament:
	 break;
	 case Status.Setting:
	 break;
	 }
	 
	 }
      public bool IsMobile()
   	{
      		// Only Android counts as mobile; every other platform uses the mouse path.
      		return  Application.platform == RuntimePlatform.Android;
   	}

	public IEnumerator reset()
	{
	yield return new WaitForSeconds(0.5f);
	 is_btn_press = false;
	
	}
}

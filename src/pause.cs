/*
 * An in-match overlay button whose btn value picks pause, resume, main menu, next, next half or
 * replay. Highlighting and the click sound work as in the menu: touches in Update on Android,
 * mouse callbacks elsewhere. A release calls ActionUp directly, with no press guard. Pause freezes
 * Time.timeScale, mutes AudioListener and hides the HUD objects. Every other action sets the time
 * scale and volume back to 1 before resuming or loading a scene, since both are global and survive
 * scene loads.
 */
using UnityEngine;

[System.Serializable]
public class pause : MonoBehaviour {
	public	Texture2D normal_texture;
	public	Texture2D selectr_texture;
	public	AudioClip btn_sound;
	public	statuss btn=statuss.Resume;
	public	GameObject window_owned;
	public  GameObject pauseButton;
	public  GameObject scoreBar;
	public  GameObject controlsFootball;
	public  GameObject mapCamera;
	public  GameObject mainCamera;

	
	public void Awake () {
	}
	public void Start () {

	}
	
		public void play_btn_sound(){
	  		  // A missing sound key reads as 0 and stays silent.
	  		  if(PlayerPrefs.GetInt("sound")==1)
	GetComponent<AudioSource>().PlayOneShot(btn_sound);
	Debug.Log("pause");
	}
	public void Update(){
		if (Input.touchCount > 0) {
	for (int i = 0; i < Input.touchCount; i++) {
	Touch touch = Input.GetTouch(i); 	
				if (touch.phase == TouchPhase.Began) {
		       if (guiTexture.HitTest(touch.position))
				   {
				    guiTexture.texture=selectr_texture;
				    play_btn_sound();
				   
				   }
				  }
	     // Only a touch that ends inside the button runs ActionUp; any ended touch restores the
	     // texture.
	     if (touch.phase == TouchPhase.Ended) {
		    if (guiTexture.HitTest(touch.position))
				   ActionUp();
			guiTexture.texture=normal_texture;
	                 	  }
	}
	} 
	}

	public void OnMouseEnter(){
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
	 if(!IsMobile())
                 ActionUp();
	 }
	 public void ActionUp (){
          switch (btn) {
	 case statuss.Resume:
	     // Resume undoes everything Pause did and closes this button's window.
	     Time.timeScale = 1;
	   pauseButton.active = true;
	    scoreBar.active = true;
	    controlsFootball.active = true;
	    mapCamera.active = true;
	AudioListener.volume = 1;
	 window_owned.active = false;
	 break;
	 case statuss.Pause:
// Pause runs only while is_game_over is 0 or missing, so after the match ends the button does
// nothing.
if(PlayerPrefs.GetInt("is_game_over") == 0)
{	
	 window_owned.active = true;
    	 pauseButton.active = false;
    	 scoreBar.active = false;
    	 controlsFootball.active = false;
    	 mapCamera.active = false;
	 AudioListener.volume = 0;
	    // Update still runs when timeScale is 0, so touches keep working while paused.
	    Time.timeScale = 0;
            window_owned.active = true;
 // Loads the prefab named SpawnAds from a Resources folder and creates an instance of it.
 Instantiate(Resources.Load("SpawnAds", typeof(GameObject)));
            
            }
break;
	 case statuss.Mainmenu:
	PlayerPrefs.SetInt("is_match_start", 1);
	AudioListener.volume = 1;
	  Time.timeScale = 1;
            Application.LoadLevel("mainmenu");
	 break;
	 
	 
	   case statuss.Next:
	Time.timeScale = 1;
	PlayerPrefs.SetInt("is_match_start", 1);
	AudioListener.volume = 1;
	Application.LoadLevel("tounament_2"); 
 Instantiate(Resources.Load("SpawnAds", typeof(GameObject)));
     break;
	 case statuss.Next_half:

	// The only path in these files that writes is_match_start as 0, and it also clears
	// is_game_over before reloading the match scene.
	PlayerPrefs.SetInt("is_game_over",0);
            AudioListener.volume = 1;
	  Time.timeScale = 1;
	PlayerPrefs.SetInt("is_match_start", 0);
	 Application.LoadLevel("Football_Match 2");
 Instantiate(Resources.Load("SpawnAds", typeof(GameObject)));
	 break;
	 case statuss.Replay:
	   AudioListener.volume = 1;
	    // A quick match reloads the match scene, while a tournament starts again from tounament_1.
	    if(PlayerPrefs.GetInt("is_Quickmatch") == 1)
	    {
	     Time.timeScale = 1;
	     PlayerPrefs.SetInt("is_match_start", 1);
	    Application.LoadLevel("Football_Match 2");
		Instantiate(Resources.Load("SpawnAds", typeof(GameObject)));
		}
		
		else
		{
		 Time.timeScale = 1;
		 PlayerPrefs.SetInt("is_match_start", 1);
		 Application.LoadLevel("tounament_1");
		}
	 break;
	 }
	 
	 
	 
	 }
 public bool IsMobile()
   	{
      		// The same Android-only test as mainmenu.
      		return  Application.platform == RuntimePlatform.Android;
   	}


}

/*
 * Handles the end of a match. Start shows both flags by indexing flag_texture with the saved
 * player and opponent flag numbers. winner compares the saved scores, writes the result text and
 * sets the static is_player_winer. manage_window reads that flag, so winner must run first.
 * manage_window shows the game-over window, hides the score bar and controls, picks either the
 * Next or the Replay button, and moves or resets tounament_status.
 */
using UnityEngine;

[System.Serializable]
public class next_haf : MonoBehaviour {
	public GUITexture flag_player,flag_opponent;
	/// <summary>
	/// flag_texture and name_flag are indexed by the same saved numbers, so both need entries at
	/// those indices; mainmenu seeds them as 0 and 2.
	/// </summary>
	public	Texture2D[] flag_texture;
	public	string[] name_flag;
	public GUIText text_status;
	public GameObject scoreBar;
	public	GameObject gameover_window;
	public	GameObject next_btn;
	public	GameObject replay_btn;
	public	GameObject controls;
	 /// <summary>
	 /// Static, so it starts true and keeps its value across scene loads.
	 /// </summary>
	 [System.NonSerialized] public static bool is_player_winer = true;
	public void Start () {

		flag_player.texture  = flag_texture[ PlayerPrefs.GetInt("flag_player_no") ];
		flag_opponent.texture = flag_texture[ PlayerPrefs.GetInt("flag_oplayer_no") ];
	}
	
	 public void winner()
	{
		if(PlayerPrefs.GetInt("score_player") > PlayerPrefs.GetInt("score_opponent"))
		{
		   text_status.text = name_flag[ PlayerPrefs.GetInt("flag_player_no") ]+"  Is Winer";
		   is_player_winer = true;
		}
		
		else if (PlayerPrefs.GetInt("score_player") < PlayerPrefs.GetInt("score_opponent"))
		{
		    text_status.text = name_flag[ PlayerPrefs.GetInt("flag_oplayer_no") ]+"  Is Winer";
		  	is_player_winer = false;
		}
		
		else
		{
		    // A draw sets is_player_winer to false, so in a tournament it takes the loss branch.
		    text_status.text = "WithDraw !";
			is_player_winer = false;
		}
	}
	
	 public void manage_window(){
	// In a quick match only Replay is offered and tounament_status is not touched.
	if(PlayerPrefs.GetInt("is_Quickmatch") == 1)
	{
	     gameover_window.active = true;
		  scoreBar.active = false;
		  controls.active = false;
		 replay_btn.active = true;
		next_btn.active = false;
	      }
	
	else{
	if(is_player_winer)
	  {
		// After a win, a status of 0, 1 or 2 offers Next and adds one. At 3 or more the tournament
		// ends: Replay is shown, and both the status and the team flag go back to 0. For example,
		// a win at status 2 makes it 3, so the next win ends the tournament.
		if(PlayerPrefs.GetInt("tounament_status") <= 2)
		{
		    gameover_window.active = true;
		  scoreBar.active = false;
		  controls.active = false;
		   replay_btn.active = false;
		next_btn.active = true;
		 PlayerPrefs.SetInt("tounament_status",PlayerPrefs.GetInt("tounament_status") + 1);
		}
		
		else
		{
		   gameover_window.active = true;
		  scoreBar.active = false;
		  controls.active = false;
			 replay_btn.active = true;
		    next_btn.active = false;
		     PlayerPrefs.SetInt("tounament_status",0);
		     PlayerPrefs.SetInt("is_tounament_team_set",0);
		}
		
	}
	
	else
	{
	    // After a loss, Next is still offered only when the status is 0 or less, and the status
	    // becomes 1. A loss at any later status ends the tournament and resets both prefs.
	    if(PlayerPrefs.GetInt("tounament_status") <= 0)
		{
		   gameover_window.active = true;
		  scoreBar.active = false;
		  controls.active = false;
		   replay_btn.active = false;
		next_btn.active = true;
		PlayerPrefs.SetInt("tounament_status",PlayerPrefs.GetInt("tounament_status") + 1);
		}
		
		else
		{
		   gameover_window.active = true;
		  scoreBar.active = false;
		  controls.active = false;
		    replay_btn.active = true;
		    next_btn.active = false;
		      PlayerPrefs.SetInt("tounament_status",0);
		       PlayerPrefs.SetInt("is_tounament_team_set",0);
		}
	}
	}
	}
}

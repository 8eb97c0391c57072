using UnityEngine;

public class pause_force : MonoBehaviour {
	
	public KeyCode PauseButton;
	public bool IsBattleGui;
	
	// Update is called once per frame
	void Update () {
		// Acts on key release, so one press triggers one call.
		if(Input.GetKeyUp(PauseButton)){
			if(IsBattleGui == true){
				// Passes true from the battle GUI and false from any other place.
				UFE.PauseGame(true);
			}else{
				UFE.PauseGame(false);}}}}

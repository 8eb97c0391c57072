/*
 * Button handler that plays selectSound through this object's AudioSource.
 */
using UnityEngine;

public class menuButtonSound : MonoBehaviour {

	public AudioClip selectSound;
	
	public void PlaySelectSound ()
	{
		AudioSource audioSource = GetComponent<AudioSource>();
		audioSource.Play();
		audioSource.clip = selectSound;
		audioSource.Play();
		
	}
}

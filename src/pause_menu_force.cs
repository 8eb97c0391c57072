/*
 * Activates the Yes and No buttons DelayTime seconds after this component starts, 0.25 by default,
 * using a coroutine.
 */
using UnityEngine;
using System.Collections;

public class pause_menu_force : MonoBehaviour {
	public GameObject YesButton;
	public GameObject NoButton;
	public float DelayTime = 0.25f;
	
	// Use this for initialization
	void Start () {
		StartCoroutine("EnableMenu");
	}
	
	IEnumerator EnableMenu(){
		yield return new WaitForSeconds(DelayTime);
		YesButton.SetActive(true);
		NoButton.SetActive(true);
	}
}

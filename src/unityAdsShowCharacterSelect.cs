/*
 * Ad button that unlocks characters 4 to 6: showing an ad sets a shared unlock time AdTimeLock
 * seconds ahead and hides the button, and hiding it turns those character buttons on and swaps in
 * their sprites.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class unityAdsShowCharacterSelect : MonoBehaviour {

	public GameObject Character4;
	public GameObject Character5;
	public GameObject Character6;
	public Sprite Character4Sprite;
	public Sprite Character5Sprite;
	public Sprite Character6Sprite;
	public float AdTimeLock = 600.0F;

	void Awake ()
	{
		// The button starts hidden while the unlock time is still ahead: with an ad at 100 s and
		// the default 600 s lock, that lasts until 700 s.
		if (Time.time < persistent_data.AdUnlockTime)
		{
			gameObject.SetActive(false);
		}
	}
	
	public void ShowAdButton ()
	{
        // When no ad is ready, nothing happens and the button stays.
        if(Advertisement.IsReady())
		{
			print("Advertisment.IsReady == " + Advertisement.IsReady());
		    Advertisement.Show ();
			print("show ad");
			print(Time.time);
			persistent_data.AdUnlockTime = Time.time + AdTimeLock;
			gameObject.SetActive(false);
        }
	}

	void OnDisable ()
	{
		Character4.GetComponent<Button>().enabled = true;
		Character5.GetComponent<Button>().enabled = true;
		Character6.GetComponent<Button>().enabled = true;
		Character4.GetComponent<Image>().overrideSprite = Character4Sprite;
		Character5.GetComponent<Image>().overrideSprite = Character5Sprite;
		Character6.GetComponent<Image>().overrideSprite = Character6Sprite;
	}
	/// <summary>
	/// Message target that hides the button, which also runs the OnDisable unlock.
	/// </summary>
	void TriggerDisable ()
	{
		gameObject.SetActive(false);
	}

}

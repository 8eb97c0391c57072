/*
 * Stores purchase 1 under the PlayerPrefs key Iap01, and whenever that key is 1 relabels both
 * texts and takes the ad button away, both at load and right after a purchase.
 */
using UnityEngine;
using UnityEngine.UI;

public class cotmIapPurchaseComplete : MonoBehaviour {

	public int IapNumber;
	public GameObject AdButton;
	public GameObject UiText1;
	public GameObject UiText2;

	void Awake ()
	{
		if (PlayerPrefs.GetInt("Iap01") == 1)
		{
			AdButton.SetActive(false);
			UiText1.GetComponent<Text>().text = "Restore";
			UiText2.GetComponent<Text>().text = "Purchase";
		}
	}

	public void PurchaseComplete ()
	{
		if (IapNumber == 1)
		{
			PlayerPrefs.SetInt("Iap01", 1);
			UiText1.GetComponent<Text>().text = "Restore";
			UiText2.GetComponent<Text>().text = "Purchase";

			// A receiver such as unityAdsShowCharacterSelect.TriggerDisable hides the button.
			if (AdButton.activeInHierarchy)
			{
				AdButton.SendMessage("TriggerDisable");
			}
		}
	}
}

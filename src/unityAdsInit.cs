/*
 * Initializes Unity Ads at start with the Android or the iOS game id, picked by the two platform
 * flags set on this component.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class unityAdsInit : MonoBehaviour {

	public bool isIOS;
	public bool isANDROID;
	public string AndroidUnityAdId;
	public string iOSUnityAdId;

	void Start ()
	{
		if (isANDROID)
		{
			Advertisement.Initialize (AndroidUnityAdId);
		}
		if (isIOS)
		{
			Advertisement.Initialize (iOSUnityAdId);
		}
	}
}

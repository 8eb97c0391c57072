/*
 * Keeps static values shared between scripts and fills some of them in Awake from inspector flags:
 * an optional purchase-pref reset, a logged local IP, the mobile flag and a cleared online flag.
 */
using UnityEngine;

public class persistent_data : MonoBehaviour {
    public static int SceneToLoad;
	
	public static float AdUnlockTime;


	public bool debugResetPurchasePrefs;
	public bool isMobile;
	public static bool publicFlagIsMobile;
	public bool checkIpAddress;
    public static string StringIp;
    public static bool onlinePlayInit;

	// Use this for initialization
	void Awake () {

		if (debugResetPurchasePrefs){
			PlayerPrefs.SetInt("Iap01", 0);
			print("debug - reset IAP to 0");
		}
		
		if(checkIpAddress == true){
		print("wifi ip address == " + Network.player.ipAddress);
		StringIp = Network.player.ipAddress;
		print("StringIp == " + StringIp);
		}
		
		// Only ever sets the static to true, so a later instance with isMobile false does not
		// clear it.
		if(isMobile == true){
			publicFlagIsMobile = true;
		}

		onlinePlayInit = false;


		PlayerPrefs.GetInt("Iap01");
		PlayerPrefs.GetInt("prefsMatchesPlayed");
	}

	void Start()
	{
        //iPad Fix for HD Prefabs
		if (SystemInfo.deviceModel.Contains("iPad"))
		{
			UFE.config.cameraOptions.maxDistance = 18f;
		}
	}

}

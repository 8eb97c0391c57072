/*
 * Changes a CanvasGroup's alpha up or down by FadeSpeed per second and destroys itself once that
 * group is gone or was never set. A fade-out targets the loading battle screen and takes the
 * mobile one when its clone exists.
 */
using UnityEngine;

public class fade_gui : MonoBehaviour {

	public bool isMobile;
	public CanvasGroup FadeCanvasGroup;
	public float FadeSpeed;
	public bool FadeIn = true;

	void Awake ()
	{
		if (GameObject.Find("m_gui_LoadingBattleScreen(Clone)"))
		{
			isMobile = true;
			print("isMobile == " + isMobile);
		}
		if (FadeIn == false && isMobile == false)
		{ 
			FadeCanvasGroup = GameObject.Find("gui_LoadingBattleScreen(Clone)").GetComponent<CanvasGroup>();
		}
		if (FadeIn == false && isMobile == true)
		{ 
			FadeCanvasGroup = GameObject.Find("m_gui_LoadingBattleScreen(Clone)").GetComponent<CanvasGroup>();
		}
	}

	void Update ()
	{
		if (FadeCanvasGroup != null)
		{
			if(FadeIn == true)
			{
				// With FadeSpeed 2, alpha goes from 0 to 1 in about 0.5 s.
				FadeCanvasGroup.alpha += FadeSpeed * Time.deltaTime;
			}

			else
			{
				FadeCanvasGroup.alpha -= FadeSpeed * Time.deltaTime;
			}
		}
		else
		{
			Destroy(this.gameObject);
		}
	}
}

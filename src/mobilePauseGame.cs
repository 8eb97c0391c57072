/*
 * Button handler that toggles pause through UFE.PauseGame and keeps the state in its own flag,
 * which starts false so the first press pauses.
 */
using UnityEngine;

public class mobilePauseGame : MonoBehaviour {

	bool isPausedMobile;

	public void PauseGame ()
	{
		print("PAUSE TRY FUNCTION");
		if (isPausedMobile == true)
		{
			isPausedMobile = false;
			UFE.PauseGame(false);
			print("try to pause");
		}

		else if (isPausedMobile == false)
		{
			isPausedMobile = true;
			UFE.PauseGame(true);
			print("try to unpause");
		}
	}
}

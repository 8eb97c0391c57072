/*
 * Reports achievement "exampleach5" complete through Unity's Social API when the component starts,
 * then logs the outcome.
 */
using UnityEngine;

public class GameCenterAch5Unlock : MonoBehaviour
{
    void Start()
    {
        Social.ReportProgress("exampleach5", 100.0, result => {
            // The callback's result is true only when the platform accepted the report.
            if (result) {
                Debug.Log("achievement report success");
            }
            else {
                Debug.Log("achievement report fail");
            }
        });
    }
}

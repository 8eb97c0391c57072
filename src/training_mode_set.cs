/*
 * Only in training room mode, calls UFE.SetCPU with 2 and false at start.
 */
using UnityEngine;

public class training_mode_set : MonoBehaviour
{
    void Start()
    {
        if (UFE.gameMode == GameMode.TrainingRoom)
        {
            UFE.SetCPU(2, false);
        }
    }
}

/*
 * Fades in and grows a UI meter element while the chosen player's gauge points are at or above
 * ActivateGaugeLevel, and resets it when they drop below. On each frame above the threshold, the
 * CanvasGroup alpha takes the current StartingAlphaLevel, which then rises by 0.01. The scale
 * grows by SpeedScaleVector while its x is below MaxScaleVector.x. GuiHasBeenReset makes the reset
 * run once per drop.
 */
using UnityEngine;

public class sprite_meter_action : MonoBehaviour {

    public bool IsPlayer1;
    public float StartingAlphaLevel = 0.01f;
    public Vector3 StartingVectorScale = new Vector3(0.5f,0.5f,0.5f);
    public Vector3 SpeedScaleVector = new Vector3 (0.01f, 0.01f, 0);
    public Vector3 MaxScaleVector = new Vector3(0.01f, 0.01f, 0);

    /// <summary>
    /// Start copies the inspector alpha here, because Update raises StartingAlphaLevel and ResetGUI
    /// needs the original value back.
    /// </summary>
    private float ResetStartingAlphaLevel;
    public int ActivateGaugeLevel;

    public bool GuiHasBeenReset = true;

    // Use this for initialization
    void Start()
    {
        gameObject.GetComponent<CanvasGroup>().alpha = StartingAlphaLevel;
        ResetStartingAlphaLevel = StartingAlphaLevel;
    }
	
    // Update is called once per frame
    void Update()
    {
        if (IsPlayer1)
        {
            if (UFE.config.player1Character.currentGaugePoints >= ActivateGaugeLevel)
            {
                gameObject.GetComponent<CanvasGroup>().alpha = StartingAlphaLevel;
                // From the default 0.01, about 99 frames above the threshold bring alpha to 1.
                // Growth is per frame, not per second, so it runs faster at higher frame rates.
                if (StartingAlphaLevel < 1)
                {
                    StartingAlphaLevel += 0.01f;
                }

                if (UFE.config.player1Character.currentGaugePoints >= ActivateGaugeLevel)
                {
                    if ((gameObject.transform.localScale.x) < (MaxScaleVector.x))
                    {
                        gameObject.transform.localScale += new Vector3(SpeedScaleVector.x, SpeedScaleVector.y, 0);                       
                    }
                }

                // Clearing this makes the next frame below the threshold trigger exactly one
                // ResetGUI.
                GuiHasBeenReset = false;
            }

            if (UFE.config.player1Character.currentGaugePoints < ActivateGaugeLevel)
            {               
                if (GuiHasBeenReset == false)
                {
                    ResetGUI();                   
                }                
            }
        }


        if (!IsPlayer1)
        {
            if (UFE.config.player2Character.currentGaugePoints >= ActivateGaugeLevel)
            {
                gameObject.GetComponent<CanvasGroup>().alpha = StartingAlphaLevel;
                if (StartingAlphaLevel < 1)
                {
                    StartingAlphaLevel += 0.01f;
                }

                if (UFE.config.player2Character.currentGaugePoints >= ActivateGaugeLevel)
                {
                    if ((gameObject.transform.localScale.x) < (MaxScaleVector.x))
                    {
                        gameObject.transform.localScale += SpeedScaleVector; 
                    }
                }

                GuiHasBeenReset = false;
            }

            if (UFE.config.player2Character.currentGaugePoints < ActivateGaugeLevel)
            {
                if (GuiHasBeenReset == false)
                {
                    ResetGUI();
                }
            }
        }       
    }

    /// <summary>
    /// Restores the scale, the shown alpha and the alpha counter to their starting values, and sets
    /// the flag so later frames below the threshold skip this.
    /// </summary>
    void ResetGUI()
    {
        GuiHasBeenReset = true;
        gameObject.transform.localScale = StartingVectorScale;
        gameObject.GetComponent<CanvasGroup>().alpha = ResetStartingAlphaLevel;
        StartingAlphaLevel = ResetStartingAlphaLevel;
    }
}

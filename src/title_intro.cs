/*
 * Plays the title intro: slides TitleContainer toward this object's position and turns on four
 * flash objects one after another before loading the menu scene.
 */
using UnityEngine;

public class title_intro : MonoBehaviour
{
    public GameObject TitleContainer;
    public float TitleContainerSpeed;
    public GameObject Flash1Object;
    public GameObject Flash2Object;
    public GameObject Flash3Object;
    public GameObject Flash4Object;
    public float FlashTime = 1;

    void Start()
    {
        // The 999 s repeat makes each call effectively happen once. With FlashTime 1, the flashes
        // start at 1, 2, 3 and 4 s and the menu loads at 4.95 s.
        InvokeRepeating("Flash1Start", FlashTime * 1, 999);

        InvokeRepeating("Flash2Start", FlashTime * 2, 999);

        InvokeRepeating("Flash3Start", FlashTime * 3, 999);

        InvokeRepeating("Flash4Start", FlashTime * 4, 999);

        InvokeRepeating("LoadMenu", FlashTime * 4.95f, 999);
    }

    void Update()
    {
        float step = TitleContainerSpeed * Time.deltaTime;
        // MoveTowards moves at most step units per frame and stops exactly on the target without
        // overshooting.
        TitleContainer.transform.position = Vector3.MoveTowards(TitleContainer.transform.position, transform.position, step);
    }

    void Flash1Start()
    {
        Flash1Object.SetActive(true);
    }

    void Flash2Start()
    {
        Flash2Object.SetActive(true);
    }

    void Flash3Start()
    {
        Flash3Object.SetActive(true);
    }

    void Flash4Start()
    {
        Flash4Object.SetActive(true);
    }

    void LoadMenu()
    {
        // Loads the scene at build index 1.
        Application.LoadLevel(1);
    }
}

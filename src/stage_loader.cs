/*
 * Picks and spawns the fight stage. On the stage select screen, Update stores the index that
 * matches the label text in persistent_data.SceneToLoad. In the fight scene, Awake reads that
 * index, instantiates the matching stage prefab and parents the clone under this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class stage_loader : MonoBehaviour
{
    public bool IsStageSelectScreen;
    public Text TextComponent;

    public GameObject Stage1;
    public GameObject Stage2;

    public bool isMobile;

    void Awake()
    {
        //If it isn't the stage select screen
        if (IsStageSelectScreen == false)
        {
            print("SceneToLoad == " + persistent_data.SceneToLoad);

            // Any value other than 1 or 2 spawns no stage.
            if (persistent_data.SceneToLoad == 1)
            {
                Instantiate(Stage1);

                if (isMobile == false)
                {
                    // Instantiate names a copy with the prefab name plus "(Clone)", so this lookup
                    // only works if the assigned prefab has exactly this name.
                    GameObject.Find("sleepy_hollow(Clone)").transform.parent = gameObject.transform;
                }

                if (isMobile == true)
                {
                    GameObject.Find("sleepy_hollow_mobile(Clone)").transform.parent = gameObject.transform;
                }
            }


            if (persistent_data.SceneToLoad == 2)
            {
                Instantiate(Stage2);
                GameObject.Find("borgo_pass_monastery_1.5(Clone)").transform.parent = gameObject.transform;
            }
        }
    }

    void Update()
    {
        //If it is the stage select screen
        if (IsStageSelectScreen == true)
        {      
            // Matching is exact, so any other label text leaves the previous choice in place.
            if (TextComponent.text == "Sleepy Hollow")
            {
                persistent_data.SceneToLoad = 1;
            }

            if (TextComponent.text == "Borgo Pass")
            {
                persistent_data.SceneToLoad = 2;
            }
        }
    }
}

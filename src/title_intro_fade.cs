using UnityEngine;

public class title_intro_fade : MonoBehaviour {

    private bool FadingOut;
    public float FadeInSpeed = 5f;
    public float FadeOutSpeed = 5f;
    private bool FadingIn = true;

    public SpriteRenderer SpriteComponent;
    private float SpriteAlpha;

	// Use this for initialization
	void Start ()
    {
        // Fades in for 0.5 s, then FadeOut reverses direction. The 999 s repeat acts as a single
        // call.
        InvokeRepeating("FadeOut", 0.5f, 999);
        SpriteComponent.color = new Color(1, 1, 1, 0);
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (FadingIn == true
            &&SpriteComponent.color.a < 1)
        {
            // The speed is alpha per second. With the default 5, the fade takes 0.2 s each way.
            SpriteAlpha += FadeInSpeed * Time.deltaTime;
            SpriteComponent.color = new Color(1, 1, 1, SpriteAlpha);
        }

        if (FadingOut == true
            && SpriteComponent.color.a > 0f)
        {
            SpriteAlpha -= FadeOutSpeed * Time.deltaTime;
            SpriteComponent.color = new Color(1, 1, 1, SpriteAlpha);
        }
    }

    void FadeOut()
    {
        FadingIn = false;
        FadingOut = true;
    }
}

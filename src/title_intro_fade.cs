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
            // The speed is added per frame with no deltaTime. With the default 5, alpha jumps past
            // 1 in one frame and falls back to 0 in one frame.
            SpriteAlpha += FadeInSpeed;
            SpriteComponent.color = new Color(1, 1, 1, SpriteAlpha);
        }

        if (FadingOut == true
            && SpriteComponent.color.a > 0f)
        {
            SpriteAlpha -= FadeOutSpeed;
            SpriteComponent.color = new Color(1, 1, 1, SpriteAlpha);
        }
    }

    void FadeOut()
    {
        FadingIn = false;
        FadingOut = true;
    }
}

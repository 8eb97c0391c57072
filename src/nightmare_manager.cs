/*
 * Plays a one-shot nine-frame sprite animation on a child renderer while fading that renderer out.
 * When flagged as the parent, it also keeps the whole object on the main camera. Start sets the
 * first frame, builds the fade step and schedules IncrementFrame; Update follows the camera and
 * fades every frame.
 */
using UnityEngine;

public class nightmare_manager : MonoBehaviour {
  public bool IsNightmareParent;
  GameObject CameraObject;
  public GameObject NightmareChild;
	
	public Sprite Frame1;
	public Sprite Frame2;
	public Sprite Frame3;
	public Sprite Frame4;	
	public Sprite Frame5;
	public Sprite Frame6;
	public Sprite Frame7;
	public Sprite Frame8;
	public Sprite Frame9;
	
	public float AnimationSpeed = 0.33f;
	
	Color TempColor;
	public float FadeSpeed;
	// Use this for initialization
	void Start () {
		
		// RGB is zero, so each subtraction lowers only alpha: with FadeSpeed 0.02, an opaque
		// sprite reaches zero alpha after 50 frames, a per-frame rather than per-second rate.
		TempColor = new Color(0f, 0f, 0f, FadeSpeed);
		
		if(IsNightmareParent == true){
			CameraObject = GameObject.Find("Main Camera");
			gameObject.transform.parent = CameraObject.transform;
			}
		
		NightmareChild.GetComponent<SpriteRenderer>().sprite = Frame1;
		// The first step fires AnimationSpeed seconds after Start and then repeats at that
		// interval; at 0.33 s, Frame9 shows after eight steps, about 2.64 s.
		InvokeRepeating("IncrementFrame", AnimationSpeed, AnimationSpeed);
	}
	
	// Update is called once per frame
	void Update () {
		if(IsNightmareParent == true){
			
				gameObject.transform.rotation = CameraObject.transform.rotation;
				gameObject.transform.position = CameraObject.transform.position;
			}
		
		NightmareChild.GetComponent<SpriteRenderer>().color = NightmareChild.GetComponent<SpriteRenderer>().color - TempColor;
		
	}
	
	void IncrementFrame(){
		
		// Advances by matching the current sprite; at Frame9 no branch matches, so the animation
		// holds there while the invoke keeps firing.
		if(NightmareChild.GetComponent<SpriteRenderer>().sprite == Frame1){NightmareChild.GetComponent<SpriteRenderer>().sprite = Frame2;}
		else if(NightmareChild.GetComponent<SpriteRenderer>().sprite == Frame2){NightmareChild.GetComponent<SpriteRenderer>().sprite = Frame3;}
		else if(NightmareChild.GetComponent<SpriteRenderer>().sprite == Frame3){NightmareChild.GetComponent<SpriteRenderer>().sprite = Frame4;}
		else if(NightmareChild.GetComponent<SpriteRenderer>().sprite == Frame4){NightmareChild.GetComponent<SpriteRenderer>().sprite = Frame5;}
		else if(NightmareChild.GetComponent<SpriteRenderer>().sprite == Frame5){NightmareChild.GetComponent<SpriteRenderer>().sprite = Frame6;}
		else if(NightmareChild.GetComponent<SpriteRenderer>().sprite == Frame6){NightmareChild.GetComponent<SpriteRenderer>().sprite = Frame7;}
		else if(NightmareChild.GetComponent<SpriteRenderer>().sprite == Frame7){NightmareChild.GetComponent<SpriteRenderer>().sprite = Frame8;}
		else if(NightmareChild.GetComponent<SpriteRenderer>().sprite == Frame8){NightmareChild.GetComponent<SpriteRenderer>().sprite = Frame9;}

	}
}

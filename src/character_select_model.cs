/*
 * Drives one player's preview on the character select screen: each frame it copies the shown name
 * into moves_list, maps that name to one of nine models and activates only that one. For player 1
 * it also moves two child objects under the main camera once, shortly after start, and
 * character_select_model_cleanup destroys the camera's children again.
 */
using UnityEngine;
using UnityEngine.UI;

public class character_select_model : MonoBehaviour {

	public bool IsPlayer1 = false;
	public bool IsPlayer2 = false;
	public GameObject ActiveModel;
	public Text NameComponent;
	public GameObject Model01;
	public GameObject Model02;
	public GameObject Model03;
	public GameObject Model04;
	public GameObject Model05;
	public GameObject Model06;
	public GameObject Model07;
	public GameObject Model08;
	public GameObject Model09;
	public GameObject ChildObject1;
	public GameObject ChildObject2;

	void Start ()
	{ 
		// The repeat interval is so long, about 31,700 years, that LateStart in practice runs
		// once, 0.1 s after Start.
		InvokeRepeating("LateStart", 0.100F, 999999999999.0F);
	}

	void LateStart ()
	{
		if (IsPlayer1)
		{
			// Parenting to the camera keeps these objects fixed in view, and it needs an object
			// named Main Camera in the scene.
			ChildObject1.transform.parent = GameObject.Find("Main Camera").transform;
			ChildObject2.transform.parent = GameObject.Find("Main Camera").transform;
			ChildObject1.transform.localPosition = new Vector3(-5.00F, -3.369634F, 9.481328F);
			ChildObject2.transform.localPosition = new Vector3(5.000F, -3.369633F, 9.481326F);
			ChildObject1.transform.localScale = new Vector3(1.00F, 1.00F, 1.00F);
			ChildObject2.transform.localScale = new Vector3(1.00F, 1.00F, 1.00F);
		}
	}

	// Update is called once per frame
	void Update () {
	
		if (IsPlayer1)
		{
			moves_list.Player1NameMoves = NameComponent.text;
		}

		if (IsPlayer2)
		{
			moves_list.Player2NameMoves = NameComponent.text;
		}

		// Names must match exactly, case included; text that matches none of them leaves
		// ActiveModel as it was, so the last matched model stays shown.
		if (NameComponent.text == "Living Dead")
		{
			ActiveModel = Model01;
		}

		if (NameComponent.text == "Bones")
		{
			ActiveModel = Model02;
		}

		if (NameComponent.text == "Invisible Man")
		{
			ActiveModel = Model03;
		}

		if (NameComponent.text == "Nosferatu")
		{
			ActiveModel = Model04;
		}

		if (NameComponent.text == "Pharoah")
		{
			ActiveModel = Model05;
		}

		if (NameComponent.text == "Headless Horseman")
		{
			ActiveModel = Model06;
		}

		if (NameComponent.text == "Bride of Dracula")
		{
			ActiveModel = Model07;
		}

		if (NameComponent.text == "Ichabod Crane")
		{
			ActiveModel = Model08;
		}

		if (NameComponent.text == "Phantom of the Opera")
		{
			ActiveModel = Model09;
		}

		// Every model except ActiveModel is switched off, so if ActiveModel is null or none of the
		// nine, all of them go off.
		if (Model01 == ActiveModel)
		{
			Model01.SetActive(true);
		}

		else
		{
			Model01.SetActive(false);
		}

		if (Model02 == ActiveModel)
		{
			Model02.SetActive(true);
		}

		else
		{
			Model02.SetActive(false);
		}

		if (Model03 == ActiveModel)
		{
			Model03.SetActive(true);
		}

		else
		{
			Model03.SetActive(false);
		}

		if (Model04 == ActiveModel)
		{
			Model04.SetActive(true);
		}

		else
		{
			Model04.SetActive(false);
		}

		if (Model05 == ActiveModel)
		{
			Model05.SetActive(true);
		}

		else
		{
			Model05.SetActive(false);
		}

		if (Model06 == ActiveModel)
		{
			Model06.SetActive(true);
		}

		else
		{
			Model06.SetActive(false);
		}

		if (Model07 == ActiveModel)
		{
			Model07.SetActive(true);
		}

		else
		{
			Model07.SetActive(false);
		}

		if (Model08 == ActiveModel)
		{
			Model08.SetActive(true);
		}

		else
		{
			Model08.SetActive(false);
		}

		if (Model09 == ActiveModel)
		{
			Model09.SetActive(true);
		}

		else
		{
			Model09.SetActive(false);
		}

	}
}

/*
 * Clears a linked input field and puts focus back into it, as a button handler.
 */
using UnityEngine;
using UnityEngine.UI;

public class clearInputFieldNetwork : MonoBehaviour {

	public GameObject InputFieldObject;
	private InputField InputFieldComponent;

	void Start ()
	{
		InputFieldComponent = InputFieldObject.GetComponent<InputField>();
	}
	
	public void ClearInputField ()
	{
		print("CLEARED INPUT FIELD");
		InputFieldObject.GetComponent<InputField>().text = string.Empty;
		// This uses the component cached in Start, so ClearInputField must not run before Start.
		InputFieldComponent.ActivateInputField();
	}
}

/*
 * Pulses a light: Update raises the intensity by LightSpeed per frame while Brighten is set and
 * the intensity is below IntensityLimit, otherwise lowers it, and ChangeLightFade flips Brighten
 * every FadeTimer seconds.
 */
using UnityEngine;

public class main_menu_light_control : MonoBehaviour {

	public Light TargetLight;
	private float StartIntensity;
	public float LightSpeed;
	public float IntensityLimit = 1.10F;
	public bool Brighten = true;
	public float FadeTimer = 1.1F;

	void Start ()
	{
		TargetLight = gameObject.GetComponent<Light>();
		StartIntensity = TargetLight.intensity;
		InvokeRepeating("ChangeLightFade", 0.00F, FadeTimer);
	}

	void Update ()
	{
		// At the limit the light steps up and down in turn: 1.09 with LightSpeed 0.02 swings
		// between 1.09 and 1.11.
		if (Brighten == true && TargetLight.intensity < IntensityLimit)
		{
			TargetLight.intensity += LightSpeed;
		}

		else
		{
			TargetLight.intensity -= LightSpeed;
		}
	}

	void ChangeLightFade ()
	{
		if (Brighten == true)
		{
			Brighten = false;
		}

		else
		{
			Brighten = true;
		}
	}
}

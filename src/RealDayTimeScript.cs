/*
 * Picks the skybox, sun tint and ambient colour once at start from the device's local hour.
 */
using System;
using UnityEngine;

public class RealDayTimeScript : MonoBehaviour
{
	public Material DaySkyBox;
	public Material EveningSkyBox;
	public Material NightSkyBoxSkyBox;
	public Light Sun;

	// Use this for initialization
	void Start()
	{
		// Hours 7 to 17 give day, 18 and 19 evening, and 20 to 23 and 0 to 6 night; for example at
		// 18:30 Hour is 18, which passes only the evening test. The darker the period, the lower
		// the sun's grey tint.
		if (DateTime.Now.Hour > 6)
		{
			if (DateTime.Now.Hour <= 17)
			{

				print("Din");
				RenderSettings.skybox = DaySkyBox;
				RenderSettings.sun = Sun;
				Sun.color = new Color(0.6f, 0.6f, 0.6f, 1f);
				RenderSettings.ambientSkyColor = Color.grey;

			}
		}
		if (DateTime.Now.Hour > 17)
		{
			if (DateTime.Now.Hour <= 19)
			{
				print("Shaam");
				RenderSettings.skybox = EveningSkyBox;
				RenderSettings.sun = Sun;
				Sun.color = new Color(0.35f, 0.35f, 0.35f, 1f);
				RenderSettings.ambientSkyColor = Color.grey;
			}
		}
		if (DateTime.Now.Hour > 19)
		{
			if (DateTime.Now.Hour <= 24)
			{
				print("Raat");
				RenderSettings.skybox = NightSkyBoxSkyBox;
				RenderSettings.sun = Sun;
				Sun.color = new Color(0.2f, 0.2f, 0.2f, 1f);
				RenderSettings.ambientSkyColor = Color.black;
			}
		}
		if (DateTime.Now.Hour >= 0)
		{
			if (DateTime.Now.Hour <= 6)
			{
				print("Raat");
				RenderSettings.skybox = NightSkyBoxSkyBox;
				RenderSettings.sun = Sun;
				Sun.color = new Color(0.2f, 0.2f, 0.2f, 1f);
				RenderSettings.ambientSkyColor = Color.black;
			}
		}

	}
}

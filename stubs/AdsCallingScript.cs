// Stand-in for the ad networks' calling script (AdsCallingScript), services that cannot be had here: each
// call logs the network it would show an ad from.
using UnityEngine;

public class AdsCallingScript : MonoBehaviour
{
	public void UnityCall()
	{
		Debug.Log("Ad: Unity");
	}

	public void VungleCall()
	{
		Debug.Log("Ad: Vungle");
	}

	public void ApplovinCall()
	{
		Debug.Log("Ad: AppLovin");
	}

	public void ChartboostCall()
	{
		Debug.Log("Ad: Chartboost");
	}
}

// Stand-in for the car-physics asset (RCC_Camera, RCC_Settings, RCC_CarControllerV3), outside code that
// cannot be had here: it holds the fields the game sets; nothing drives or follows.
using UnityEngine;

public class RCC_Camera : MonoBehaviour
{
	public Transform playerCar;
}

public class RCC_Settings
{
	public static RCC_Settings instance = new RCC_Settings();

	public bool useAccelerometerForSteering;
	public bool useSteeringWheelForSteering;
}

public class RCC_CarControllerV3 : MonoBehaviour
{
}

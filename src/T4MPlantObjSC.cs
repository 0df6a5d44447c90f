/*
 * Declares another empty MonoBehaviour, with no fields or methods.
 */
using UnityEngine;

public class T4MPlantObjSC : MonoBehaviour
#region varss
{
#endregion
}

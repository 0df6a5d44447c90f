/*
 * Declares an empty MonoBehaviour with no fields or methods.
 */
using UnityEngine;

public class T4MPartSC : MonoBehaviour
#region varss
{
#endregion
}

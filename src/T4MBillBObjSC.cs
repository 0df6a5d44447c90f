using UnityEngine;

/// <summary>
/// Holds a renderer and transform reference, both hidden in the Inspector.
/// </summary>
public class T4MBillBObjSC : MonoBehaviour
#region varss
{
[HideInInspector]
public Renderer Render;//spin mesh
[HideInInspector]
public Transform Transf;//spin obj
#endregion
}

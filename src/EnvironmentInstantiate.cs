/*
 * Spawns the scenery for the weather mode chosen before this scene: modes 1 and 2 instantiate the
 * normal environment at this object's pose, 2 also switches on Rain, 3 uses the snow environment
 * with Snow, and any other Mode spawns nothing.
 */
using UnityEngine;

public class EnvironmentInstantiate : MonoBehaviour
{
    public GameObject EnvironmentNormal;
    public GameObject EnvironmentSnow;
    public GameObject Snow;
    public GameObject Rain;

    void Awake()
    {
        if (GameManager.Instance.Mode == 1)
        {
            Instantiate(EnvironmentNormal, transform.position, transform.rotation);
        }
        if (GameManager.Instance.Mode == 2)
        {
            Instantiate(EnvironmentNormal, transform.position, transform.rotation);
            Rain.SetActive(true);
        }
        if (GameManager.Instance.Mode == 3)
        {
            Instantiate(EnvironmentSnow, transform.position, transform.rotation);
            Snow.SetActive(true);
        }
    }
}

using UnityEngine;

public class TestLoopLogicSript : MonoBehaviour {

    public GameObject[] Destinations;
    public int index;
    public GameObject Arrow;
    public GameObject Particles;
    int completeFlag;

	// Use this for initialization
	void Start () {
        index = 0;
        ActiveNextGOB(index);
	}
	
	// Update is called once per frame
	void Update () {
        // completeFlag keeps the completion effects to a single run once every destination is
        // reached.
        if (index >= Destinations.Length && completeFlag == 0)
        {
            Debug.Log("Level COmplete");
            Arrow.SetActive(false);
            Particles.SetActive(true);
            GameObject.Find("SuccessSound").GetComponent<AudioSource>().enabled = true;
            completeFlag = 1;
        }
	}

    public void OnTriggerEnter(Collider trig)
    {
        // Disabled destinations raise no triggers, so only the one enabled by ActiveNextGOB can
        // count here; the last one stays enabled for the arrow, so it counts only once.
        if(trig.gameObject.tag == "Dest" && index < Destinations.Length)
        {
            trig.gameObject.transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("RCCCanvas").GetComponent<GamePlayButtons>().IncTask();
            index++;
            // After the last destination the index equals Destinations.Length, which Update
            // detects as completion.
            if (index < Destinations.Length)
            {
                ActiveNextGOB(index);
            }
            print(index);
        }
    }
    /// <summary>
    /// Enables only the destination at activeIndex; an out-of-range index disables them all.
    /// </summary>
    private void ActiveNextGOB(int activeIndex)
    {
        for(int i = 0; i < Destinations.Length; i++)
        {
            if(i == activeIndex)
            {
                Destinations[i].SetActive(true);
            }
            else
            {
                Destinations[i].SetActive(false);
            }
        }
    }
}

using UnityEngine;
using UnityEngine.UI;

public class timerscript : MonoBehaviour {
    public float time;
    public Text timetext;
   
    void Start()
    {
        
    }
    void Update()
    {

        time -= Time.deltaTime;
        // The cast truncates, so 125.7 seconds shows as 02:05.
        int minute = (int)time / 60; //Divide the time by sixty to get the minutes.
        int second = (int)time % 60;//Use the euclidean division for the seconds.

        if (time > 0)
        {
            timetext.text = string.Format("{0:00}:{1:00}", minute, second);

        }
        else
        {

            // This runs every frame once time reaches zero, and time keeps going negative.
            GameObject.Find("RCCCanvas").GetComponent<GameStates>().LevelFail();
            timetext.text = "00:00";

        }
        if (time <= 15)
        {
            timetext.GetComponent<Animator>().enabled = true;
        }
    }
}

/*
 * Drives a selection screen. Arrow buttons step count through 0 to 7, and every frame Update and
 * TargetChange show the matching model, store the choice in GameManager.Instance.Truck and
 * PlayerPrefs, and lock the PlayGame button when TotalCoins is below that entry's price.
 * LateUpdate then eases the camera towards a point behind and above whichever model TargetChange
 * made the target. Play and Back leave the scene, and OKSuccess hides the success panel and later
 * adds a coin reward.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class camsmoothness : MonoBehaviour
{

	public Button PlayGame;
	public Text Cash;
	public Transform target;
	/// <summary>
	/// distance, height, positionDamping and rotationDamping shape the camera follow in LateUpdate;
	/// the two damping values are speeds per second, not fractions.
	/// </summary>
	public  float distance;
	public  float height;
	public float positionDamping;
	public float rotationDamping;
	public int a;
	/// <summary>
	/// Index of the current entry, kept in 0 to 7 by RightArrow and LeftArrow; Update has one
	/// branch for each of these eight values.
	/// </summary>
	public int count;
	/// <summary>
	/// Indexed by count in TargetChange, so it must hold at least eight entries or the arrows will
	/// reach an index outside it.
	/// </summary>
	public GameObject[] selectAnimal;
	/// <summary>
	/// dragon1 and d2 to d8 are toggled by Update so that only the one matching count is active.
	/// </summary>
	public GameObject dragon1;
	public GameObject d2;
	public GameObject d3;
	public GameObject d4;
	public GameObject d5;
	public GameObject d6;
	public GameObject d7;
	public GameObject d8;
	/// <summary>
	/// sp1 to sp7 are shown one at a time when the entry at count 1 to 7 cannot be afforded; sp8 is
	/// only ever hidden.
	/// </summary>
	public GameObject sp1;
	public GameObject sp2;
	public GameObject sp3;
	public GameObject sp4;
	public GameObject sp5;
	public GameObject sp6;
	public GameObject sp7;
	public GameObject sp8;
	public GameObject SuccessPanel;
	public GameObject FailPanel;
	void Start () 
	{
		Time.timeScale = 1.0f;
		// Sounds values other than 0 and 1 leave the listener volume unchanged.
		if(GameManager.Instance.Sounds==0)
		{
			AudioListener.volume = 0;
		}

		if(GameManager.Instance.Sounds==1)
		{
			AudioListener.volume = 1;
		}
	}

	/// <summary>
	/// Unity calls Reset when the component is added or reset in the editor, giving the follow its
	/// defaults: 3 units back, 1 up, moving at 6 units and turning at 60 degrees per second.
	/// </summary>
	public void Reset()
	{
		distance=3f;
		height=1f;
		positionDamping=6.0f;
		rotationDamping=60;
	}
	void Update()
	{
		// Refreshed each frame so coins added by WaitOKSuccess show up without a separate update
		// call.
		Cash.text=PlayerPrefs.GetInt("TotalCoins").ToString();
		// Runs before the branches below so the target and the shown models match count for this
		// frame.
		TargetChange();

		// Each branch sets Truck to count + 1 and needs count × 100 coins. At count 3 with 250
		// coins, Truck becomes 4, sp3 appears and PlayGame is disabled; with 300 coins all sp
		// objects hide and PlayGame is enabled. Count 0 is always free.
		if (count == 0) {
						GameManager.Instance.Truck = 1;
						dragon1.SetActive (true);

						d2.SetActive (false);
						d3.SetActive (false);
						d4.SetActive (false);
						d5.SetActive (false);
						d6.SetActive (false);
						d7.SetActive (false);
						d8.SetActive (false);

						sp1.SetActive (false);
						sp2.SetActive (false);
						sp3.SetActive (false);
						sp4.SetActive (false);
						sp5.SetActive (false);
						sp6.SetActive (false);
						sp7.SetActive (false);
						sp8.SetActive (false);
			PlayGame.interactable=true;
		
				} else if (count == 1) {
						GameManager.Instance.Truck = 2;
						dragon1.SetActive (false);

						d2.SetActive (true);
						d3.SetActive (false);
						d4.SetActive (false);
						d5.SetActive (false);
						d6.SetActive (false);
						d7.SetActive (false);
						d8.SetActive (false);
						if (PlayerPrefs.GetInt ("TotalCoins") < 100) {
								sp1.SetActive (true);
								sp2.SetActive (false);
								sp3.SetActive (false);
								sp4.SetActive (false);
								sp5.SetActive (false);
								sp6.SetActive (false);
								sp7.SetActive (false);
								sp8.SetActive (false);
				PlayGame.interactable = false;
						} else {
				PlayGame.interactable=true;
								sp1.SetActive (false);
								sp2.SetActive (false);
								sp3.SetActive (false);
								sp4.SetActive (false);
								sp5.SetActive (false);
								sp6.SetActive (false);
								sp7.SetActive (false);						
								sp8.SetActive (false);
						}

				} else if (count == 2) {
						GameManager.Instance.Truck = 3;
						dragon1.SetActive (false);

						d2.SetActive (false);
						d3.SetActive (true);
						d4.SetActive (false);
						d5.SetActive (false);
						d6.SetActive (false);
						d7.SetActive (false);
						d8.SetActive (false);
						if (PlayerPrefs.GetInt ("TotalCoins") < 200) {
				PlayGame.interactable=false;
								sp1.SetActive (false);
								sp2.SetActive (true);
								sp3.SetActive (false);
								sp4.SetActive (false);
								sp5.SetActive (false);
								sp6.SetActive (false);
								sp7.SetActive (false);
								sp8.SetActive (false);
						} else {
				PlayGame.interactable=true;
								sp1.SetActive (false);
								sp2.SetActive (false);
								sp3.SetActive (false);
								sp4.SetActive (false);
								sp5.SetActive (false);
								sp6.SetActive (false);
								sp7.SetActive (false);
								sp8.SetActive (false);
						}
					
				} else if (count == 3) {
						GameManager.Instance.Truck = 4;
						dragon1.SetActive (false);

						d2.SetActive (false);
						d3.SetActive (false);
						d4.SetActive (true);
						d5.SetActive (false);
						d6.SetActive (false);
						d7.SetActive (false);
						d8.SetActive (false);
						if (PlayerPrefs.GetInt ("TotalCoins") < 300) {
				PlayGame.interactable=false;
								sp1.SetActive (false);
								sp2.SetActive (false);
								sp3.SetActive (true);
								sp4.SetActive (false);
								sp5.SetActive (false);
								sp6.SetActive (false);
								sp7.SetActive (false);
								sp8.SetActive (false);
						} else {
								

				PlayGame.interactable = true;
								sp1.SetActive (false);
								sp2.SetActive (false);
								sp3.SetActive (false);
								sp4.SetActive (false);
								sp5.SetActive (false);
								sp6.SetActive (false);
								sp7.SetActive (false);
								sp8.SetActive (false);
						}
				} else if (count == 4) {
						GameManager.Instance.Truck = 5;
						dragon1.SetActive (false);

						d2.SetActive (false);
						d3.SetActive (false);
						d4.SetActive (false);
						d5.SetActive (true);
						d6.SetActive (false);
						d7.SetActive (false);
						d8.SetActive (false);
						if (PlayerPrefs.GetInt ("TotalCoins") < 400) {
				PlayGame.interactable=false;
								sp1.SetActive (false);
								sp2.SetActive (false);
								sp3.SetActive (false);
								sp4.SetActive (true);
								sp5.SetActive (false);
								sp6.SetActive (false);
								sp7.SetActive (false);
								sp8.SetActive (false);
						} else {

				PlayGame.interactable = true;
								sp1.SetActive (false);
								sp2.SetActive (false);
								sp3.SetActive (false);
								sp4.SetActive (false);
								sp5.SetActive (false);
								sp6.SetActive (false);
								sp7.SetActive (false);
								sp8.SetActive (false);
						}
					
				} else if (count == 5) {
						GameManager.Instance.Truck = 6;
						dragon1.SetActive (false);

						d2.SetActive (false);
						d3.SetActive (false);
						d4.SetActive (false);
						d5.SetActive (false);
						d6.SetActive (true);
						d7.SetActive (false);
						d8.SetActive (false);
						if (PlayerPrefs.GetInt ("TotalCoins") < 500) {
				PlayGame.interactable=false;
								sp1.SetActive (false);
								sp2.SetActive (false);
								sp3.SetActive (false);
								sp4.SetActive (false);
								sp5.SetActive (true);
								sp6.SetActive (false);
								sp7.SetActive (false);
								sp8.SetActive (false);
						} else {
				PlayGame.interactable=true;
								sp1.SetActive (false);
								sp2.SetActive (false);
								sp3.SetActive (false);
								sp4.SetActive (false);
								sp5.SetActive (false);
								sp6.SetActive (false);
								sp7.SetActive (false);
								sp8.SetActive (false);
						}
					
				} else if (count == 6) {
						GameManager.Instance.Truck = 7;
						dragon1.SetActive (false);
						d2.SetActive (false);
						d3.SetActive (false);
						d4.SetActive (false);
						d5.SetActive (false);
						d6.SetActive (false);
						d7.SetActive (true);
						d8.SetActive (false);
						if (PlayerPrefs.GetInt ("TotalCoins") < 600) {
				PlayGame.interactable=false;
								sp1.SetActive (false);
								sp2.SetActive (false);
								sp3.SetActive (false);
								sp4.SetActive (false);
								sp5.SetActive (false);
								sp6.SetActive (true);
								sp7.SetActive (false);
								sp8.SetActive (false);
						} else {
				PlayGame.interactable=true;
								sp1.SetActive (false);
								sp2.SetActive (false);
								sp3.SetActive (false);
								sp4.SetActive (false);
								sp5.SetActive (false);
								sp6.SetActive (false);
								sp7.SetActive (false);
								sp8.SetActive (false);
						}
					
				} else if (count == 7) {
						GameManager.Instance.Truck = 8;
						dragon1.SetActive (false);
						d2.SetActive (false);
						d3.SetActive (false);
						d4.SetActive (false);
						d5.SetActive (false);
						d6.SetActive (false);
						d7.SetActive (false);
						d8.SetActive (true);
						if (PlayerPrefs.GetInt ("TotalCoins") < 700) {
				PlayGame.interactable=false;
								sp1.SetActive (false);
								sp2.SetActive (false);
								sp3.SetActive (false);
								sp4.SetActive (false);
								sp5.SetActive (false);
								sp6.SetActive (false);
								sp7.SetActive (true);
								sp8.SetActive (false);
						} else {
				PlayGame.interactable=true;
								sp1.SetActive (false);
								sp2.SetActive (false);
								sp3.SetActive (false);
								sp4.SetActive (false);
								sp5.SetActive (false);
								sp6.SetActive (false);
								sp7.SetActive (false);
								sp8.SetActive (false);
						}
					
				} 
	}

	/// <summary>
	/// Needs a ButtonSound object with an AudioSource and a Tribech-tagged object with
	/// AdsCallingScript in the scene. The chosen entry was already stored by Update and
	/// TargetChange before this runs.
	/// </summary>
	public void Play()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		Application.LoadLevel("EnvironmentScene");
		GameObject.FindGameObjectWithTag("Tribech").GetComponent<AdsCallingScript>().UnityCall();
	}
	/// <summary>
	/// Returns to MainMenu with the same sound and ad lookups as Play, but calls ChartboostCall
	/// instead of UnityCall.
	/// </summary>
	public void Back()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		Application.LoadLevel("MainMenu");
		GameObject.FindGameObjectWithTag("Tribech").GetComponent<AdsCallingScript>().ChartboostCall();
	}

	//------------------------- for rotation of camera---------------
	public void LateUpdate() 
	{
		ensureReferencesAreIntact();
		// The goal point sits height along the target's up and distance behind along its forward.
		// For a target at the origin facing +z with the defaults, it is (0, 1, -3).
		Vector3 wantedPosition = target.position + (target.up * height) - (target.forward * distance);
		// The look direction is taken from the camera's current position, so the view keeps aiming
		// at the target while the camera is still travelling.
		Quaternion wantedRotation = Quaternion.LookRotation( target.position - transform.position, target.up );
		// MoveTowards caps the step at positionDamping × deltaTime, so at 6 and 60 frames per
		// second the camera moves at most 0.1 units a frame and never overshoots.
		transform.position = Vector3.MoveTowards( transform.position, wantedPosition, positionDamping * Time.deltaTime );
		// Likewise turns at most rotationDamping degrees per second, which is 1 degree a frame at
		// 60 and 60 fps.
		transform.rotation = Quaternion.RotateTowards( transform.rotation, wantedRotation, rotationDamping * Time.deltaTime );
	}

	//---Called in the update function to guarantee that there are references to all needed objects---
	private void ensureReferencesAreIntact() 
	{
		// Disabling the component stops Unity from calling Update and LateUpdate on later frames
		// until it is enabled again.
		if( target == null ) 
		{
			Debug.LogError( "No target is set in the SmoothFollow Script attached to "+this.name );
			enabled=false;
		}
	}


	public void RightArrow()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		// Wraps from 7 back to 0 so count stays in the range Update handles.
		if (count < 7) {
			count++;
		} 
		else {	
			count=0;
		}
		Debug.Log (count);
	}
	public void LeftArrow()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		// Wraps from 0 to 7, mirroring RightArrow.
		if (count == 0) {
			count = 7;
		} 
		else {
			count--;
		}
		Debug.Log (count);
	}
	public void TargetChange()
	{
		// Activates only selectAnimal[count] and deactivates the rest, then records a
		// SelectedAnimal code from its name.
		for(int i = 0; i < selectAnimal.Length; i++)
		{
			if(i == count)
			{
				selectAnimal[count].SetActive(true);
				// Names Dragon1, Dragon2 and Dragon3 map to 0, 1 and 2. Any other name falls to
				// the default and stores 0, as Dragon1 does.
				switch(selectAnimal[count].name)
				{
				case "Dragon1":
					PlayerPrefs.SetInt("SelectedAnimal", 0);
					break;
				case "Dragon2":
					
					PlayerPrefs.SetInt("SelectedAnimal", 1);       
					// Only logs when the stored locii value is 2; the selection itself does not
					// depend on it.
					int locaa1=PlayerPrefs.GetInt("locii");
					if(locaa1==2)
					{
						print("good");
					}
					break;
				case "Dragon3":
					
					PlayerPrefs.SetInt("SelectedAnimal", 2);
					break;
				default:
					PlayerPrefs.SetInt("SelectedAnimal", 0);
				
				break;
				}
			}
			else
			{
				selectAnimal[i].SetActive(false);
			}
		}
		// Retargeted every frame, so the camera in LateUpdate follows the newly shown model right
		// after an arrow press.
		target = selectAnimal[count].transform;
	}


	public void OKSuccess()
	{		
		// Runs as a coroutine so the panel closes and the reward arrives after delays without
		// blocking the frame.
		StartCoroutine(WaitOKSuccess());
	}
	
	public void OKFail()
	{
		FailPanel.SetActive(false);
	}
	
	IEnumerator WaitOKSuccess()
	{
		// Waits 0.5 s before hiding the panel and a further 1 s before paying, 1.5 s in all; with
		// 250 coins the total becomes 750. Coroutines stop if this object is destroyed first, in
		// which case no coins are added.
		yield return new WaitForSeconds(0.5f);
		SuccessPanel.SetActive(false);
		yield return new WaitForSeconds(1f);
		PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")+500);
	}
	
}

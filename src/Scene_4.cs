/*
 * Runs a tomato-cutting routine in which each press of Button_On advances tamato_Counter and
 * starts one timed cutting step. Tamato_On_Button starts the cutter animation and locks the
 * button. tatmato_cutting then picks the step from the counter, stops the animation after a short
 * delay and unlocks the button when the step is done. Odd steps make a cut in place. Even steps
 * slide a cut piece right and bring the next tomato to the centre, so three tomatoes take six
 * presses; after that Next_Button slides in and loads scene 5 through LoadingScene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class Scene_4 : MonoBehaviour
{
	/// <summary>
	/// Public, so Unity serializes it, and an Inspector value other than 0 changes which step the
	/// first press runs. Values above 6 match no branch.
	/// </summary>
	public int tamato_Counter;
	
	// Use this for initialization
	void Start () 
	{
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BottomCenter);
		GameObject.Find("particle1 (1)").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
		// The first tomato slides to the centre point (-0.13, -0.2134); the tomatoes brought in
		// later use the same point.
		iTween.MoveTo (GameObject.Find ("tmato-1 (2)"), iTween.Hash ("Position",new Vector3(-0.13f,-0.2134f,0f),"time",3f,"easetype",iTween.EaseType.linear));

	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			Application.LoadLevel(1);
		}
	
	}
	
	public void Tamatoo_On_Button()
	{
		// The increment happens before the coroutine starts, so the coroutine sees the new step
		// number.
		tamato_Counter++;
		GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
		GameObject.Find("click5 (1)").GetComponent<AudioSource>().Play();
		GameObject.Find ("cutting-tool").GetComponent<Animator> ().enabled = true;
		GameObject.Find("paper-cutter_GkoOUGEu (1)").GetComponent<AudioSource>().Play();
		// Disabling the Button component blocks clicks for the whole step, so the counter cannot
		// advance while a step is still running.
		GameObject.Find ("Button_On").GetComponent<Button>().enabled=false;
		StartCoroutine (tatmato_cutting ());
	}
	
	/// <summary>
	/// Each if tests the same counter, so one block runs per call. Timings: step 1 unlocks after 3
	/// s, steps 3 and 5 after 1 + 0.1 + 2 = 3.1 s, and steps 2 and 4 after 1 + 0.1 + 1 + 2 = 4.1 s.
	/// </summary>
	IEnumerator tatmato_cutting()
	{
		if (tamato_Counter == 1)
		{
			yield return new WaitForSeconds(1f);
			GameObject.Find("machine (1)").GetComponent<AudioSource>().Play();
			// Tamato_On_Button enabled the animator; turning it off after 1 s ends the cut motion.
			GameObject.Find ("cutting-tool").GetComponent<Animator> ().enabled = false;
			yield return new WaitForSeconds(2f);
			GameObject.Find ("Button_On").GetComponent<Button>().enabled=true;
		}
		
		if (tamato_Counter == 2)
		{
			yield return new WaitForSeconds(1f); 
			// Enabling the animator again for 0.1 s lets the cutter move briefly before the piece
			// slides away.
			GameObject.Find ("cutting-tool").GetComponent<Animator> ().enabled = true;
			yield return new WaitForSeconds(0.1f);
			GameObject.Find("machine (1)").GetComponent<AudioSource>().Play();
			GameObject.Find ("cutting-tool").GetComponent<Animator> ().enabled = false;
			// The cut piece slides right over 2 s. The next tomato starts 1 s later and takes 3 s,
			// so the two moves overlap.
			iTween.MoveTo (GameObject.Find ("left-cut-piece"), iTween.Hash ("Position",new Vector3(4.08f,-0.128f,0f),"time",2f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(1f);
			iTween.MoveTo (GameObject.Find ("tmato-1 (1)"), iTween.Hash ("Position",new Vector3(-0.13f,-0.2134f,0f),"time",3f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(2f);
			GameObject.Find ("Button_On").GetComponent<Button>().enabled=true;
		}
		
		
		if (tamato_Counter == 3)
		{
			yield return new WaitForSeconds(1f); 
			GameObject.Find("machine (1)").GetComponent<AudioSource>().Play();
			GameObject.Find ("cutting-tool").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Button_On").GetComponent<Button>().enabled=false;
			yield return new WaitForSeconds(0.1f);
			GameObject.Find ("cutting-tool").GetComponent<Animator> ().enabled = false;
			yield return new WaitForSeconds(2f);
			GameObject.Find ("Button_On").GetComponent<Button>().enabled=true;
		}
		
		
		if (tamato_Counter == 4)
		{
			yield return new WaitForSeconds(1f); 
			GameObject.Find("machine (1)").GetComponent<AudioSource>().Play();
			GameObject.Find ("cutting-tool").GetComponent<Animator> ().enabled = true;
			yield return new WaitForSeconds(0.1f);
			GameObject.Find ("cutting-tool").GetComponent<Animator> ().enabled = false;
			// Pieces stop at x 4.08, 3.1 and 2.79 for steps 2, 4 and 6, each one to the left of
			// the previous piece.
			iTween.MoveTo (GameObject.Find ("left-cut-piece (2)"), iTween.Hash ("Position",new Vector3(3.1f,-0.128f,0f),"time",2f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(1f);
			iTween.MoveTo (GameObject.Find ("tmato-1"), iTween.Hash ("Position",new Vector3(-0.13f,-0.2134f,0f),"time",3f,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds(2f);
			GameObject.Find ("Button_On").GetComponent<Button>().enabled=true;
		}
		
		
		
		if (tamato_Counter == 5)
		{
			yield return new WaitForSeconds(1f); 
			GameObject.Find("machine (1)").GetComponent<AudioSource>().Play();
			GameObject.Find ("cutting-tool").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Button_On").GetComponent<Button>().enabled=false;
			yield return new WaitForSeconds(0.1f);
			GameObject.Find ("cutting-tool").GetComponent<Animator> ().enabled = false;
			yield return new WaitForSeconds(2f);
			GameObject.Find ("Button_On").GetComponent<Button>().enabled=true;
		}
		
		if (tamato_Counter == 6)
		{
			yield return new WaitForSeconds(1f); 
			GameObject.Find ("cutting-tool").GetComponent<Animator> ().enabled = true;
			yield return new WaitForSeconds(0.1f);
			GameObject.Find("machine (1)").GetComponent<AudioSource>().Play();
			GameObject.Find ("cutting-tool").GetComponent<Animator> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("left-cut-piece (4)"), iTween.Hash ("Position",new Vector3(2.79f,-0.128f,0f),"time",2f,"easetype",iTween.EaseType.linear));
			// After the last step the button stays disabled, leaving Next_Button as the only way
			// to continue.
			GameObject.Find ("Button_On").GetComponent<Button>().enabled=false;
			yield return new WaitForSeconds(2f);
			iTween.MoveTo (GameObject.Find ("Next_Button"), iTween.Hash ("Position",new Vector3(3.5f,-1.54f,0f),"time",2f,"easetype",iTween.EaseType.linear));
			GameObject.Find("particle1 (1)").GetComponent<AudioSource>().Play();
			GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();

		}
	}
	
	public void Next_Button()
	{
		GameObject.Find("click5 (1)").GetComponent<AudioSource>().Play();
		// Set before the load, so the value is in place when LoadingScene starts.
		LoadingScene.SceneNumber = 5;
		Application.LoadLevel ("LoadingScene");
	}
}

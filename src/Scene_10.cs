/*
 * Drives a timed ketchup animation. Start shows the ad banner, plays the intro sound and sparkle,
 * and shows Vector-Smart-Object-3. A ketchup press hides that sprite, locks the Button and runs
 * the Ketchup coroutine, which switches animators and sprites on a fixed timeline. At the end of
 * that timeline next_Button slides in, and Next_Button shows an ad and loads scene 11 through
 * LoadingScene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;


public class Scene_10 : MonoBehaviour


{
	public GameObject button_on;
	// Use this for initialization
	void Start () 
	{
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BottomCenter);
		GameObject.Find("particle1 (1)").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Vector-Smart-Object-3").GetComponent<SpriteRenderer>().enabled=true;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			// Escape loads the scene at build index 1.
			Application.LoadLevel(1);
		}
	
	}

	public void Ketchup_Button()
	{
		GameObject.Find("particle1 (1)").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("click4 (1)").GetComponent<AudioSource> ().Play ();
		GameObject.Find("cap").GetComponent<Animator>().enabled=true;
		GameObject.Find ("Vector-Smart-Object-3").GetComponent<SpriteRenderer>().enabled=false;
		// Disabling the Button component blocks further clicks, so the coroutine cannot be started
		// a second time while it runs; nothing here re-enables it.
		GameObject.Find ("Button").GetComponent<Button>().enabled=false;
		// Started by name, so the string must match the Ketchup method exactly.
		StartCoroutine("Ketchup");

	}

	IEnumerator Ketchup()
	{
		Debug.Log ("But");
		// Waits add up: the cap animates from 0 to 1 s, the Button animates from 2 to 3 s, layer
		// appears at 3 s and layer-2 at 3.5 s, and the cleanup below runs at 10.5 s.
		yield return new WaitForSeconds(1f);
		GameObject.Find("cap").GetComponent<Animator>().enabled=false;
		yield return new WaitForSeconds(1f);

		GameObject.Find ("Button").GetComponent<Animator>().enabled=true;
		yield return new WaitForSeconds(1f);
		GameObject.Find ("layer").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("Button").GetComponent<Animator>().enabled=false;
		GameObject.Find ("layer").GetComponent<Animator>().enabled=true;
		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("layer-2").GetComponent<SpriteRenderer>().enabled=true;
		yield return new WaitForSeconds(7f);
		GameObject.Find ("layer").GetComponent<SpriteRenderer>().enabled=false; 
		GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("layer").GetComponent<Animator>().enabled=false;
		// button_on is assigned in the Inspector; SetActive(false) hides it together with its
		// children.
		button_on.gameObject.SetActive(false);
		GameObject.Find("particle1 (1)").GetComponent<AudioSource>().Play();
		GameObject.Find("particle1 (1)").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
		// Linear 2 s slide of next_Button to (2.55, 0, 0) in world space, since islocal is not
		// given.
		iTween.MoveTo (GameObject.Find ("next_Button"), iTween.Hash("Position",new Vector3(2.55f,0f,0f),"time",2f,"easetype",iTween.EaseType.linear));

	}

	public void Next_Button()
	{
		DorbeVan.ShowUnityAd ();
		// The static SceneNumber is set before the load, so the value is in place when the
		// LoadingScene scene starts.
		LoadingScene.SceneNumber = 11;
		Application.LoadLevel ("LoadingScene");
	}


	
	
}

/*
 * Animates a truck pulling away. Start plays the intro effects and slides Next_Button (1) in. The
 * truck button spins both tyre animators while the background scrolls for 5 seconds, then stops
 * them and slides in the "next scene" button, whose handler loads scene 3 through LoadingScene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Scene_2 : MonoBehaviour

{
	public GameObject truck_Start_Button;
	
	// Use this for initialization
	void Start () 
	{
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BottomCenter);
		GameObject.Find("particle1 (1)").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
		// islocal makes (-356, -239) a local position, measured in the parent's units rather than
		// world units.
		iTween.MoveTo (GameObject.Find ("Next_Button (1)"), iTween.Hash ("Position",new Vector3(-356f,-239f,0f),"time",3f,"islocal",true));

	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			Application.LoadLevel(1);
		}
	}

	public void Truck_Move_Button()
	{
		GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
		GameObject.Find("jg-032316-sfx-semi-truck-pulling-out-of-parking-lot (1)").GetComponent<AudioSource>().Play();
		StartCoroutine (Move_Truck ());
	}

	IEnumerator Move_Truck()
	{
		GameObject.Find("tyre").GetComponent<Animator>().enabled=true;
		GameObject.Find("tyre (1)").GetComponent<Animator>().enabled=true;
		// The background moves instead of the truck; a linear ease keeps the scroll speed even, so
		// it matches the steady tyre spin.
		iTween.MoveTo (GameObject.Find ("bg"), iTween.Hash ("Position",new Vector3(-7f,0.93f,0f),"time",5f,"easetype",iTween.EaseType.linear));
		// Deactivated objects are not returned by GameObject.Find, so after this line the name
		// Next_Button (1) can no longer be looked up.
		GameObject.Find ("Next_Button (1)").SetActive (false);
		// This 5 s wait matches the 5 s bg tween, so the tyres stop when the background stops;
		// change both values together.
		yield return new WaitForSeconds(5f);
		GameObject.Find("tyre").GetComponent<Animator>().enabled=false;
		GameObject.Find("tyre (1)").GetComponent<Animator>().enabled=false;
		GameObject.Find("particle1 (1)").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
		iTween.MoveTo (GameObject.Find ("next scene"), iTween.Hash ("Position",new Vector3(311f,-259f,0f),"time",3f,"islocal",true));

	}

	public void Next_Button_Scene3()
	{
		// Set before the load, so the value is in place when LoadingScene starts.
		LoadingScene.SceneNumber = 3;
		Application.LoadLevel ("LoadingScene");
	}
}

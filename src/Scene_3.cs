/*
 * Runs a three-tomato washing routine driven by two counters. Start locks the shower button, so
 * the tomato button has to go first. Each tomato press moves the next tomato under the shower and
 * swaps which button is enabled. Shower presses alternate between spraying and sending the washed
 * tomato off. The full order is tomato, shower, shower, repeated three times; after that
 * Next_Button slides in and loads scene 4 through LoadingScene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;


public class Scene_3 : MonoBehaviour
{

	/// <summary>
	/// Counts shower presses: the odd values 1, 3 and 5 spray, and the even values 2, 4 and 6
	/// finish the current tomato. Values above 6 match no branch.
	/// </summary>
	private int Shower_Conter;
	/// <summary>
	/// Counts tomato presses: 1, 2 and 3 pick tomato, tomato (1) and tomato (2) in that order.
	/// Later presses only play the click and hide the two sprites.
	/// </summary>
	private int tomato_Conter;
	
	// Use this for initialization
	void Start () 
	{
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BottomRight);
		GameObject.Find("particle1 (1)").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("Vector-Smart-Object-3").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("Shower_Button").GetComponent<Button>().enabled=false;
	}
	
	// Update is called once per frame
	void Update () 
	{

		if (Input.GetKeyDown (KeyCode.Escape))
		{
			Application.LoadLevel(1);
		}

	}

	public void Tomatoo_Move()
	{
		// Both sprites are hidden on every press, before the counter is checked; case 1 then shows
		// Vector-Smart-Object-3 (1) again.
		GameObject.Find ("Vector-Smart-Object-3 (1)").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("Vector-Smart-Object-3").GetComponent<SpriteRenderer> ().enabled = false;

		GameObject.Find ("click4 (1)").GetComponent<AudioSource> ().Play ();
		tomato_Conter++;
		if (tomato_Conter == 1) 
		{
			GameObject.Find ("water-dripping_Mkt7daNu (1)").GetComponent<AudioSource> ().Play ();
			// All three tomatoes go to the same local point, (3.12, -0.22), over 3 s.
			iTween.MoveTo (GameObject.Find ("tomato"), iTween.Hash ("Position",new Vector3(3.12f,-0.22f,0f),"time",3f,"islocal",true));
			// Disabling a Button component blocks clicks on it, and that is what forces the two
			// buttons to take turns.
			GameObject.Find ("tamatoo_Button").GetComponent<Button>().enabled=false;
			GameObject.Find ("Shower_Button").GetComponent<Button>().enabled=true;
			GameObject.Find ("Vector-Smart-Object-3 (1)").GetComponent<SpriteRenderer> ().enabled = true;
		}
		else
			if(tomato_Conter==2)
		{
			GameObject.Find ("water-dripping_Mkt7daNu (1)").GetComponent<AudioSource> ().Play ();
			iTween.MoveTo (GameObject.Find ("tomato (1)"), iTween.Hash ("Position",new Vector3(3.12f,-0.22f,0f),"time",3f,"islocal",true));
			GameObject.Find ("tamatoo_Button").GetComponent<Button>().enabled=false;
			GameObject.Find ("Shower_Button").GetComponent<Button>().enabled=true;

		}
		else
			if(tomato_Conter==3)
		{
			iTween.MoveTo (GameObject.Find ("tomato (2)"), iTween.Hash ("Position",new Vector3(3.12f,-0.22f,0f),"time",3f,"islocal",true));
			GameObject.Find ("tamatoo_Button").GetComponent<Button>().enabled=false;
			GameObject.Find ("Shower_Button").GetComponent<Button>().enabled=true;

		}

		
	}

	public void Shower_Button()
	{
		GameObject.Find ("water_pour (1)").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("click4 (1)").GetComponent<AudioSource> ().Play ();
		StartCoroutine (Shower_Buttons ());
	}

	/// <summary>
	/// Only one branch runs per call because the counter holds a single value. For example, the
	/// second press gives 2, so the spray stops and the tomato leaves to x 8.56.
	/// </summary>
	IEnumerator Shower_Buttons()
	{
		Shower_Conter++;
		if (Shower_Conter == 1) 
		{
			GameObject.Find ("shower_particl1").GetComponent<ParticleSystem> ().Play (); 
			GameObject.Find ("Shower_Button").GetComponent<Button>().enabled=false;
			// The button stays disabled for the 3 s spray, so no press can advance the counter in
			// the middle of a spray.
			yield return new WaitForSeconds (3f);
			GameObject.Find ("Shower_Button").GetComponent<Button>().enabled=true;
		} 
		else
		if (Shower_Conter == 2) 
		{
			GameObject.Find ("Vector-Smart-Object-3 (1)").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("shower_particl1").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Shower_Button").GetComponent<Button>().enabled=false;
			iTween.MoveTo (GameObject.Find ("tomato"), iTween.Hash ("Position",new Vector3(8.56f,-0.08f,0f),"time",3f,"islocal",true));
			// The tomato button is re-enabled while the shower button stays locked, which hands
			// control back for the next tomato.
			GameObject.Find ("tamatoo_Button").GetComponent<Button>().enabled=true;

		}
		if (Shower_Conter == 3) 
		{
			GameObject.Find ("shower_particl1").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("Shower_Button").GetComponent<Button>().enabled=false;
			yield return new WaitForSeconds (3f);
			GameObject.Find ("Shower_Button").GetComponent<Button>().enabled=true;
		} 
		else if (Shower_Conter == 4) 
		{
			GameObject.Find ("shower_particl1").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Shower_Button").GetComponent<Button>().enabled=false;
			iTween.MoveTo (GameObject.Find ("tomato (1)"), iTween.Hash ("Position",new Vector3(7.56f,-0.08f,0f),"time",3f,"islocal",true));
			GameObject.Find ("tamatoo_Button").GetComponent<Button>().enabled=true;
		} 
		if (Shower_Conter == 5) 
		{
			GameObject.Find ("shower_particl1").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("Shower_Button").GetComponent<Button>().enabled=false;
			yield return new WaitForSeconds (3f);
			GameObject.Find ("Shower_Button").GetComponent<Button>().enabled=true;
		} 
		else if (Shower_Conter == 6) 
		{
			GameObject.Find ("shower_particl1").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Shower_Button").GetComponent<Button>().enabled=false;
			// The last tomato stops at x 6.89, to the left of the first two at 8.56 and 7.56, so
			// the washed tomatoes end up side by side.
			iTween.MoveTo (GameObject.Find ("tomato (2)"), iTween.Hash ("Position",new Vector3(6.89f,-0.08f,0f),"time",3f,"islocal",true));
			// On this final step the tomato button is left disabled, so Next_Button is the only
			// control left to continue.
			iTween.MoveTo (GameObject.Find ("Next_Button"), iTween.Hash ("Position",new Vector3(2.34f,0.15f,0f),"time",3f,"islocal",true));
			GameObject.Find("particle1 (1)").GetComponent<AudioSource>().Play();
			GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
		}
	}
	
	public void Next_Button()
	{
		GameObject.Find ("click4 (1)").GetComponent<AudioSource> ().Play ();
		// Set before the load, so the value is in place when LoadingScene starts.
		LoadingScene.SceneNumber = 4;
		Application.LoadLevel ("LoadingScene");

	}

	
	
}

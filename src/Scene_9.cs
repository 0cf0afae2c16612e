/*
 * Runs a three-step bottle-capping sequence and then hands the bottles over to dragging. Each
 * press of on_Button adds one to a press counter, disables the button and starts the Press
 * coroutine. That coroutine caps the current bottle, slides it along and brings the next one in.
 * After the third press the bottles' colliders are switched on, so the Drag script can move them
 * into box, the field it reads through GameObject.Find("Scene_9"). Next_Button sets the scene
 * number and then loads the loading scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class Scene_9 : MonoBehaviour 
{
	public GameObject box;
	/// <summary>
	/// Number of presses so far; Press branches on it, so the values 1, 2 and 3 select the first,
	/// second and third bottle.
	/// </summary>
	int counterpress=0;
	// Use this for initialization
	void Start () 
	{
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BOTTOM_LEFT);
		GameObject.Find("particle1 (1)").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
		iTween.MoveTo(GameObject.Find("bottle"),iTween.Hash("Position",new Vector3(-0.68f,-0.8352826f,0),"time",3f,"islocal",true));
		GameObject.Find("Vector-Smart-Object-3 (1)").GetComponent<SpriteRenderer>().enabled=true;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Escape loads build index 1 at any point, even while Press is still running.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(1);
		}
	}
	public void On_Button1()
	{
		GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Vector-Smart-Object-3 (1)").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("click4 (1)").GetComponent<AudioSource>().Play();
	 counterpress=counterpress+1;
		// The button stays disabled until Press enables it again, so counterpress cannot change
		// while a step is still running.
		GameObject.Find("on_Button").GetComponent<Button>().enabled=false;
		GameObject.Find("2").GetComponent<Animator>().enabled=true;
		// Started by name, so renaming the Press method breaks this call without a compile error.
		StartCoroutine ("Press");
	}
	IEnumerator Press()
	{
		if(counterpress==1)
		{
			// Steps one and two each wait 0.3 + 2 + 3 + 5 = 10.3 seconds in total before the
			// button works again.
			yield return new WaitForSeconds(0.3f);
			GameObject.Find("2").GetComponent<Animator>().enabled=false;
			GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled=true;
			yield return new WaitForSeconds(2f);
		iTween.MoveTo(GameObject.Find("bottle"),iTween.Hash("Position",new Vector3(0.69f,-0.8352826f,0),"time",3f,"islocal",true));
			yield return new WaitForSeconds(3f);
			iTween.MoveTo(GameObject.Find("bottle (1)"),iTween.Hash("Position",new Vector3(-0.68f,-0.8352826f,0),"time",3f,"islocal",true));
			yield return new WaitForSeconds(5f);
			GameObject.Find("on_Button").GetComponent<Button>().enabled=true;
		}
		if(counterpress==2)
		{
			yield return new WaitForSeconds(0.3f);
			GameObject.Find("2").GetComponent<Animator>().enabled=false;
			GameObject.Find("cap1").GetComponent<SpriteRenderer>().enabled=true;
			yield return new WaitForSeconds(2f);
			iTween.MoveTo(GameObject.Find("bottle (1)"),iTween.Hash("Position",new Vector3(-0.04f,-0.8352826f,0),"time",3f,"islocal",true));
			yield return new WaitForSeconds(3f);
			iTween.MoveTo(GameObject.Find("bottle (2)"),iTween.Hash("Position",new Vector3(-0.68f,-0.8352826f,0),"time",3f,"islocal",true));
			yield return new WaitForSeconds(5f);
			GameObject.Find("on_Button").GetComponent<Button>().enabled=true;
		}
		// The last step never enables the button again, so a fourth press never reaches Press.
		if(counterpress==3)
		{
			yield return new WaitForSeconds(0.3f);
			GameObject.Find("2").GetComponent<Animator>().enabled=false;
			GameObject.Find("cap2").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("2").GetComponent<Animator>().enabled=false;
			yield return new WaitForSeconds(2f);
			iTween.MoveTo(GameObject.Find("bottle (2)"),iTween.Hash("Position",new Vector3(-0.79f,-0.8352826f,0),"time",3f,"islocal",true));
			iTween.MoveTo(GameObject.Find("box"),iTween.Hash("Position",new Vector3(2.57f,-1.85f,0),"time",3f,"islocal",true));
			// Enabling these colliders is what lets the mouse callbacks in Drag fire on the
			// bottles.
			GameObject.Find("bottle").GetComponent<BoxCollider>().enabled=true;
			GameObject.Find("bottle (1)").GetComponent<BoxCollider>().enabled=true;
			GameObject.Find("bottle (2)").GetComponent<BoxCollider>().enabled=true;
			iTween.MoveTo(GameObject.Find("2"),iTween.Hash("Position",new Vector3(-6.6f,0.11f,0),"time",3f,"islocal",true));
			iTween.MoveTo(GameObject.Find("on_Button"),iTween.Hash("Position",new Vector3(-4.37f,.65f,0),"time",3f,"islocal",true));
			GameObject.Find("Vector-Smart-Object-3").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("on_Button").GetComponent<Button>().enabled=false;
		}
	}
	public void Next_Button()
	{
		GameObject.Find("click4 (1)").GetComponent<AudioSource>().Play();
		// This static value is set before the load call, so it is already in place when the
		// loading scene runs.
		LoadingScene.SceneNumber=10;
		Application.LoadLevel("LoadingScene");
	}
}

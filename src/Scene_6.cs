/*
 * Runs a four-station sequence in which a box object slides right along the x axis, and each
 * station needs two presses of its button. Start locks the later three buttons. Each Button_On_N
 * handler raises its own press counter, plays click effects, hides a hint sprite and starts a
 * matching coroutine. On a first press the coroutine plays a particle effect and keeps the button
 * locked for 2 seconds. On a second press it stops the effects, moves the box to the next station
 * and unlocks the next button, until the fourth station sends the box off, replays the finale
 * effects and shows mybutton.
 */
using UnityEngine;
using UnityEngine.UI;

using System.Collections;
using System.Collections.Generic;

public class Scene_6 : MonoBehaviour {
	/// <summary>
	/// Press counts, one per station. Process_Button_N acts only when its count is 1 or 2, so a
	/// third press still plays the sounds and hides the hint in Button_On_N, but the coroutine then
	/// does nothing.
	/// </summary>
	private int counter_b1, counter_b2, counter_b3, counter_b4;
	/// <summary>
	/// Shown by Process_Button_4 once the last station is finished.
	/// </summary>
	public Button mybutton;
    void Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Bottom_Center);
        GameObject.Find("particle1 (1)").GetComponent<AudioSource> ().Play ();
        GameObject.Find ("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem> ().Play ();
        // Only On_Button can be clicked at the start, because a disabled Button component ignores
        // clicks. Each station's second press re-enables the next button in the chain: (1), then
        // (2), then (3).
        GameObject.Find ("On_Button (1)").GetComponent<Button> ().enabled = false;
        GameObject.Find ("On_Button (2)").GetComponent<Button> ().enabled = false;
        GameObject.Find ("On_Button (3)").GetComponent<Button> ().enabled = false;
       
        // First station at local x -2.62. Later stations move the box to -0.82, 1.07 and 3.2, and
        // finally off to the right, keeping y and z fixed; each move takes 3 seconds.
        iTween.MoveTo (GameObject.Find ("backbox"), iTween.Hash ("Position", new Vector3 (-2.62f, -0.9728041f, 0f), "time", 3f, "islocal", true));
        Invoke ("ind", 1f);
	}
    /// <summary>
    /// Called once through Invoke, 1 second after Start, to reveal the first hint.
    /// </summary>
    void ind()
    {
        GameObject.Find("Vector-Smart-Object-3").GetComponent<SpriteRenderer>().enabled = true;
  
    }
    // Update is called once per frame
    void Update () {
	}
    
    
   
    /// <summary>
    /// Runs the click feedback at once and leaves the timed part to Process_Button_1. The counter
    /// is raised before the coroutine starts, so the coroutine branches on this press's count.
    /// </summary>
    public void Button_On_1()
    {
        GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
       
        counter_b1++;
        GameObject.Find("click4 (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("jg-032316-sfx-dropping-change (1)").GetComponent<AudioSource>().Play();
        // Hides the hint while the station is busy. The first-press branch shows it again after 2
        // seconds; the second-press branch does not.
        GameObject.Find("Vector-Smart-Object-3").GetComponent<SpriteRenderer>().enabled = false;
			StartCoroutine ("Process_Button_1");
		
	}
	IEnumerator Process_Button_1()
    {
		// First press: the button is locked before the 2-second wait, so no second press can land
		// until the effect has run.
		if (counter_b1 == 1) {
				
            GameObject.Find ("part_thrd").GetComponent<ParticleSystem> ().Play ();
            GameObject.Find("On_Button").GetComponent<Button>().enabled = false;
            yield return new WaitForSeconds (2f);
            GameObject.Find("On_Button").GetComponent<Button>().enabled = true;
            GameObject.Find("Vector-Smart-Object-3").GetComponent<SpriteRenderer>().enabled = true;
        }
		// Second press: On_Button is disabled and never re-enabled here, which ends this station.
		// After 1.5 seconds the juicer sound and the mixing animator are stopped.
		if (counter_b1 == 2) {
            
            GameObject.Find ("jg-032316-sfx-dropping-change (1)").GetComponent<AudioSource>().Stop();
				
            GameObject.Find ("On_Button").GetComponent<Button> ().enabled = false;
				
            GameObject.Find ("part_thrd").GetComponent<ParticleSystem> ().Stop ();
			
            yield return new WaitForSeconds (1.5f);
            GameObject.Find ("after_mixing_-better-copy").GetComponent<Animator> ().enabled = false;
            GameObject.Find("jg-032316-sfx-juicer-juicing-vegetables (1)").GetComponent<AudioSource>().Stop();

            GameObject.Find("jg-032316-sfx-juicer-juicing-vegetables (1)").GetComponent<AudioSource>().Stop();
            // Station 2 is at x -0.82, 1.8 units right of the start. MoveTo does not block, so the
            // next hint and On_Button (1) are turned on while the box is still moving.
            iTween.MoveTo (GameObject.Find ("backbox"), iTween.Hash ("Position", new Vector3 (-0.82f, -0.9728041f, 0f), "time", 3f, "islocal", true));
            GameObject.Find("Vector-Smart-Object-3 (1)").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("On_Button (1)").GetComponent<Button>().enabled = true;
        }
	}
  /////////////
    public void Button_On_2()
    {
        GameObject.Find("Hit_03 (1)").GetComponent<ParticleSystem>().Play();
        // Same two-press flow as station 1, driven by counter_b2 and the objects with the (1)
        // suffix; the second press hands over to On_Button (2).
        counter_b2++;
        Debug.Log("s");
        GameObject.Find("jg-032316-sfx-dropping-change (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("click4 (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("Vector-Smart-Object-3 (1)").GetComponent<SpriteRenderer>().enabled = false;
        StartCoroutine("Process_Button_2");
    }
    IEnumerator Process_Button_2()
    {
        if (counter_b2 == 1)
        {
            GameObject.Find("part_thrd (1)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("On_Button (1)").GetComponent<Button>().enabled = false;
            yield return new WaitForSeconds(2f);
            GameObject.Find("On_Button (1)").GetComponent<Button>().enabled = true;
            GameObject.Find("Vector-Smart-Object-3 (1)").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (counter_b2 == 2)
        {

            GameObject.Find("jg-032316-sfx-dropping-change (1)").GetComponent<AudioSource>().Stop();

            GameObject.Find("On_Button (1)").GetComponent<Button>().enabled = false;

            GameObject.Find("part_thrd (1)").GetComponent<ParticleSystem>().Stop();

            yield return new WaitForSeconds(1.5f);
            GameObject.Find("after_mixing_-better-copy").GetComponent<Animator>().enabled = false;
            GameObject.Find("jg-032316-sfx-juicer-juicing-vegetables (1)").GetComponent<AudioSource>().Stop();
            // Station 3 is at x 1.07, about 1.9 units right of station 2.
            iTween.MoveTo(GameObject.Find("backbox"), iTween.Hash("Position", new Vector3(1.07f, -0.9728041f, 0f), "time", 3f, "islocal", true));
            GameObject.Find("Vector-Smart-Object-3 (2)").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("On_Button (2)").GetComponent<Button>().enabled = true;
        }
    }
    //////
    public void Button_On_3()
    {
        
        counter_b3++;
        GameObject.Find("Hit_03 (2)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("jg-032316-sfx-dropping-change (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("click4 (1)").GetComponent<AudioSource>().Play();
        Debug.Log("s");
        GameObject.Find("Vector-Smart-Object-3 (2)").GetComponent<SpriteRenderer>().enabled = false;
        StartCoroutine("Process_Button_3");
    }
    IEnumerator Process_Button_3()
    {
        if (counter_b3 == 1)
        {
            GameObject.Find("part_thrd (2)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("On_Button (2)").GetComponent<Button>().enabled = false;
            yield return new WaitForSeconds(2f);
            GameObject.Find("On_Button (2)").GetComponent<Button>().enabled = true;
            GameObject.Find("Vector-Smart-Object-3 (2)").GetComponent<SpriteRenderer>().enabled = true;
        }
        // The second press of station 3 unlocks On_Button (3), the button that Process_Button_4
        // locks and unlocks.
        if (counter_b3 == 2)
        {

            GameObject.Find("jg-032316-sfx-dropping-change (1)").GetComponent<AudioSource>().Stop();

            GameObject.Find("On_Button (2)").GetComponent<Button>().enabled = false;

            GameObject.Find("part_thrd (2)").GetComponent<ParticleSystem>().Stop();

            yield return new WaitForSeconds(1.5f);
            GameObject.Find("after_mixing_-better-copy").GetComponent<Animator>().enabled = false;
            GameObject.Find("jg-032316-sfx-juicer-juicing-vegetables (1)").GetComponent<AudioSource>().Stop();
            // Last station before the finish; Button_On_4 then sends the backbox off to x 9.55.
            iTween.MoveTo(GameObject.Find("backbox"), iTween.Hash("Position", new Vector3(3.2f, -0.9728041f, 0f), "time", 3f, "islocal", true));
            GameObject.Find("Vector-Smart-Object-3 (3)").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("On_Button (3)").GetComponent<Button>().enabled = true;
        }
    }
    //////
    public void Button_On_4()
    {
        
        GameObject.Find("Hit_03 (3)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("jg-032316-sfx-dropping-change (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("click4 (1)").GetComponent<AudioSource>().Play();
        // Fourth station, with its own counter and the (3) objects, following the same two-press
        // pattern.
        counter_b4++;
        Debug.Log("sp");
        GameObject.Find("Vector-Smart-Object-3 (3)").GetComponent<SpriteRenderer>().enabled = false;
        StartCoroutine("Process_Button_4");
    }
    IEnumerator Process_Button_4()
    {
        if (counter_b4 == 1)
        {
            GameObject.Find("part_thrd (3)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("On_Button (3)").GetComponent<Button>().enabled = false;
            yield return new WaitForSeconds(2f);
            GameObject.Find("On_Button (3)").GetComponent<Button>().enabled = true;
            GameObject.Find("Vector-Smart-Object-3 (3)").GetComponent<SpriteRenderer>().enabled = true;
        }
        // The last second press waits 1.5 seconds, stops the juicer sound, then waits 3 more
        // seconds, 4.5 in all, before the box leaves and the finale starts.
        if (counter_b4 == 2)
        {

            GameObject.Find("jg-032316-sfx-dropping-change (1)").GetComponent<AudioSource>().Stop();

            GameObject.Find("On_Button (3)").GetComponent<Button>().enabled = false;

            GameObject.Find("part_thrd (3)").GetComponent<ParticleSystem>().Stop();

            yield return new WaitForSeconds(1.5f);
            GameObject.Find("after_mixing_-better-copy").GetComponent<Animator>().enabled = false;
            GameObject.Find("jg-032316-sfx-juicer-juicing-vegetables (1)").GetComponent<AudioSource>().Stop();
            yield return new WaitForSeconds(3f);
            // Both tweens start in the same frame on one object; the later MoveTo replaces this one,
            // so the backbox settles at x 9.55.
            iTween.MoveTo(GameObject.Find("backbox"), iTween.Hash("Position", new Vector3(10.2f, -0.9728041f, 0f), "time", 3f, "islocal", true));
            // mybutton is read from the Scene_6 component on the object named Scene__6, not from
            // this instance's own field.
            GameObject.Find("Scene__6").GetComponent<Scene_6>().mybutton.gameObject.SetActive(true);
            iTween.MoveTo(GameObject.Find("backbox"), iTween.Hash("Position", new Vector3(9.55f, -0.9728041f, 0f), "time", 3f, "islocal", true));
            // Replays the same sound and particle pair that Start uses, marking the end of the
            // sequence.
            GameObject.Find("particle1 (1)").GetComponent<AudioSource>().Play();
            GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
        }
    }
    /// <summary>
    /// Stores 7 in the static LoadingScene.SceneNumber, which survives the scene change, before
    /// loading the scene named LoadingScene.
    /// </summary>
    public void Next_Button()
    {
        GameObject.Find("click4 (1)").GetComponent<AudioSource>().Play();
        LoadingScene.SceneNumber = 7;
        Application.LoadLevel("LoadingScene");

    }
}

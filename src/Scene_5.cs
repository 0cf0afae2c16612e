/*
 * Runs a six-step tap sequence in a Unity scene. Each step's handler counts presses of its button:
 * the first press starts a juicer sound and a looping shake of the "center" object, and the second
 * stops both, swaps the v3_ stage objects and enables the next button. Start leaves only
 * "handle2_Button (5)" clickable among the six, and completed steps hand over along (5), (4), (3),
 * (2), (1), then "handle2_Button", whose second press reveals Next_button. The public
 * Button_Handle_Mode methods only bump a counter and play feedback, while the Process_Mode
 * coroutines they start by name read that counter to pick a branch. Apart from the serialized
 * fields, every object is looked up by its exact name through GameObject.Find on each use.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using DorbeVanIntegration;

public class Scene_5 : MonoBehaviour {

    /// <summary>
    /// handle_1 and handle_2 swap as the pressed and released look of the first step: the first
    /// press hides handle_1 and shows handle_2, and the second press reverses that.
    /// </summary>
    public GameObject handle_1;
    public GameObject handle_2;

    /// <summary>
    /// Same swap as handle_1/handle_2, used by the second step.
    /// </summary>
    public GameObject handle_3;
    public GameObject handle_4;

    /// <summary>
    /// Stage objects switched as steps finish: step 1 shows v3_1, step 2 hides v3_2 and shows v3_3,
    /// each later step hides the previous one and shows the next, and step 6 hides v3_6.
    /// </summary>
    public GameObject v3_1;
    public GameObject v3_2;
    public GameObject v3_3;
    public GameObject v3_4;
    public GameObject v3_5;
    public GameObject v3_6;

    /// <summary>
    /// Activated only at the end of step 6's second press.
    /// </summary>
    public GameObject Next_button;



    /// <summary>
    /// Press counts, one per step. Each is incremented before its coroutine starts, so the
    /// coroutine sees 1 on the first press and 2 on the second. From 3 upward neither branch
    /// matches and only the click feedback plays. They start at 0 and are never reset within the
    /// scene.
    /// </summary>
    int Button_Handle_Counter;
    int Button_Handle_Counter_2;
    int Button_Handle_Counter_3;
    int Button_Handle_Counter_4;
    int Button_Handle_Counter_5;
    int Button_Handle_Counter_6;

    void Start () {

		DorbeVan.HideAddBanner();

        // Opening sound and sparkle; the same pair is replayed when step 6 finishes.
        GameObject.Find("particle1 (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();

        GameObject.Find("water_particle").GetComponent<ParticleSystem>().Play();
        GameObject.Find("water_particle (1)").GetComponent<ParticleSystem>().Play();

        GameObject.Find("Vector-Smart-Object-3").GetComponent<Animator>().enabled = true;

        // Animators of the later step buttons start off; Button_Handle_Mode_3 through _6 turn
        // their own button's animator on when pressed and off when the step ends.
        GameObject.Find("handle2_Button (3)").GetComponent<Animator>().enabled = false;
        GameObject.Find("handle2_Button (2)").GetComponent<Animator>().enabled = false;
        GameObject.Find("handle2_Button (1)").GetComponent<Animator>().enabled = false;
        GameObject.Find("handle2_Button").GetComponent<Animator>().enabled = false;


        // Only the first button in the chain accepts clicks at the start; each step's second press
        // enables the next one.
        GameObject.Find("handle2_Button").GetComponent<Button>().enabled = false;
        GameObject.Find("handle2_Button (1)").GetComponent<Button>().enabled = false;
        GameObject.Find("handle2_Button (2)").GetComponent<Button>().enabled = false;
        GameObject.Find("handle2_Button (3)").GetComponent<Button>().enabled = false;
        GameObject.Find("handle2_Button (4)").GetComponent<Button>().enabled = false;
        GameObject.Find("handle2_Button (5)").GetComponent<Button>().enabled = true;

    }
			
    void Update () {

        // The Escape key, which is also the Android back key, returns to the scene at build index
        // 1.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(1);
        }
        
    }
		
	/// <summary>
	/// Handler for the first step. It hides the Vector-Smart-Object-3 sprite on every press; the
	/// first-press branch shows it again, and the second-press branch leaves it hidden.
	/// </summary>
	public void Button_Handle_Mode()
    {
        GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        GameObject.Find("click3 (1)").GetComponent<AudioSource>().Play();

        Button_Handle_Counter++;
        GameObject.Find("Vector-Smart-Object-3").GetComponent<SpriteRenderer>().enabled = false;
        // Started by string name, so renaming Process_Mode breaks this call only at run time, not
        // at compile time.
        StartCoroutine("Process_Mode");
    }


    IEnumerator Process_Mode()
    {
        // First press: swap to the pressed handle, then start the juicer sound and a looping shake
        // of center.
        if (Button_Handle_Counter == 1)
        {
            handle_1.gameObject.SetActive(false);
            handle_2.gameObject.SetActive(true);
			
			GameObject.Find("jg-032316-sfx-juicer-juicing-vegetables (1)").GetComponent<AudioSource>().Play();

			// Shakes center by up to 10 degrees about z. With looptype loop, the shake repeats
			// until iTween.Stop is called on center in the second-press branch.
			iTween.ShakeRotation(GameObject.Find("center"), iTween.Hash("z", 10f, "time", 30f, "speed", 10f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));

            GameObject.Find("Vector-Smart-Object-3").GetComponent<SpriteRenderer>().enabled = true;

            // The button is off for 3 seconds, so a second press cannot come before the shake has
            // run. Because it is off during the wait, the counter is still 1 when the == 2 check
            // below runs, and that branch is skipped.
            GameObject.Find("handle2_Button (5)").GetComponent<Button>().enabled = false;


            yield return new WaitForSeconds(3);             									
			GameObject.Find("handle2_Button (5)").GetComponent<Button>().enabled = true;     			          
        
        }




        // Second press: restore handle_1, stop the sound and the shake, show v3_1, then enable
        // button (4) after 2 seconds.
        if (Button_Handle_Counter == 2)
        {

            handle_1.gameObject.SetActive(true);
            handle_2.gameObject.SetActive(false);

            GameObject.Find("jg-032316-sfx-juicer-juicing-vegetables (1)").GetComponent<AudioSource>().Stop();

            // Stop comes before RotateTo because the looping shake keeps changing the rotation,
            // and center would not settle at z 0 while it runs.
            iTween.Stop(GameObject.Find("center"));

            // Eases center back to a z rotation of 0 over 0.1 seconds.
            iTween.RotateTo(GameObject.Find("center"), iTween.Hash("z", 0, "time", 0.1f));

            GameObject.Find("Vector-Smart-Object-3").GetComponent<SpriteRenderer>().enabled = false;

            GameObject.Find("handle2_Button (5)").GetComponent<Button>().enabled = false;

            v3_1.gameObject.SetActive(true);

            yield return new WaitForSeconds(2);
            GameObject.Find("handle2_Button (4)").GetComponent<Button>().enabled = true;          			          
        
            iTween.Stop(GameObject.Find("center"));
            iTween.RotateTo(GameObject.Find("center"), iTween.Hash("z", 0, "time", 0.1f));
        }




    }

                
    
	/// <summary>
	/// Second step, with the same two-press pattern as Button_Handle_Mode but using
	/// handle_3/handle_4 and no sprite change on the click itself.
	/// </summary>
	public void Button_Handle_Mode_2()
	{
        GameObject.Find("Hit_03 (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("click3 (1)").GetComponent<AudioSource>().Play();

		Button_Handle_Counter_2++;
	
		StartCoroutine ("Process_Mode_2");	
        
    }

    IEnumerator Process_Mode_2()
	{
		if (Button_Handle_Counter_2 == 1) 
		{


			handle_3.gameObject.SetActive (false);
			handle_4.gameObject.SetActive (true);
			
			GameObject.Find("jg-032316-sfx-juicer-juicing-vegetables (1)").GetComponent<AudioSource>().Play();

			iTween.ShakeRotation(GameObject.Find("center"), iTween.Hash("z", 10f, "time", 30f, "speed", 10f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));

            GameObject.Find("handle2_Button (4)").GetComponent<Button>().enabled = false;

            yield return new WaitForSeconds(3);             									
            GameObject.Find("handle2_Button (4)").GetComponent<Button>().enabled = true;     			          
        
        }




        	// The second press waits 0.5 s before stopping the sound and shake, so the released
        	// handle shows while center still shakes. After 1 s more it hides the sprite and
        	// disables button (4), and after 2 s more it enables button (3) and shows v3_3.
        	if (Button_Handle_Counter_2 == 2) 
		{

			handle_3.gameObject.SetActive (true);
			handle_4.gameObject.SetActive (false);


            yield return new WaitForSeconds(0.5f);

            GameObject.Find("jg-032316-sfx-juicer-juicing-vegetables (1)").GetComponent<AudioSource>().Stop();
            iTween.Stop(GameObject.Find("center"));

			iTween.RotateTo(GameObject.Find("center"), iTween.Hash("z", 0, "time", 0.1f));

            yield return new WaitForSeconds(1);

            GameObject.Find("Vector-Smart-Object-3").GetComponent<SpriteRenderer>().enabled = false;

            GameObject.Find ("handle2_Button (4)").GetComponent<Button> ().enabled = false;

            v3_2.gameObject.SetActive (false);

            yield return new WaitForSeconds(2);

			GameObject.Find ("handle2_Button (3)").GetComponent<Button> ().enabled = true; 

            v3_3.gameObject.SetActive(true);

            v3_2.gameObject.SetActive(false);

        }

    }


    /// <summary>
    /// Steps 3 to 6 share one shape: play the hit particle and click, count the press, switch on
    /// this button's animator and run the matching coroutine. Only the button names, particle names
    /// and v3_ objects differ.
    /// </summary>
    public void Button_Handle_Mode_3()
    {
        GameObject.Find("Hit_03 (2)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("click3 (1)").GetComponent<AudioSource>().Play();

        Button_Handle_Counter_3++;


        GameObject.Find("handle2_Button (3)").GetComponent<Animator>().enabled = true;

        StartCoroutine("Process_Mode_3");


    
    }

    IEnumerator Process_Mode_3()
    {
        if (Button_Handle_Counter_3 == 1)
        {


            GameObject.Find("jg-032316-sfx-juicer-juicing-vegetables (1)").GetComponent<AudioSource>().Play();

            iTween.ShakeRotation(GameObject.Find("center"), iTween.Hash("z", 10f, "time", 30f, "speed", 10f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));

            GameObject.Find("handle2_Button (3)").GetComponent<Button>().enabled = false;

            yield return new WaitForSeconds(3);
            GameObject.Find("handle2_Button (3)").GetComponent<Button>().enabled = true;

        }




        // Second press: after 0.5 s stop the sound, the button animator and the shake, and hide
        // v3_3; after 2 s more show v3_4 and enable button (2).
        if (Button_Handle_Counter_3 == 2)
        {
           

            yield return new WaitForSeconds(0.5f);


            GameObject.Find("jg-032316-sfx-juicer-juicing-vegetables (1)").GetComponent<AudioSource>().Stop();

            GameObject.Find("handle2_Button (3)").GetComponent<Animator>().enabled = false;

            iTween.Stop(GameObject.Find("center"));
            iTween.RotateTo(GameObject.Find("center"), iTween.Hash("z", 0, "time", 0.1f));


            GameObject.Find ("handle2_Button (3)").GetComponent<Button> ().enabled = false;

            v3_3.gameObject.SetActive (false);

            yield return new WaitForSeconds(2);
            v3_4.gameObject.SetActive(true);
            GameObject.Find ("handle2_Button (2)").GetComponent<Button> ().enabled = true; 
        }

    }



    public void Button_Handle_Mode_4()
    {
        GameObject.Find("Hit_03 (3)").GetComponent<ParticleSystem>().Play();
        // The tap-water sound starts on each press and is stopped only in the second-press branch,
        // so after the first press it keeps playing until the step ends.
        GameObject.Find("filling-glass-bottle-with-water-from-tap_MJjpYrEd (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("click3 (1)").GetComponent<AudioSource>().Play();

        Button_Handle_Counter_4++;

        GameObject.Find("handle2_Button (2)").GetComponent<Animator>().enabled = true;
        StartCoroutine("Process_Mode_4");


    }

    IEnumerator Process_Mode_4()
    {
        if (Button_Handle_Counter_4 == 1)
        {


            GameObject.Find("jg-032316-sfx-juicer-juicing-vegetables (1)").GetComponent<AudioSource>().Play();

            iTween.ShakeRotation(GameObject.Find("center"), iTween.Hash("z", 10f, "time", 30f, "speed", 10f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));

            GameObject.Find("handle2_Button (2)").GetComponent<Button>().enabled = false;

            yield return new WaitForSeconds(3);
            GameObject.Find("handle2_Button (2)").GetComponent<Button>().enabled = true;

        }




        // From this step on, the next button and stage object come on right after the 0.5 s wait,
        // with no further pause.
        if (Button_Handle_Counter_4 == 2)
        {
         

            yield return new WaitForSeconds(0.5f);

            GameObject.Find("filling-glass-bottle-with-water-from-tap_MJjpYrEd (1)").GetComponent<AudioSource>().Stop();
            GameObject.Find("jg-032316-sfx-juicer-juicing-vegetables (1)").GetComponent<AudioSource>().Stop();

            GameObject.Find("handle2_Button (2)").GetComponent<Animator>().enabled = false;

            iTween.Stop(GameObject.Find("center"));
            iTween.RotateTo(GameObject.Find("center"), iTween.Hash("z", 0, "time", 0.1f));


            GameObject.Find("handle2_Button (2)").GetComponent<Button>().enabled = false;

            v3_4.gameObject.SetActive(false);
            v3_5.gameObject.SetActive(true);

            GameObject.Find ("handle2_Button (1)").GetComponent<Button> ().enabled = true; 
        }

    }

    public void Button_Handle_Mode_5()
    {
        GameObject.Find("Hit_03 (4)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("click3 (1)").GetComponent<AudioSource>().Play();

        Button_Handle_Counter_5++;
        GameObject.Find("handle2_Button (1)").GetComponent<Animator>().enabled = true;

        StartCoroutine("Process_Mode_5");


    }

    IEnumerator Process_Mode_5()
    {
        if (Button_Handle_Counter_5 == 1)
        {


            GameObject.Find("jg-032316-sfx-juicer-juicing-vegetables (1)").GetComponent<AudioSource>().Play();

            iTween.ShakeRotation(GameObject.Find("center"), iTween.Hash("z", 10f, "time", 30f, "speed", 10f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));

            GameObject.Find("handle2_Button (1)").GetComponent<Button>().enabled = false;

            yield return new WaitForSeconds(3);
            GameObject.Find("handle2_Button (1)").GetComponent<Button>().enabled = true;

        }




        // Second press hands over to the last button, "handle2_Button".
        if (Button_Handle_Counter_5 == 2)
        {



            yield return new WaitForSeconds(0.5f);


            GameObject.Find("jg-032316-sfx-juicer-juicing-vegetables (1)").GetComponent<AudioSource>().Stop();

            GameObject.Find("handle2_Button (1)").GetComponent<Animator>().enabled = false;

            iTween.Stop(GameObject.Find("center"));
            iTween.RotateTo(GameObject.Find("center"), iTween.Hash("z", 0, "time", 0.1f));


            GameObject.Find("handle2_Button (1)").GetComponent<Button>().enabled = false;

            v3_5.gameObject.SetActive(false);

            v3_6.gameObject.SetActive(true);

            GameObject.Find ("handle2_Button").GetComponent<Button> ().enabled = true; 
        }

    }


    /// <summary>
    /// Last step. Its second press ends the chain instead of enabling another handle button.
    /// </summary>
    public void Button_Handle_Mode_6()
    {
        GameObject.Find("Hit_03 (5)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("click3 (1)").GetComponent<AudioSource>().Play();

        Button_Handle_Counter_6++;
        GameObject.Find("handle2_Button").GetComponent<Animator>().enabled = true;

        StartCoroutine("Process_Mode_6");


    }

    IEnumerator Process_Mode_6()
    {
        if (Button_Handle_Counter_6 == 1)
        {


            GameObject.Find("jg-032316-sfx-juicer-juicing-vegetables (1)").GetComponent<AudioSource>().Play();

            iTween.ShakeRotation(GameObject.Find("center"), iTween.Hash("z", 10f, "time", 30f, "speed", 10f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));

            GameObject.Find("handle2_Button").GetComponent<Button>().enabled = false;

            yield return new WaitForSeconds(3);
            GameObject.Find("handle2_Button").GetComponent<Button>().enabled = true;

        }




        if (Button_Handle_Counter_6 == 2)
        {


            yield return new WaitForSeconds(0.5f);


            GameObject.Find("jg-032316-sfx-juicer-juicing-vegetables (1)").GetComponent<AudioSource>().Stop();

            GameObject.Find("handle2_Button").GetComponent<Animator>().enabled = false;

            iTween.Stop(GameObject.Find("center"));
            iTween.RotateTo(GameObject.Find("center"), iTween.Hash("z", 0, "time", 0.1f));


            GameObject.Find("handle2_Button").GetComponent<Button>().enabled = false;


            v3_6.gameObject.SetActive(false);


            // Completes the scene: shows Next_button and replays the sound and sparkle from Start.
            Next_button.gameObject.SetActive(true);

            GameObject.Find("particle1 (1)").GetComponent<AudioSource>().Play();
            GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();

        }




    }

    /// <summary>
    /// Leaves through the loading scene. SceneNumber is a static field, so it keeps its value
    /// across LoadLevel while this component is destroyed with the scene.
    /// </summary>
    public void Next_Button()
    {
        GameObject.Find("click3 (1)").GetComponent<AudioSource>().Play();

        LoadingScene.SceneNumber = 6;
        Application.LoadLevel("LoadingScene");
    }
}

/*
 * Runs a start-and-stop mixer step. Start plays the intro effects and shows a hint after 1 second.
 * Button_On starts a looping shake of the mixer with its sound, and Button_On1 stops both and
 * reveals the next button. Next_button_click locks itself and moves on to scene 8 after 1.5
 * seconds.
 */
using UnityEngine;
using UnityEngine.UI;


public class Scene_7 : MonoBehaviour {
    public GameObject shake_counter;
    public GameObject shake_counter1;
    public GameObject Next_button;
    void Start()
    { DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Top_Center);
        GameObject.Find("particle1 (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
        Invoke("ind", 1f);
    }
    void ind()
    {
        GameObject.Find("Vector-Smart-Object-3").GetComponent<SpriteRenderer>().enabled = true;
    }
    // Update is called once per frame
    void Update()
    {
        // Escape returns to the scene at build index 1.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(1);
        }
	}
	public void Button_On(){
        GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        GameObject.Find("click5 (1)").GetComponent<AudioSource>().Play();
        Debug.Log("pause");
        GameObject.Find("jg-032316-sfx-juicer-juicing-vegetables (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("Vector-Smart-Object-3").GetComponent<SpriteRenderer>().enabled = false;
        // Ping-pong looping keeps the mixer rocking up to 10 degrees on z until Button_On1 calls
        // iTween.Stop on it.
        iTween.ShakeRotation(GameObject.Find("mixer"), iTween.Hash("z", 10f, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear, "speed", 0.5f, "time", 1f, "islocal", true));
        // Swaps which of the two shake_counter objects is visible once the shake has started.
        shake_counter.gameObject.SetActive(false);
        shake_counter1.gameObject.SetActive(true);

	}
	public void Button_On1(){
        GameObject.Find("click5 (1)").GetComponent<AudioSource>().Play();
        Debug.Log("pause2");
        GameObject.Find("jg-032316-sfx-juicer-juicing-vegetables (1)").GetComponent<AudioSource>().Stop();
        // iTween.Stop removes every iTween running on the mixer, including the looping shake.
        iTween.Stop(GameObject.Find("mixer"));
       
        Next_button.gameObject.SetActive(true);

	}
	public void Next_button_click(){
        // Disabling the Button component blocks repeat clicks during the 1.5-second delay, so
        // nextmove is scheduled only once.
        GameObject.Find("Next_Button").GetComponent<Button>().enabled = false;
		GameObject.Find("particle1 (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
        GameObject.Find("click5 (1)").GetComponent<AudioSource>().Play();
        Invoke("nextmove", 1.5f);
    } void nextmove()
    {
        // Sets the static scene number before LoadingScene is loaded, the same hand-off the other
        // scenes use.
        LoadingScene.SceneNumber = 8;
        Application.LoadLevel("LoadingScene");
    }
}

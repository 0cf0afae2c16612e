/*
 * Runs a three-bottle filling step. Start slides the three empty bottles into place and locks two
 * of the buttons. Each Button_N handler sets a GameManager fill flag, which Update turns into a
 * growing fill image, and starts a coroutine that plays a pour animation, relocks its own button
 * and unlocks the next one. The third coroutine swaps the fill images for the b1 to b3 sprites,
 * slides the bottles off to the right and shows the next button, whose handler loads scene 9.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class Scene_8 : MonoBehaviour {
    /// <summary>
    /// Pairs of objects swapped off and on around each pour: Button_3 and Button, Button_4 and
    /// _button_1, _button5 and _button2.
    /// </summary>
    public GameObject Next_button, Button_3, Button, Button_4, _button_1, _button5, _button2;
    IEnumerator Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Bottom_Center);
        GameObject.Find("particle1 (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
        iTween.MoveTo(GameObject.Find("bottel-empty"), iTween.Hash("Position", new Vector3(-2f, -0.94f, 0f), "time", 3f, "islocal", true));
        iTween.MoveTo(GameObject.Find("bottel-empty (1)"), iTween.Hash("Position", new Vector3(0.31f, -0.96f, 0f), "time", 3f, "islocal", true));
        iTween.MoveTo(GameObject.Find("bottel-empty (2)"), iTween.Hash("Position", new Vector3(2.39f, -0.99f, 0f), "time", 3f, "islocal", true));
       // Buttons (4) and (5) start locked. Button1_process and Button1_process2 unlock them in
       // turn, so only the first pour can be made at the start.
       GameObject.Find("Button (4)").GetComponent<Button>().enabled = false;
        GameObject.Find("Button (5)").GetComponent<Button>().enabled = false;
        Invoke("ind", 1f);
        yield return new WaitForSeconds(0.5f);
     
    }
    void ind()
    {
        GameObject.Find("Vector-Smart-Object-3").GetComponent<SpriteRenderer>().enabled = true;
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(1);
        }
        // Each flag adds 0.01 to its image every frame. Image clamps fillAmount to the range 0 to
        // 1, so an empty image fills in 100 frames, about 1.7 seconds at 60 frames per second, and
        // then stays full while the flag is true.
        if (GameManager.Instance.fill)
        {
            GameObject.Find("Image").GetComponent<Image>().fillAmount += 0.01f;
        }
        if (GameManager.Instance.fill2)
        {
            GameObject.Find("Image (1)").GetComponent<Image>().fillAmount += 0.01f;
        }
        if (GameManager.Instance.fill3)
        {
            GameObject.Find("Image (2)").GetComponent<Image>().fillAmount += 0.01f;
        }
    }
    public void Button_1()
    {
      
      // The flag is set first so Update starts filling the first image from the next frame; then
      // Button_3 is swapped out for Button and the pour animation is turned on.
      GameManager.Instance.fill = true;
        GameObject.Find("click2 (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("filling-glass-bottle-with-water-from-tap_MJjpYrEd (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("Vector-Smart-Object-3").GetComponent<SpriteRenderer>().enabled = false;
        Button_3.gameObject.SetActive(false);
        Button.gameObject.SetActive(true);
        GameObject.Find("animation").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("animation").GetComponent<Animator>().enabled = true;

        StartCoroutine("Button1_process");

    }
    /// <summary>
    /// Three 1-second steps. First the pressed button is locked and the buttons are swapped back,
    /// keeping Button (3) locked so this bottle cannot be poured twice. Next the pour is stopped
    /// and the next hint shown. Last, Button (4) is unlocked.
    /// </summary>
    IEnumerator Button1_process()
    {

        GameObject.Find("Button").GetComponent<Button>().enabled = false;
        yield return new WaitForSeconds(1f);
        Button.gameObject.SetActive(false);
        Button_3.gameObject.SetActive(true);
        GameObject.Find("Button (3)").GetComponent<Button>().enabled = false;
        yield return new WaitForSeconds(1f);
        GameObject.Find("filling-glass-bottle-with-water-from-tap_MJjpYrEd (1)").GetComponent<AudioSource>().Stop();
        GameObject.Find("animation").GetComponent<Animator>().enabled = false;
        GameObject.Find("animation").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Vector-Smart-Object-3 (1)").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(1f);
        GameObject.Find("Button (4)").GetComponent<Button>().enabled = true;

    }


    public void Button_2()
    {
        GameManager.Instance.fill2 = true;
        GameObject.Find("click2 (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("filling-glass-bottle-with-water-from-tap_MJjpYrEd (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("Vector-Smart-Object-3 (1)").GetComponent<SpriteRenderer>().enabled = false;
        Button_4.gameObject.SetActive(false);
        _button_1.gameObject.SetActive(true);
        Debug.Log("b2");
        GameObject.Find("animation_1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("animation_1").GetComponent<Animator>().enabled = true;

        StartCoroutine("Button1_process2");

    }
    /// <summary>
    /// Same as Button1_process except that the first wait is 2 seconds, giving 4 seconds in all
    /// before Button (5) is unlocked.
    /// </summary>
    IEnumerator Button1_process2()
    {

        GameObject.Find("Button (1)").GetComponent<Button>().enabled = false;
        yield return new WaitForSeconds(2f);
        _button_1.gameObject.SetActive(false);
        Button_4.gameObject.SetActive(true);
        GameObject.Find("Button (4)").GetComponent<Button>().enabled = false;
        yield return new WaitForSeconds(1f);
        GameObject.Find("filling-glass-bottle-with-water-from-tap_MJjpYrEd (1)").GetComponent<AudioSource>().Stop();
        GameObject.Find("animation_1").GetComponent<Animator>().enabled = false;
        GameObject.Find("animation_1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Vector-Smart-Object-3 (2)").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(1f);
        GameObject.Find("Button (5)").GetComponent<Button>().enabled = true;

    }

    public void Button_3_()
    {
        GameManager.Instance.fill3 = true;
        GameObject.Find("click2 (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("filling-glass-bottle-with-water-from-tap_MJjpYrEd (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("Vector-Smart-Object-3 (2)").GetComponent<SpriteRenderer>().enabled = false;
        _button5.gameObject.SetActive(false);
        _button2.gameObject.SetActive(true);
        Debug.Log("b3");
        GameObject.Find("animation (2)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("animation (2)").GetComponent<Animator>().enabled = true;

        StartCoroutine("Button1_process3");
        
    }
    /// <summary>
    /// Three 1-second waits, 3 seconds in all, pass before the buttons are swapped back.
    /// </summary>
    IEnumerator Button1_process3()
    {
        GameObject.Find("Button (2)").GetComponent<Button>().enabled = false;
        yield return new WaitForSeconds(1f);
       
        
        yield return new WaitForSeconds(1f);
       
        yield return new WaitForSeconds(1f);
        _button2.gameObject.SetActive(false);
        _button5.gameObject.SetActive(true);
        GameObject.Find("Button (5)").GetComponent<Button>().enabled = false;
        
        yield return new WaitForSeconds(1f);
        GameObject.Find("filling-glass-bottle-with-water-from-tap_MJjpYrEd (1)").GetComponent<AudioSource>().Stop();
        GameObject.Find("animation (2)").GetComponent<Animator>().enabled = false;
        GameObject.Find("animation (2)").GetComponent<SpriteRenderer>().enabled = false;
       // Each fill image is hidden and the matching b1, b2 or b3 sprite shown, replacing the
       // progress bars with full bottles.
       GameObject.Find("Image").GetComponent<Image>().enabled = false;
        GameObject.Find("b1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Image (1)").GetComponent<Image>().enabled = false;
        GameObject.Find("b2").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Image (2)").GetComponent<Image>().enabled = false;
        GameObject.Find("b3").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(3f);
        // The bottles slide to x 7.99, 10.79 and 12.92 at y -0.7914. The next button shows 2
        // seconds later, 9 seconds after the third press.
        iTween.MoveTo(GameObject.Find("bottel-empty"), iTween.Hash("Position", new Vector3(7.99f, -0.7914f, 0f), "time", 3f, "islocal", true));
        iTween.MoveTo(GameObject.Find("bottel-empty (1)"), iTween.Hash("Position", new Vector3(10.79f, -0.7914f, 0f), "time", 3f, "islocal", true));
        iTween.MoveTo(GameObject.Find("bottel-empty (2)"), iTween.Hash("Position", new Vector3(12.92f, -0.7914f, 0f), "time", 3f, "islocal", true));
        GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
        GameObject.Find("particle1 (1)").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(2f);
        Next_button.gameObject.SetActive(true);
    }
    public void Next_button_click()
    {
        GameObject.Find("click2 (1)").GetComponent<AudioSource>().Play();
        // Scene 9 follows through the same static hand-off to LoadingScene.
        LoadingScene.SceneNumber = 9;
        Application.LoadLevel("LoadingScene");
    }
}

/*
 * Runs a digging sequence for the object "diging-tooll". Each iTween move ends by calling back
 * into this object, which shows the next sprite (hole1, then mud (1), then mud (2)) and, for the
 * first two, starts the next move 2 seconds later. Escape loads build index 1.
 */
using UnityEngine;


public class Scene_1 : MonoBehaviour

{
	public  ParticleSystem water;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			Application.LoadLevel(1);
		}
	}

	public void Play_Start()
	{
		Debug.Log ("helloo");
		// onComplete names the method iTween calls on onCompleteTarget, and Invoke also calls by
		// name, so renaming any step method stops the chain at that step.
		iTween.MoveTo (GameObject.Find ("diging-tooll"), iTween.Hash ("x",172f,"y",-187f, "time" ,1f,"onComplete","Digning_Postion","onCompleteTarget",this.gameObject));
	}

	public void Digning_Postion()
	{
		GameObject.Find ("hole1").GetComponent<SpriteRenderer>().enabled=true;
		Invoke ("dig_2", 2f);
	}

	void dig_2()
	{
		iTween.MoveTo (GameObject.Find ("diging-tooll"), iTween.Hash ("x",1.1f,"speed" ,5f,"onComplete","Digning_Postion_2","onCompleteTarget",this.gameObject));
	}

	public void Digning_Postion_2()
	{
		GameObject.Find ("mud (1)").GetComponent<SpriteRenderer> ().enabled=true;
		Invoke ("dig_3", 2f);
	}

	void dig_3()
	{
		iTween.MoveTo (GameObject.Find ("diging-tooll"), iTween.Hash ("x",-4.66f,"speed" ,5f,"onComplete","Digning_Postion_3","onCompleteTarget",this.gameObject));
	}

	public void Digning_Postion_3()
	{
		GameObject.Find ("mud (2)").GetComponent<SpriteRenderer> ().enabled=true;
	}

	
}

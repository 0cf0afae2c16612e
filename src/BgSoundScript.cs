using UnityEngine;

public class BgSoundScript : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
	// Keeps this object alive across scene loads, so its music keeps playing.
	DontDestroyOnLoad (this.gameObject);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}

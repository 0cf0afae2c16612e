using UnityEngine;

/// <summary>
/// The scene between steps: every Next button sets SceneNumber and loads "LoadingScene", which then
/// opens that build index.
/// </summary>
public class LoadingScene : MonoBehaviour
{
	public static int SceneNumber;

	void Start ()
	{
		Application.LoadLevel (SceneNumber);
	}
}

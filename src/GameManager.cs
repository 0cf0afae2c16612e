using UnityEngine;

/// <summary>
/// A lazily created plain class rather than a component, so its counts survive scene loads.
/// bottle_count counts boxed bottles (goal 3) and tamto_count counts basket items (goal 10).
/// </summary>
public class GameManager
{
	public int tamto_count;
	public int bottle_count;
	
	private  GameManager ()
	{
		
	}

	private static GameManager instance;

	public static GameManager Instance {
		get 
		{
			if(instance==null)
			{
				instance=new GameManager();
				
			}
			return instance;
		}
	}
	public Vector3 old_position;
	public bool fill;
	public bool fill2;



	public bool fill3;
}

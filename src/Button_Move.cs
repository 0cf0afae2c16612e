using UnityEngine;

/// <summary>
/// Holds the basket that Drag parents the dropped items to, on the object named "GameObject".
/// </summary>
public class Button_Move : MonoBehaviour
{
	public GameObject Bascket;
}

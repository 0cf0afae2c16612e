using UnityEngine;
/// <summary>
/// OnMouse callbacks only reach objects with a collider. Scene_9 turns these colliders on to make
/// bottles draggable.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour 
{
	public event System.Action ActionDownEvent;
	
	public event System.Action ActionMoveEvent;

public event System.Action ActionUpEvent;

	private Vector3 screenPoint;
	private Vector3 offset;
	public Vector3 pos;
	
	void OnMouseDown()//ਮਾਊਸ ਦਾ ਡਾਊਨ ਈਵੇਂਟ
	{
		// The offset keeps the grabbed point under the cursor instead of snapping the pivot to it.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Cursor.visible = true;
		if (ActionDownEvent != null)//ਜੇ ਡਾਊਨ ਈਵੇਂਟ ਈਕਵਲ ਨਹੀਂ ਹੈ ਤਾਂ
		{
			ActionDownEvent(); //ਫਿਰ ਡਾਊਨ ਈਵੇਂਟ ਈਕਵਲ
		}
		// The start position lives in the shared GameManager, so only one drag at a time can be
		// restored correctly.
		GameManager.Instance.old_position = gameObject.transform.position; // ਇਸ ਗੇਮ ਆਬਜੈਕਟ ਦੀ ਪੁਰਾਣੀ ਪੋਜ਼ੀਸ਼ਨ ਹੈ
	}

	void OnMouseDrag()//ਫੇਰ ਮਾਓਸ ਦਾ ਡਰੈੱਗ ਈਵੇਂਟ
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z); 
		Vector3 newPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position =newPosition;

		// The tag picks the drop zone: t2 goes to the box, t1 goes to the basket, and any other
		// tag goes to a third zone. Each zone is a world-space rectangle with exclusive bounds.
		if(transform.tag=="t2")// ਜੇ ਟ੍ਰਾਂਸਫ਼ਰਮ ਦਾ ਟੈਗ ਈਕਵਲ t2 ਹੈ ਤਾਂ
		{
			AudioSource dragSound = GameObject.Find("short-box-drags-on-wooden-surface_MJ-9uHNO (1)").GetComponent<AudioSource>();// ਇਹ ਆਡਿਓ ਦੀ ਵਰਤੋਂ ਕਰੋ
			if(!dragSound.isPlaying) dragSound.Play();
			// Box zone: 1.37 < x < 3.33 and -0.84 < y < -0.27.
			if(gameObject.transform.position.x>1.37f)//ਫੇਰ ਜੇ ਇਹ ਗੇਮ ਆਬਜੈਕਟ ਦੀ ਪੋਜ਼ੀਸ਼ਨ ਐਕਸ ਗਰੇਟਰ 1.37f ਹੈ ਤਾ
			{
				if(gameObject.transform.position.x<3.33f)//ਜੇ ਇਹ ਗੇਮ ਆਬਜੈਕਟ ਦੀ ਪੋਜ਼ੀਸ਼ਨ ਐਕਸ ਲੈੱਸ 3.33f ਹੈ ਤਾ 
				{
					if(gameObject.transform.position.y>-0.84f)//ਜੇ ਇਹ ਗੇਮ ਆਬਜੈਕਟ ਦੀ ਪੋਜ਼ੀਸ਼ਨ ਵਾਈ ਗਰੇਟਰ -0.84f ਹੈ ਤਾ 
					{
						if(gameObject.transform.position.y<-0.27f)//ਜੇ ਇਹ ਗੇਮ ਆਬਜੈਕਟ ਦੀ ਪੋਜ਼ੀਸ਼ਨ ਵਾਈ ਲੈੱਸ -0.27f ਹੈ ਤਾ 
						{
							GameObject.Find("short-box-drags-on-wooden-surface_MJ-9uHNO (1)").GetComponent<AudioSource>().Play();//ਇਹ ਆਡਿਓ ਦੀ ਵਰਤੋਂ ਕਰੋ
							// Destroy takes effect at frame end, so the rest of this call still
							// runs. Afterwards no drag reaches this object, so it counts once and
							// OnMouseUp no longer snaps it back.
							Destroy(this.gameObject.GetComponent<Drag>());//ਇਹ ਡਰੈੱਗ ਸਕਰਿਪਟ ਨੂੰ ਡੀਲੀਟ ਕਰੋ
								GameManager.Instance.bottle_count+=1;//ਇਸ ਗੈਮ ਮੈਨੇਜਰ ਸਕਰਿਪਟ ਬੋਤਲ ਕਾਉਂਟ ਨੂੰ 1 + ਵੱਧਾਓ
								this.gameObject.transform.parent=GameObject.Find("Scene_9").GetComponent<Scene_9>().box.transform;//ਇਹ ਗੇਮ ਆਬਜੈਕਟ ਦਾ ਪੇਰੇਂਟ ਈਕਵਲ ਹੈ   ਇਹ ਸੀਨ 9 ਕੰਪੋਨੈਂਟ ਵਿੱਚ ਗੇਮ ਆਬਜੈਕਟ ਬਾਕਸ ਦਾ ਟ੍ਰਾਂਸਫਰਮ ਹੈ
								// pos is set per object, and the tween runs in world space because
								// islocal is not given.
								iTween.MoveTo(this.gameObject,iTween.Hash("position",pos,"time",0.5f,"easetype",iTween.EaseType.linear));//ਆਈ ਟਵੀਨ ਦੀ ਵਰਤੋਂ  ਮੂਵ  
								// Three bottles fill the box. The box collider is then switched
								// off and Next_ slides in.
								if(GameManager.Instance.bottle_count==3)// ਜੇ ਇਸ ਗੇਮ ਮਾਨੇਜਰ ਬੋਤਲ ਕਾਉਂਟ ਈਕਵਲ 3 ਹੈ
								{
								GameObject.Find("Vector-Smart-Object-3").GetComponent<SpriteRenderer>().enabled=false;// ਇਹ ਸਪ੍ਰਾਈਟ ਰੈਂਡਰ ਨੂੰ ਕੰਪੋਨੈਂਟ ਦੀ ਵਰਤੋਂ ਕਰੋ ਤਾਂ ਇਹ ਗੇਮ ਆਬਜੈਕਟ ਨੂੰ ਗਾਇਬ ਕਰੋ 
									Debug.Log("aaa");
								GameObject.Find("Scene_9").GetComponent<Scene_9>().box.GetComponent<BoxCollider>().enabled=false;//ਇਹ  ਬਾਕਸ ਕੋਲਾਈਡਰ ਦੀ ਵਰਤੋਂ ਕਰੋ ਅਤੇ ਇਸ ਉਪਰ ਇਹ ਇਲਾਇਡ੍ਰ ਨੂੰ ਫਾਲਸ ਕੰਟਰੋਲ ਕਰੋ
								GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();// ਇਹ ਪਾਰੀਕਿਲ ਸ਼ਿਫ਼ਟ ਇਸ ਗੇਮ ਆਬਜੈਕਟ ਉਪਰ ਇਹ ਪਾਰਟਿਕਲ ਪਲੇਅ ਕਰੋ
									GameObject.Find("particle1 (1)").GetComponent<AudioSource>().Play();// ਇਹ ਪਾਰੀਕਿਲ ਸ਼ਿਫ਼ਟ ਇਸ ਗੇਮ ਆਬਜੈਕਟ ਉਪਰ ਇਹ ਆਡਿਓ ਦੀ ਵਰਤੋਂ ਕਰੋ
								iTween.MoveTo(GameObject.Find("Next_"),iTween.Hash("Position",new Vector3(1.42f,-0.95f,0),"time",3f,"islocal",true));// ਆਈ ਟਵੀਨ ਦੀ ਵਰਤੋਂ ਕਰੋ ਅਤੇ ਇਹ ਗੇਮ ਆਬਜੈਕਟ ਨੂੰ ਇਹ ਵੈਕਟਰ  ਨੂੰ ਈਅੜੇਂਜ ਕਰੋ 
								}
							}
						}
					}
				}
		}
		else if(transform.tag=="t1")//ਨਹੀਂ ਤਾਂ ਜੇ ਟ੍ਰਾਂਸਫਰ ਦਾ ਟੈਗ ਬਰਾਬਰ ਹੈ t1
		{
			AudioSource dragSound = GameObject.Find("short-box-drags-on-wooden-surface_MJ-9uHNO (1)").GetComponent<AudioSource>();//ਇਹ ਆਡਿਓ ਦੀ ਵਰਾਤੋਂ ਕਰੋ 
			if(!dragSound.isPlaying) dragSound.Play();
			// Basket zone: 3.7 < x < 6.24 and -2.28 < y < -1.06.
			if(gameObject.transform.position.x>3.7f)//ਜੇ ਇਹ ਗੇਮ ਆਬਜੈਕਟ ਦੀ ਪੋਜ਼ੀਸ਼ਨ ਐਕਸ ਗਰੇਟਰ 3.7f ਹੈ 
			{
				if(gameObject.transform.position.x<6.24f)// ਜੇ ਇਹ ਗੇਮ ਆਬਜੈਕਟ ਦੀ ਪੋਜ਼ੀਸ਼ਨ ਐਕਸ ਲੈੱਸ 6.24f ਹੈ
				{
					if(gameObject.transform.position.y>-2.28f)//ਜੇ ਇਹ ਗੇਮ ਆਬਜੈਕਟ ਦੀ ਪੋਜ਼ੀਸ਼ਨ ਵਾਈ ਗਰੇਟਰ -2.28 ਹੈ
					{
						if(gameObject.transform.position.y<-1.06f)// ਜੇ ਇਹ ਗੇਮ ਆਬਜੈਕਟ ਦੀ ਪੋਜ਼ੀਸ਼ਨ ਵਾਈ ਲੈੱਸ -1.06f ਹੈ
						{
							GameObject.Find("short-box-drags-on-wooden-surface_MJ-9uHNO (1)").GetComponent<AudioSource>().Play();//ਇਹ ਆਡਿਓ ਦੀ ਵਰਤੋਂ ਕਰੋ 
							GameObject.Find("Vector-Smart-Object-3 (4)").GetComponent<SpriteRenderer>().enabled=false;//  ਇਹ ਸਪ੍ਰਾਈਟ ਰੈਂਡਰ ਦੀ ਵਰਤੋਂ ਕਰੋ ਅਤੇ ਇਹ ਇਨੇਬਲ ਨੂੰ ਫਾਲਸ ਕਰੋ
							GameManager.Instance.tamto_count+=1;//ਇਸ ਗੇਮ ਮੈਨੇਜ਼ਰ ਟੈਮਟੋ ਕਾਉਂਟ ਨੂੰ = 1+
							Destroy(this.gameObject.GetComponent<Drag>());//ਇਹ ਡਰੈੱਗ ਸਕਰਿਪਟ ਨੂੰ ਡੀਲੀਟ ਕਰੋ
							 this.gameObject.transform.parent=GameObject.Find("GameObject").GetComponent<Button_Move>().Bascket.transform;// ਇਹ ਗੇਮ ਆਬਜੈਕਟ ਦਾ ਪੇਰੈਟ ਈਕਵਲ ਹੇ ਇਹ ਗੇਮ ਆਬਜੈਕਟ ਵਿੱਚ ਨਾਂ ਇਹ ਬਟਣ ਮੂਵ ਸਕਰਿਪਟ ਬਾਸਕਟ ਦਾ ਜੋ ਟ੍ਰਾਂਸਫਰ ਹੈ ਜੋ ਟ੍ਰਾਂਸਫਰ ਹੈ
							Debug.Log(GameManager.Instance.tamto_count);// ਇਹ ਡਿਬਗ ਨੂੰ ਕੰਟਰੋਲ ਕਰੋ ਇਹ ਗੇਮ ਮੈਨੇਜ਼ਰ ਟੈਮਟੋ ਕਾਉਂਟ
							iTween.MoveTo(this.gameObject,iTween.Hash("position",pos,"time",0.5f,"easetype",iTween.EaseType.linear));//ਆਈ ਟਵੀਨ ਦੀ ਵਰਤੋਂ ਕਰੋ ਅਤੇ ਮੂਵ ਕਰੋ
							// At the tenth item the basket's collider is enabled so it can take
							// mouse events, and the background and truck slide over.
							if(GameManager.Instance.tamto_count==10)// ਜੇ ਇਹ ਗੇਮ ਮੈਨੇਜ਼ਰ ਟੈਮਟੋ ਕਾਉਂਟ ਈਕਵਲ 10 ਹੈ
							{
								GameObject.Find("GameObject").GetComponent<Button_Move>().Bascket.GetComponent<BoxCollider>().enabled=true;//ਇਹ  ਗੇਮ ਆਬਜੈਕਟ ਗੇਮ ਆਬਜੈਕਟ ਵਿੱਚ ਬਟਨ ਮੂਵ ਸਕਰਿਪਟ ਨੂੰ ਬਾਸਕਟ ਦੀ ਵਰਤੋਂ ਕਰੋ ਅਤੇ ਇਹ ਬਾਕਸ ਵਿਚ ਇਹ ਇਨੇਬਲ ਨੂੰ ਸੱਚ ਕਰੋ
							iTween.MoveTo(GameObject.Find("bg"),iTween.Hash("Position",new Vector3(-3.44f,0,0),"time",3f,"islocal",true));//ਆਈ ਟਵੀਨ ਦੀ ਵਰਤੋਂ ਕਰੋ  ਇਹ ਗੇਮ ਆਬਜੈਕਟ ਨੂੰ ਇਹ ਵੈਕਟਰ ਵਿੱਚ ਈਅੜੇਂਜ ਕਰੋ
							iTween.MoveTo(GameObject.Find("truck1"),iTween.Hash("Position",new Vector3(0.97f,0.44f,0),"time",3f,"islocal",true));//ਆਈ ਟਵੀਨ ਦੀ ਵਰਤੋਂ ਕਰੋ  ਇਹ ਗੇਮ ਆਬਜੈਕਟ ਨੂੰ ਇਹ ਵੈਕਟਰ ਵਿੱਚ ਈਅੜੇਂਜ ਕਰੋ
							GameObject.Find("Vector-Smart-Object-3b").GetComponent<SpriteRenderer>().enabled=true;//ਇਹ ਸਪ੍ਰਾਈਟ ਰੈਂਡਰ ਦੀ ਵਰਤੋਂ ਕਰੋ ਅਤੇ ਇਹ ਇਨੇਬਲ ਨੂੰ ਸੱਚ ਕਰੋ
							iTween.MoveTo(GameObject.Find("front (1)"),iTween.Hash("Position",new Vector3(-1.34f,-1.9f,0),"time",3f,"islocal",true));// ਆਈ ਟਵੀਨ ਦੀ ਵਰਤੋਂ ਕਰੋ ਅਤੇ ਇਹ ਗੇਮ ਆਬਜੈਕਟ ਨੂੰ ਇਹ ਵੈਕਟਰ ਵਿੱਚ ਈਅੜੇਂਜ ਕਰੋ
		
						}
					}
				}
			}

		}
		}
	
		else 
		{
			// Third zone: -2.06 < x < 0.83 and 0.2 < y < 1.69. It keeps no counter, so one drop
			// finishes the scene.
			if(gameObject.transform.position.x>-2.06f)//ਨਹੀਂ ਤਾਂ ਜੇ ਇਹ ਗੇਮ ਆਬਜੈਕਟ ਦੀ ਪੋਜ਼ੀਸ਼ਨ ਐਕਸ ਗਰੇਟਰ -2.06f ਹੈ
			{
				if(gameObject.transform.position.x<0.83f)//ਜੇ ਇਹ ਗੇਮ ਆਬਜੈਕਟ ਦੀ ਪੋਜ਼ੀਸ਼ਨ ਐਕਸ ਲੈੱਸ 0.83f ਹੈ
				{
					if(gameObject.transform.position.y>0.2f)//ਜੇ ਇਹ ਗੇਮ ਆਬਜੈਕਟ ਦੀ ਪੋਜ਼ੀਸ਼ਨ ਵਾਈ ਗਰੇਟਰ 0.2f ਹੈ 
					{
						if(gameObject.transform.position.y<1.69f)//ਜੇ ਇਹ ਗੇਮ ਆਬਜੈਕਟ ਦੀ ਪੋਜ਼ੀਸ਼ਨ ਵਾਈ ਲੈੱਸ 1.69f ਹੈ 
						{
					GameObject.Find("short-box-drags-on-wooden-surface_MJ-9uHNO (1)").GetComponent<AudioSource>().Play();//ਇਹ ਆਡਿਓ ਦੀ ਵਰਤੋਂ ਕਰੋ 
					GameObject.Find("Vector-Smart-Object-3b").GetComponent<SpriteRenderer>().enabled=false;// ਇਹ ਸਪ੍ਰਾਈਟ ਰੈਂਡਰ ਨੂੰ ਕੰਪੋਨੈਂਟ ਦੀ ਵਰਤੋਂ ਕਰੋ ਅਤੇ ਇਹ ਇਨੇਬਲ ਨੂੰ ਫਾਲਸ ਕਰੋ
						Destroy(this.gameObject.GetComponent<Drag>());//ਇਹ ਡਰੈੱਗ ਸਕਰਿਪਟ ਨੂੰ ਡੀਲੀਟ ਕਰੋ
							iTween.MoveTo(this.gameObject,iTween.Hash("position",pos,"time",0.5f,"easetype",iTween.EaseType.linear));// ਆਈ ਟਵੀਨ ਦੀ ਵਰਤੋਂ ਕਰੋ ਅਤੇ ਇਹ ਗੇਮ ਆਬਜੈਕਟ ਨੂੰ ਇਹ ਵੈਕਟਰ ਵਿੱਚ ਈਅੜੇਂਜ ਕਰੋ
					iTween.MoveTo(GameObject.Find("front (1)"),iTween.Hash("Position",new Vector3(-1.34f,.17f,0),"time",3f,"islocal",true));//ਆਈ ਟਵੀਨ ਦੀ ਵਰਤੋਂ ਕਰੋ 
					GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();//ਇਹ ਪਾਰੀਕਿਲ ਸ਼ਿਫ਼ਟ ਇਸ ਗੇਮ ਆਬਜੈਕਟ ਉਪਰ ਇਹ ਪਾਰਟਿਕਲ ਪਲੇਅ ਕਰੋ
					GameObject.Find("particle1 (1)").GetComponent<AudioSource>().Play();//ਇਹ ਪਾਰੀਕਿਲ ਸ਼ਿਫ਼ਟ ਇਸ ਗੇਮ ਆਬਜੈਕਟ ਉਪਰ ਇਹ ਆਡਿਓ ਦੀ ਵਰਤੋਂ ਕਰੋ
					iTween.MoveTo(GameObject.Find("Next_Button"),iTween.Hash("Position",new Vector3(52,-231,0),"time",3f,"islocal",true));// ਆਈ ਟਵੀਨ ਦੀ ਵਰਤੋਂ ਕਰੋ ਅਤੇ ਇਹ ਗੇਮ ਆਬਜੈਕਟ ਨੂੰ ਇਹ ਵੈਕਟਰ ਵਿੱਚ ਈਅੜੇਂਜ ਕਰੋ
						}
					}

				}
			}

		}
	// This event fires even on the call that removed Drag.
	if (ActionMoveEvent != null)// ਜੇ ਐਕਸ਼ਨ ਮੂਵ ਈਵੇਂਟ ਇਹ ਨੱਲ ਨਹਂੀ ਹੈ ਤਾਂ
	{
		ActionMoveEvent();//ਫਿਰ ਐਕਸ਼ਨ ਮੂਵ ਈਵੇਂਟ
	}
	}
	
	void OnMouseUp()// ਮਾਊਜ ਦਾ ਅਪ ਈਵੇਂਟ
	{
		// Any release that still reaches Drag returns the object to where the drag began.
		gameObject.transform.position = GameManager.Instance.old_position;// ਇਸ ਗੇਮ ਆਬਜੈਕਟ ਦਾ ਟ੍ਰਾਂਸਫਰਮ ਦੀ ਪੋਜ਼ੀਸ਼ਨ ਆਈਜ਼ ਇਸ ਗੇਮ ਮੈਨੇਜ਼ਰ ਇੰਸਟੈਂਸ ਦਾ ਇਸ ਓਲਡ ਪੋਜ਼ੀਸ਼ਨ ਹੈ
		
		Cursor.visible = true;//ਕਸਰਸ ਨੂੰ ਵਿਜ਼ੀਬਰ ਟਰੂ ਹੈ
		if (ActionUpEvent != null) // ਜੇ ਐਕਸ਼ਨ ਅਪ ਈਵੇਂਟ ਇਕਵਲ ਨਹੀਂ ਹੈ ਤਾਂ
		{
			
			ActionUpEvent(); // ਫਿਰ ਐਕਸ਼ਨ ਅਪ ਈਵੇਂਟ 
		}
	}
}

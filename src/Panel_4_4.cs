/*
 * Handles dragging cake pieces from a selection panel onto the "PanCake" stack in story mode. A
 * press calls CakeBtnDown, which arms selection and stores the chosen cake number in GameManager.
 * DragBtn spawns one copy of the matching CupCake prefab on the first drag and keeps it under the
 * pointer. CakesBtnsUp then either parents the copy into PanCake, if it was released inside a
 * fixed rectangle, or throws it away. The itemselect, inst and objIns flags carry state between
 * the three calls, so they must arrive in that order. A successful drop sets
 * scene4.nextBtnBecomeVisible and records the choice in GameManager.
 */
using UnityEngine;
using System.Collections;

public class Panel_4_4 : MonoBehaviour 
{
	public GameObject[] TopPanels;
	/// <summary>
	/// Prefabs indexed by choose_cakes minus one, so button value 1 maps to element 0 and values
	/// must run from 1 to the array length.
	/// </summary>
	public GameObject[] CupCake;
	/// <summary>
	/// The copy currently being dragged; created in DragBtn and set back to null at the end of a
	/// story-mode release.
	/// </summary>
	public GameObject 	CakeUpObj;
	public GameObject	indicater;
	/// <summary>
	/// Set once DragBtn has moved the copy; CakesBtnsUp needs both this and itemselect, so a press
	/// and release with no drag places nothing.
	/// </summary>
	public bool 		objIns;
	public bool 		itemselect;
	public bool 		moveStart;
	/// <summary>
	/// Whether this press has already spawned a copy; CakeBtnDown clears it, so each press makes at
	/// most one copy.
	/// </summary>
	public bool 		inst;

	private Vector3 Position2;
	private float mousex;
	private float mousey;
	private Vector2 mouseposition;

	// Use this for initialization
	void Start () 
	{
	} 

	/// <summary>
	/// Slides Container1 to local x -679 after one second, sends it back to 679 a second later,
	/// then starts looping pulses on Cake_1 and Cake_2 down to 0.95 scale.
	/// </summary>
	IEnumerator Container_Move()
	{
		yield return new WaitForSeconds(1);
		iTween.MoveTo(GameObject.Find("Container1"),iTween.Hash("x",-679f,"y",0f,"time",2f,"isLocal",true,"easetype","delay",0f,iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(1);
		iTween.MoveTo(GameObject.Find("Container1"),iTween.Hash("x",679f,"y",0f,"time",2f,"isLocal",true,"easetype","delay",0f,iTween.EaseType.easeOutBack));
		iTween.ScaleTo(GameObject.Find("Cake_1"),iTween.Hash("scale",new Vector3(0.95f,0.95f,1),"time",0.5f,"easetype",iTween.EaseType.easeOutBack,"looptype",iTween.LoopType.loop,"delay",0.5f));       
		iTween.ScaleTo(GameObject.Find("Cake_2"),iTween.Hash("scale",new Vector3(0.95f,0.95f,1),"time",0.5f,"easetype",iTween.EaseType.easeOutBack,"looptype",iTween.LoopType.loop,"delay",0.5f));       
	}

	/// <summary>
	/// Starts a selection: plays the tap sound, shows the indicator and stores which cake was
	/// pressed; clearing inst lets the next drag spawn a fresh copy.
	/// </summary>
	public void CakeBtnDown(int check_cakes)
	{
		GameObject.Find("tap2").GetComponent<AudioSource>().Play();
		indicater.SetActive(true);
		GameManager.Instance.choose_cakes =check_cakes;
		itemselect = true;
		Debug.Log("Down Btn");
		inst = false;
	}

	public void DragBtn()
	{		
		Debug.Log("Drag");

		if(itemselect){
			
			if(!inst){
				// Spawned at the raw screen-pixel mouse position, but the world-space position set
				// below replaces it in the same call.
				CakeUpObj = Instantiate(CupCake[GameManager.Instance.choose_cakes -1],Input.mousePosition, Quaternion.identity) as GameObject;

				CakeUpObj.transform.localScale= new Vector2(0.6f,0.6f);
				// Raising the sorting order by one draws the dragged copy above others that share
				// the prefab's order.
				CakeUpObj.GetComponent<Renderer>().sortingOrder = (CakeUpObj.GetComponent <Renderer>().sortingOrder + 1);
				inst = true;
			}				

			Vector3 inputPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// z is forced to 0 so the piece stays on the 2D plane whatever the camera's depth.
			Vector3 targetPosition = new Vector3(inputPosition.x, inputPosition.y, 0f);		

			CakeUpObj.transform.position = targetPosition;			

			if(itemselect){
				moveStart = false;
				objIns=true;
			}
		}
	}

	/// <summary>
	/// Acts only when i_isStory is 1 and a drag actually happened; check_cakes is stored as the
	/// chosen cake if the drop lands.
	/// </summary>
	public void CakesBtnsUp(int check_cakes)
	{		
	if(GameManager.Instance.i_isStory == 1)
	{
			Debug.Log("Up btn");
			moveStart = false;
			if(itemselect && objIns) {

				objIns = false;
				itemselect = false;
			
				if(GameManager.Instance.i_isStory ==1)
				{		
					CakeUpObj.GetComponent<tk2dSprite>().SortingOrder = 2;
					Debug.Log("Before React");
					// Drop rectangle in world units, bounds exclusive: x in (-1.99, 2.0), y in
					// (-2.01, 1.78). A release at (0.5, -2.1) fails the y test and the piece is
					// thrown away.
					if(CakeUpObj.transform.position.x > -1.99f && CakeUpObj.transform.position.x < 2.0f)
					{
						if(CakeUpObj.transform.position.y > -2.01f && CakeUpObj.transform.position.y <1.78f)
						{
							Debug.Log("In React");
							
							// Caps the stack: with five or more children, child 0 is destroyed
							// after 0.01 s and the new piece takes index 0, so five children
							// become five again.
							if(GameObject.Find("PanCake").transform.childCount>=5)
							{
								Destroy(GameObject.Find("PanCake").transform.GetChild(0).gameObject, 0.01f);
								CakeUpObj.transform.SetParent(GameObject.Find("PanCake").transform);
								CakeUpObj.transform.SetSiblingIndex (0);
							}
							else{
								CakeUpObj.transform.SetParent(GameObject.Find("PanCake").transform);
							}

							Debug.Log("mov in area"+ CakeUpObj.transform.name);
							if(CakeUpObj != null)
							{
								indicater.SetActive(false);
								scene4.nextBtnBecomeVisible = true;
							
							
								GameObject.Find("sparkle").GetComponent<ParticleSystem>().Play();
								GameObject.Find("spSound").GetComponent<AudioSource>().Play();
								// Every accepted piece snaps to the same local spot at full scale,
								// wherever it was dropped.
								CakeUpObj.transform.localPosition = new Vector2(0.2644709f, -1.62f);
								CakeUpObj.transform.localScale = new Vector2(1, 1);
								iTween.ScaleTo(CakeUpObj, iTween.Hash("scale",new Vector3(1, 1, 1),"time",0.5f,"easetype",iTween.EaseType.easeOutBack));

								moveStart = true;

								// Removing Drag and the collider makes a placed piece no longer
								// draggable or clickable.
								Destroy(CakeUpObj.GetComponent<Drag>());
								Destroy(CakeUpObj.GetComponent<BoxCollider>());
							
								GameManager.Instance.b_isNext_Btn_1 = true;
								GameManager.Instance.i_isCake_4 = check_cakes;
								print("Cake_4 :" +GameManager.Instance.i_isCake_4);
							}
						}
						else
						{
							ThrowAway();
						}
					}					
					else
					{
						ThrowAway();
					}
				}

					// Clearing the reference makes the next drag start fresh; a thrown piece still
					// lives until its own delayed Destroy.
					CakeUpObj = null;
			}
						
		}
	}

	/// <summary>
	/// Discard animation: hides the indicator, gives the piece gravity and a small push along this
	/// object's negative forward, spins it and shrinks it. The piece is destroyed after 0.6 s,
	/// which cuts the 2 s shrink short.
	/// </summary>
	void ThrowAway()
	{
		indicater.SetActive(false);
		moveStart = true;			
		Destroy(CakeUpObj.GetComponent<Drag>());
		CakeUpObj.AddComponent<Rigidbody>();
		CakeUpObj.GetComponent<Rigidbody>().AddForce(-transform.forward*10);
		CakeUpObj.GetComponent<Rigidbody>().useGravity=true;
		Destroy(CakeUpObj,0.6f);
		CakeUpObj.transform.localScale = new Vector2(0.3f,0.3f);
		iTween.RotateBy(CakeUpObj,iTween.Hash("z",-360,"speed",200f,"looptype",iTween.LoopType.loop));
		print("rotate!");
		iTween.ScaleTo(CakeUpObj, iTween.Hash("scale",new Vector3(0.1f, 0.1f, 1),"time",2f,"easetype",iTween.EaseType.easeOutBack));			
	}
    /// <summary>
    /// Moves NextBtn to a fixed world point after a one-second delay and starts a looping squash
    /// pulse on it.
    /// </summary>
    void Next_Btn_Call()
    {
        iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 4.271116f, "y", 0.6178585f, "time", 1f, "isLocal", false, "easetype", "delay", 1f, iTween.EaseType.easeOutBack));
        iTween.ScaleTo(GameObject.Find("NextBtn"), iTween.Hash("scale", new Vector3(0.95f, 1.1f, 1), "time", 2f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
    }
	
}

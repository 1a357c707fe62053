/*
 * Runs the drag-and-drop step that puts a base piece on the pan. A press records which piece was
 * chosen, each drag event keeps that piece under the pointer, and the release either fixes it into
 * the pan or throws it away. The three handlers share itemselect, inst and objIns, so they must
 * arrive as press, drag, release; a release with no drag in between leaves objIns false and does
 * nothing. A good drop writes the choice to GameManager and sets
 * scene4.baseCreamButtonIsSelectable.
 */
using UnityEngine; using System.Collections; using System;
public class Panel_4_1 : MonoBehaviour {
public GameObject[] TopPanels;
public GameObject[] CupCake;
public GameObject CupCakeObj;

void Start () {
}

public GameObject indicater;
/// <summary>
/// DragBtn sets this once the piece has followed the pointer, and CakesBtnsUp needs it together
/// with itemselect before it acts on a release.
/// </summary>
public bool objIns;
public bool itemselect;
public bool moveStart;
/// <summary>
/// True once DragBtn has spawned the piece for the current press; CakeBtnDown clears it so the next
/// press spawns a new one.
/// </summary>
public bool inst;
Vector3 Position2;
float mousex;
float mousey;
Vector2 mouseposition;

/// <summary>
/// Waits 1 s, slides Container1 to local x -679 over 2 s, waits another 1 s and sends it to x 679,
/// then starts endless pulses on Cake_1 and Cake_2 down to 95% scale.
/// </summary>
IEnumerator Container_Move(){
		yield return new WaitForSeconds (1.0f);
		iTween.MoveTo (GameObject.Find ("Container1"),iTween.Hash ("x", -679f,"y",0f,"time",2.0f,"isLocal",true,"easetype","delay",0.0f,iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds (1.0f);
		iTween.MoveTo (GameObject.Find ("Container1"),iTween.Hash ("x", 679f,"y",0f,"time",2.0f,"isLocal",true,"easetype","delay",0.0f,iTween.EaseType.easeOutBack));		
		iTween.ScaleTo (GameObject.Find ("Cake_1"),iTween.Hash("scale",new Vector3 (0.95f, 0.95f, 1.0f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack,"looptype",iTween.LoopType.loop,"delay",0.5f));
		iTween.ScaleTo (GameObject.Find ("Cake_2"),iTween.Hash("scale",new Vector3 (0.95f, 0.95f, 1.0f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack,"looptype",iTween.LoopType.loop,"delay",0.5f));
}

//-------------------------Button Down------------------------------------
public void CakeBtnDown(int check_cakes) {
		GameObject.Find ("tap2").GetComponent<AudioSource> ().Play ();
		indicater.SetActive (true);
		// The index is 1-based: DragBtn reads CupCake[choose_cakes - 1], so a value of 1 selects
		// element 0.
		GameManager.Instance.choose_cakes = check_cakes;
		itemselect = true;
		Debug.Log ("Down Btn");
		inst = false;
}

//----------------------------- Drag ------------------------------------
public void DragBtn(){
		Debug.Log ("Drag");
		if (itemselect == true) {		
				if (inst == false) {
						// The piece is spawned only on the first drag event after a press, and
						// later events move the same CupCakeObj.
						CupCakeObj = Instantiate (CupCake [GameManager.Instance.choose_cakes-1], Input.mousePosition, Quaternion.identity)as GameObject;
						CupCakeObj.transform.localScale = new Vector2 (0.6f, 0.6f);
						CupCakeObj.GetComponent<Renderer>().sortingOrder++;
						inst = true;
				}
				// Dropping z to 0 keeps the piece in the 2D plane wherever the camera sits.
				Vector3 worldPos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				Vector3 pos = new Vector3 (worldPos.x, worldPos.y, 0);
				CupCakeObj.transform.position = pos;
				if (itemselect == true) {
						moveStart = false;
						objIns = true;                       
				}
		}
}

//----------------------------- Reaction when Button up ------------------------------------
public void CakesBtnsUp(int check_cakes) {
	if (GameManager.Instance.i_isStory == 1) {
		Debug.Log ("Up btn");
		moveStart = false;
		if (itemselect == true && objIns == true) {
			objIns = false;
			itemselect = false;
			if (GameManager.Instance.i_isStory == 1) {	                             
				CupCakeObj.GetComponent<tk2dSprite> ().SortingOrder = 10;
				Debug.Log ("Before React");
					// The drop zone is in world units with open bounds: x between -1.99 and 2, y
					// between -2.01 and 1.78. A release at (1.5, 1.8) is just above the top edge,
					// so the piece is thrown away.
					if (CupCakeObj.transform.position.x > -1.99f && CupCakeObj.transform.position.x < 2 && CupCakeObj.transform.position.y > -2.01f && CupCakeObj.transform.position.y < 1.78f) {                        
						Debug.Log ("In React");
						// With three or more children index 2 is destroyed and the new base takes
						// its sibling slot, so exactly one base sits at that position; otherwise
						// it goes last.
						if (GameObject.Find ("PanCake").transform.childCount >= 3) {
							Destroy (GameObject.Find ("PanCake").transform.GetChild (2).gameObject, 0.01f);
							CupCakeObj.transform.SetParent (GameObject.Find ("PanCake").transform);
							CupCakeObj.transform.SetSiblingIndex (2);
						} else {
							CupCakeObj.transform.SetParent (GameObject.Find ("PanCake").transform);
						}                      
						Debug.Log ("mov in area" + CupCakeObj.transform.name);
						if (CupCakeObj != null) {
							indicater.SetActive (false);
							CupCakeObj.transform.localPosition = new Vector2 (0.4f, -1.28f);
							GameObject.Find ("sparkle").GetComponent<ParticleSystem>().Play ();
							GameObject.Find ("spSound").GetComponent<AudioSource> ().Play ();
							iTween.MoveTo (GameObject.Find ("baseButtonBg"), iTween.Hash ("x", -3.74f, "islocal", true, "easeType", iTween.EaseType.easeOutBounce));
							scene4.baseCreamButtonIsSelectable = true;
							CupCakeObj.transform.localScale = new Vector2 (1.0f, 1.0f);
							iTween.ScaleTo (CupCakeObj, (iTween.Hash ("scale", new Vector3(1.0f,1.0f,1.0f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack)));
							moveStart = true;
							// With the drag component and the collider gone, the placed base stays
							// fixed in the pan.
							Destroy (CupCakeObj.GetComponent<Drag> ());
							Destroy (CupCakeObj.GetComponent<BoxCollider> ());		                                                                               
							GameManager.Instance.b_isNext_Btn_1 = true;
							GameManager.Instance.i_isCake_1 = check_cakes;
							print ("Cake_1 :" + GameManager.Instance.i_isCake_1);
						}
					} else {
						ThrowAway ();
					}                
			}
			// Cleared for both outcomes, so the next press starts with nothing held.
			CupCakeObj = null;
		}
	}
}

/// <summary>
/// Turns the held piece into a falling physics body, pushed along this panel's negative forward
/// axis, shrinks it to 30%, and spins it. It is destroyed after 0.6 s, so only part of the 2 s
/// shrink toward 10% plays.
/// </summary>
private void ThrowAway(){                      
				indicater.SetActive (false);
				moveStart = true;
				Destroy (CupCakeObj.GetComponent<Drag> ());
				CupCakeObj.AddComponent<Rigidbody> ();
				CupCakeObj.GetComponent<Rigidbody> ().AddForce (-transform.forward * 10.0f);
				CupCakeObj.GetComponent<Rigidbody> ().useGravity = true;
				Destroy (CupCakeObj, 0.6f);				                                                                                            
				CupCakeObj.transform.localScale = new Vector2 (0.3f, 0.3f);                               
				iTween.RotateBy (CupCakeObj, iTween.Hash ("z", -360, "speed", 200.0f, "looptype", iTween.LoopType.loop));
				print ("rotate!");
				iTween.ScaleTo (CupCakeObj, (iTween.Hash ("scale", new Vector3 (0.1f, 0.1f, 1.0f), "time", 2.0f, "easetype", iTween.EaseType.easeOutBack)));
}

/// <summary>
/// Moves NextBtn to a fixed world position over 1 s and starts an endless squash pulse toward
/// (0.95, 1.1).
/// </summary>
private void Next_Btn_Call(){
		iTween.MoveTo (GameObject.Find ("NextBtn"),iTween.Hash("x",4.271116f,"y",0.6178585f,"time",1.0f,"isLocal",false,"easetype","delay",1.0f,iTween.EaseType.easeOutBack));
		iTween.ScaleTo (GameObject.Find ("NextBtn"), iTween.Hash ("scale", new Vector3 (0.95f, 1.1f, 1.0f), "time", 2.0f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
}

}

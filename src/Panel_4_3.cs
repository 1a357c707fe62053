/*
 * Runs the drag-and-drop step that adds a further topping layer to the pan, then lets the player
 * pick a placed topping again. The press, drag and release handlers share itemselect, inst and
 * objIns, so they must come in that order; a release with no drag ignores the press. A drop inside
 * the zone parents the piece under PanCake, moves it to sibling slot 4, tags it "toping" and
 * attaches Mid_obj_Frame to it. Update lets a tap on any "toping" object take the frame back.
 */
using UnityEngine; using System.Collections; using System;
public class Panel_4_3 : MonoBehaviour {
public GameObject[] TopPanels;
public GameObject[] Cake_Pip;
/// <summary>
/// This frame is shared and reparented to the active topping. The tk2dButton components on its four
/// children get their targets from that topping's first two children.
/// </summary>
public GameObject Mid_obj_Frame;
public GameObject PipObj;
public GameObject indicater;

public bool objIns;
public bool itemselect;
public bool moveStart;
public bool inst;
Vector3 Position2;
float mousex;
float mousey;
Vector2 mouseposition;

//-------------------- Start -------------------------------------------
void Start () {
}

/// <summary>
/// After 1 s, slides Container1 to local x -679. After another 1 s, sends it to x 679, then starts
/// looping pulses on Cake_1 and Cake_2.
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
		// Stored 1-based, because DragBtn indexes Cake_Pip[choose_cakes - 1]; a value of 3 picks
		// element 2.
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
						// inst limits spawning to one copy per press, and every later drag event
						// only moves it.
						PipObj = Instantiate (Cake_Pip [GameManager.Instance.choose_cakes-1], Input.mousePosition, Quaternion.identity)as GameObject;
						PipObj.transform.localScale = new Vector2 (0.6f, 0.6f);
						inst = true;
				}
				Vector3 worldPos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				Vector3 pos = new Vector3 (worldPos.x, worldPos.y, 0);
				PipObj.transform.position = pos;
				if (itemselect == true) {
						moveStart = false;
						objIns = true;                       
				}
		}
}
//----------------------------- Reaction when Button up ------------------------------------
public void CakesBtnsUp(int check_cakes) {		
	// Modes 0 and 1 both accept a drop, but only mode 1 lets the player pick a placed topping
	// again in Update.
	if (GameManager.Instance.i_isStory == 1 || GameManager.Instance.i_isStory == 0) {
		Debug.Log ("Up btn");
		moveStart = false;
		if (itemselect == true && objIns == true) {
			objIns = false;
			itemselect = false;
			if (GameManager.Instance.i_isStory == 1 || GameManager.Instance.i_isStory == 0) {
					Debug.Log ("Before React");
				// Open world-space bounds: x between -1.99 and 2, y between -2.01 and 1.78. A
				// release at x = 2 exactly falls outside and the piece is thrown away.
				if (PipObj.transform.position.x > -1.99f && PipObj.transform.position.x < 2 && PipObj.transform.position.y > -2.01f && PipObj.transform.position.y < 1.78f) {
						Debug.Log ("In React");
						PipObj.transform.SetParent (GameObject.Find ("PanCake").transform);
						Mid_obj_Frame.transform.parent = PipObj.transform;
						indicater.SetActive (false);
						Mid_obj_Frame.transform.localPosition = new Vector2 (0, 0);
						Mid_obj_Frame.transform.localScale = new Vector2 (1.0f, 1.0f);
						// Button 0 drives child 1 of the piece and buttons 1 to 3 drive child 0,
						// so the prefab needs both children in that order.
						Mid_obj_Frame.transform.GetChild (0).GetComponent<tk2dButton> ().targetObject = PipObj.transform.GetChild (1).gameObject;
						Mid_obj_Frame.transform.GetChild (1).GetComponent<tk2dButton> ().targetObject = PipObj.transform.GetChild (0).gameObject;
						Mid_obj_Frame.transform.GetChild (2).GetComponent<tk2dButton> ().targetObject = PipObj.transform.GetChild (0).gameObject;
						Mid_obj_Frame.transform.GetChild (3).GetComponent<tk2dButton> ().targetObject = PipObj.transform.GetChild (0).gameObject;
						// The count already includes PipObj. With six children, PipObj moves from
						// index 5 to index 4, above the earlier layers.
						if (GameObject.Find ("PanCake").transform.childCount >= 4) {		
								PipObj.transform.SetSiblingIndex (4);
						} else {
								PipObj.transform.SetParent (GameObject.Find ("PanCake").transform);
						}
						Debug.Log ("mov in area" + PipObj.transform.name);
						if (PipObj != null) {
								GameObject.Find ("sparkle").GetComponent<ParticleSystem>().Play ();
								GameObject.Find ("spSound").GetComponent<AudioSource>().Play ();
								iTween.MoveTo (GameObject.Find ("topButtonBg"), iTween.Hash ("x", 3.74f, "islocal", true, "easeType", iTween.EaseType.easeOutBounce));                               
								iTween.ScaleTo (PipObj, (iTween.Hash ("scale", new Vector3(0.7f,0.7f,1), "time", 0.5f, "easetype", iTween.EaseType.easeOutBack)));
								scene4.topCreamButtonIsSelectable = true;
								moveStart = true;
								GameManager.Instance.i_isNext_Btn = 4;
								// The tag lets Update's raycast find this piece later.
								PipObj.transform.tag = "toping";
								GameManager.Instance.i_isCake_3 = check_cakes;
								print ("Cake_3 :" + GameManager.Instance.i_isCake_3);
						}
				} else {
						ThrowAway ();
				}
			}
			// Cleared whether the piece was placed or thrown, so no stale object is carried into
			// the next press.
			PipObj = null;
		}
	}
}

/// <summary>
/// Removes Drag4, adds a gravity Rigidbody with a small push along this panel's negative forward
/// axis, shrinks and spins the piece, and destroys it after 0.6 s.
/// </summary>
private void ThrowAway(){                      
				indicater.SetActive (false);
				moveStart = true;
				Destroy (PipObj.GetComponent<Drag4> ());			                                                                                
				PipObj.AddComponent<Rigidbody> ();
				PipObj.GetComponent<Rigidbody> ().AddForce (-transform.forward * 10.0f);
				PipObj.GetComponent<Rigidbody> ().useGravity = true;
				Destroy (PipObj, 0.6f);
				PipObj.transform.localScale = new Vector2 (0.3f, 0.3f);
				iTween.ScaleTo (PipObj, (iTween.Hash ("scale", new Vector3 (0.1f, 0.1f, 1.0f), "time", 2.0f, "easetype", iTween.EaseType.easeOutBack)));
				iTween.RotateBy (PipObj, iTween.Hash ("z", -360, "speed", 200.0f, "looptype", iTween.LoopType.loop));             
}

/// <summary>
/// Sends NextBtn to a fixed world point over 1 s, then pulses its scale in an endless loop.
/// </summary>
private void Next_Btn_Call(){
		iTween.MoveTo (GameObject.Find ("NextBtn"),iTween.Hash("x",4.271116f,"y",0.6178585f,"time",1.0f,"isLocal",false,"easetype","delay",1.0f,iTween.EaseType.easeOutBack));
		iTween.ScaleTo (GameObject.Find ("NextBtn"), iTween.Hash ("scale", new Vector3 (0.95f, 1.1f, 1.0f), "time", 2.0f, "easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.loop, "delay", 0.5f));
}

void Update(){
		if (Input.GetKey (KeyCode.Escape)) {
			// While Escape is held, each frame loads the scene one build index back.
			Application.LoadLevel (Application.loadedLevel - 1);
		}
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);		
		RaycastHit hit;
			if (GameManager.Instance.i_isStory == 1) {				
					if (Input.GetMouseButtonDown (0)) {
							// Taps are tested only when the ray origin's x is between -4.71 and
							// 4.71 and its y between -1.96 and 1.0; the raycast length is 100.
							if (ray.origin.x < 4.71f && ray.origin.x > -4.71f && ray.origin.y < 1.0f && ray.origin.y > -1.96f) {
									Debug.Log ("React Start");
									if (Physics.Raycast (ray, out hit, 100) && hit.collider.transform.tag == "toping") {
											Debug.Log ("React hitttttt 2");
											// The tapped topping takes the frame at local origin
											// and unit scale, and the buttons are retargeted to
											// its children as on a drop.
											Mid_obj_Frame.transform.parent = hit.collider.gameObject.transform;
											Mid_obj_Frame.transform.localPosition = new Vector2 (0, 0);
											Mid_obj_Frame.transform.localScale = new Vector2 (1.0f, 1.0f);
											Mid_obj_Frame.transform.GetChild (0).GetComponent<tk2dButton> ().targetObject = hit.collider.gameObject.transform.GetChild (1).gameObject;
											Mid_obj_Frame.transform.GetChild (1).GetComponent<tk2dButton> ().targetObject = hit.collider.gameObject.transform.GetChild (0).gameObject;
											Mid_obj_Frame.transform.GetChild (2).GetComponent<tk2dButton> ().targetObject = hit.collider.gameObject.transform.GetChild (0).gameObject;
											Mid_obj_Frame.transform.GetChild (3).GetComponent<tk2dButton> ().targetObject = hit.collider.gameObject.transform.GetChild (0).gameObject;
									}
							}
					}
		}
}

}

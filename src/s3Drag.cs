/*
 * Makes a tk2d sprite follow the mouse while keeping the point where it was grabbed. When the
 * sprite is dragged into one of two screen-space rectangles, its int tag and the static flags pick
 * one scene3 step. The component then destroys itself so that step runs only once. The static
 * flags are shared by every instance, so one drop can enable another object's later drop.
 */
using UnityEngine;

public class s3Drag : MonoBehaviour {
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	private Vector3 screenPoint;
	private Vector3 offset;
	/// <summary>
	/// Static, so one value is shared by every s3Drag instance, and a tag-3 drop reads what an
	/// earlier tag-3 drop wrote.
	/// </summary>
	public static bool is2ndTime = false;
	public static bool canTakeCakeOnPlate = false;
	public static bool isFilled = false;
	public static bool isMaked = false;
	/// <summary>
	/// This int field, not the inherited string tag, picks the drop branch: 1, 2 or 3. Any other
	/// value only moves.
	/// </summary>
	public int tag;
	// Use this for initialization
	void Start () {
		gameObject.GetComponent<tk2dSprite> ().SortingOrder = 5;
		// Offset is the object position minus the cursor's world point, so the object keeps its
		// grab distance. For example, an object at (1,0) grabbed at world (0.5,0) gives an offset
		// of (0.5,0). screenPoint is only read, so its z is the default 0.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
    }

    private void OnMouseDown()
    {
		GameObject.Find ("Click_1").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("indicater2").GetComponent<tk2dSprite> ().SortingOrder = -1;
		GameObject.Find ("indicater3").GetComponent<tk2dSprite> ().SortingOrder = 50;
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Cursor.visible = false;
		if(ActionDownEvent != null)
			ActionDownEvent ();
	}
	void OnMouseDrag()
    {
		
		Vector3 curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position = curPosition;
		// First zone, all strict bounds: x between -2.10 and 0.03, y between -1.28 and -0.03.
		if (transform.position.x > -2.10f) {
			if (transform.position.x < 0.0300f) {
				if (transform.position.y > -1.28f) {
					if (transform.position.y < -0.0300f) {
						GameObject.Find ("indicater3").GetComponent<tk2dSprite> ().SortingOrder = -1;
						if (tag == 1) {
							gameObject.SetActive (false);
							Destroy (gameObject.GetComponent<s3Drag> ());
							Cursor.visible = true;
							GameObject.Find ("Scene3").GetComponent<scene3> ().meltButter ();

						} else if (tag == 2 && isFilled) {
							Destroy (gameObject.GetComponent<s3Drag> ());
							Cursor.visible = true;
							GameObject.Find ("Scene3").GetComponent<scene3> ().dropMixerInotPan ();
						} else if (tag == 3 && is2ndTime == false) {
							Destroy (gameObject.GetComponent<s3Drag> ());
							Cursor.visible = true;
							GameObject.Find ("Scene3").GetComponent<scene3> ().changeSideofCake ();
							is2ndTime = true;
						} else if (tag == 3 && is2ndTime) {
							Destroy (gameObject.GetComponent<s3Drag> ());
							Cursor.visible = true;
							GameObject.Find ("Scene3").GetComponent<scene3> ().makeCakechildofSpoon ();
						}


					}
				}
			}
		}
		// Second zone: x between 1.86 and 3.77, y between -1.31 and -0.35. Its x range does not
		// overlap the first zone, so one frame can match at most one zone.
		if (transform.position.x > 1.860f) {
			if (transform.position.x < 3.770f) {
				if (transform.position.y > -1.310f) {
					if (transform.position.y < -0.35f) {
						// Filling the spoon sets isFilled. That flag is what lets a later tag-2
						// drop in the first zone pour into the pan.
						if (tag == 2 && isFilled == false) {
							Destroy (gameObject.GetComponent<s3Drag> ());
							Cursor.visible = true;
							GameObject.Find ("Scene3").GetComponent<scene3> ().fillSpoon ();
							isFilled = true;

						} else if (tag == 3 && canTakeCakeOnPlate) {
							Destroy (gameObject.GetComponent<s3Drag> ());
							Cursor.visible = true;
							GameObject.Find ("Scene3").GetComponent<scene3> ().takeCakeOnPlate ();
						}
					} 
				}
			}
		} 
		// Raised on every drag frame, including the frame in which this component destroyed
		// itself.
		if (ActionMoveEvent != null)
			ActionMoveEvent ();
	}
    private void OnMouseUp()
    {
        Cursor.visible = true;
		if (ActionUpEvent != null)
			ActionUpEvent ();
	}
}

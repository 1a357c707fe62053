/*
 * Runs the step of adding ingredients to a bowl, led by a row of hand sprites. Start resets the
 * static flags, starts the looping button and indicator tweens, and slides hand1 in. Each public
 * move method starts a delayN coroutine by name. That coroutine tilts one ingredient over the
 * bowl, and iTween's oncomplete names a scale method on this object. That method grows the
 * ingredient layer in the bowl, shrinks the source, and slides in the next hand. hand1 to hand6
 * come in and leave in a chain: each delayN sends its own hand out, and each scale method brings
 * the next one in. Update shows the indicator while Drag.canIndicate is true and shows the next
 * button when the static flag asks for it.
 */
using UnityEngine;
using System.Collections;

public class scene2 : MonoBehaviour {
	public GameObject nextBtn;
	public GameObject hand1, hand2, hand3, hand4, hand5, hand6;
	public GameObject milkLayer,butterLayer;
	public GameObject bowl;
    public GameObject indicater;
    public GameObject bakingPouderParticle;
    public GameObject flourParticle;
	/// <summary>
	/// Static, so other scripts can set nextBtnBecomeVisible. Start resets both fields because
	/// statics keep their values across scene loads.
	/// </summary>
	public static int handCounter = 1;
	public static bool nextBtnBecomeVisible = false;
	// Use this for initialization
	void Start ()
    {
        handCounter = 1;
        nextBtnBecomeVisible = false;
        // Pulses the next button between its scale and 1.1 for as long as the object lives.
        iTween.ScaleTo(nextBtn, iTween.Hash("x", 1.1f, "y", 1.1f, "speed", .1f, "loopType", iTween.LoopType.pingPong));
        GameObject.Find("sparkle").GetComponent<ParticleSystem>().Stop();
        // The indicator ping-pongs along local x to -1.68 at a constant speed. Update only hides
        // it or shows it.
        iTween.MoveTo(indicater, iTween.Hash("speed", 2, "x", -1.68f, "islocal", true, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
        // Hands slide in to local x 3.95 and out to x 10 at speed 6. Only hand1 enters here; the
        // others are brought in by the scale methods.
        iTween.MoveTo(hand1, iTween.Hash("speed", 6, "x", 3.95f, "islocal", true, "easeType", iTween.EaseType.linear));
           }
	
	// Update is called once per frame
	void Update ()
    {
		if (Drag.canIndicate) 
        {
			indicater.SetActive (true);
		}
        else if (!Drag.canIndicate)
        {
			indicater.SetActive (false);
		}
		// The flag is cleared after the button is activated, so each request is handled once.
		if (nextBtnBecomeVisible) 
        {
            nextBtn.SetActive(true);
			nextBtnBecomeVisible = false;		
		}
	}
	IEnumerator delay(){
		 yield return new WaitForSeconds(5f);
	}
	public void moveTonextScene(){
		GameObject.Find ("Click_1").GetComponent<AudioSource> ().Play ();
		Application.LoadLevel("Scene3");
		AdsHandler.Instance.ShowIntestitial ();
	}

	public void moveCupBack()
    {
        // Coroutines started by string name are looked up only at runtime, so renaming delay2 to
        // delay6 must keep these strings in sync.
        StartCoroutine("delay2");
	}
	public void moveButter_CupBack(){
		StartCoroutine ("delay3");
	}
	public void moveBakingPouder_SpoonBack(){
		StartCoroutine ("delay4");
	}
	public void moveEgg_Back(){
		StartCoroutine ("delay5");
	}
	public void moveFlour_Back(){
		StartCoroutine ("delay6");
	}
	public void startMixing(){
        print("gchgvjhbjhvb");
		// Plays the animator on the bowl field. That object is the one scaleFlour activates after
		// the separate ingredient layers are hidden.
		bowl.GetComponent<tk2dSpriteAnimator> ().Play ();

	}
	public void stopMixing(){
        print(".................");
		bowl.GetComponent<tk2dSpriteAnimator> ().Pause ();
	}
	IEnumerator delay2(){
		// Lifts the cup to local (-4, 2.2) and tilts it 50 degrees. When the rotation ends, iTween
		// calls scaleMilk on this object, so pouring overlaps the 2.5 s wait.
		iTween.MoveTo (GameObject.Find ("milk-cup"), iTween.Hash ("position", new Vector3 (-4.00f, 2.20f, 0), "islocal", true));
		iTween.RotateTo (GameObject.Find ("milk-cup"), iTween.Hash ("rotation", new Vector3 (0, 0, 50), "islocal", true, "oncomplete", "scaleMilk", "oncompletetarget", this.gameObject));
		yield return new WaitForSeconds (2.5f);
		// After 2.5 s the cup returns to its rest position and is untilted. After 0.8 s more,
		// hand1 slides out.
		iTween.MoveTo (GameObject.Find ("milk-cup"), iTween.Hash ("position", new Vector3 (-2.53f, -0.34f, 0), "islocal", true));
		iTween.RotateTo (GameObject.Find ("milk-cup"), iTween.Hash ("rotation", new Vector3 (0, 0, 0), "islocal", true));
		yield return new WaitForSeconds (0.8f);
		iTween.MoveTo (hand1, iTween.Hash ("speed", 6, "x", 10f, "islocal", true, "easeType", iTween.EaseType.linear));
	}
	IEnumerator delay3(){
		iTween.MoveTo (GameObject.Find ("butter-Cup"), iTween.Hash ("position", new Vector3 (-4.00f, 2.20f, 0), "islocal", true));
		iTween.RotateTo (GameObject.Find ("butter-Cup"), iTween.Hash ("rotation", new Vector3 (0, 0, 50), "islocal", true, "oncomplete", "scaleButter", "oncompletetarget", this.gameObject));
		yield return new WaitForSeconds (2.5f);
		iTween.MoveTo (GameObject.Find ("butter-Cup"), iTween.Hash ("position", new Vector3 (-2.53f, -0.34f, 0), "islocal", true));
		iTween.RotateTo (GameObject.Find ("butter-Cup"), iTween.Hash ("rotation", new Vector3 (0, 0, 0), "islocal", true));
		yield return new WaitForSeconds (0.8f);
		iTween.MoveTo (hand2, iTween.Hash ("speed", 6, "x", 10f, "islocal", true, "easeType", iTween.EaseType.linear));
	}
	IEnumerator delay4(){
		iTween.MoveTo (GameObject.Find ("spoon"), iTween.Hash ("position", new Vector3 (-3.4f, 2.14f, 0), "islocal", true));
		iTween.RotateTo (GameObject.Find ("spoon"), iTween.Hash ("rotation", new Vector3 (0, 0, 20), "islocal", true, "oncomplete", "scaleBakingPouder", "oncompletetarget", this.gameObject));
		yield return new WaitForSeconds (2.5f);
		iTween.MoveTo (GameObject.Find ("spoon"), iTween.Hash ("position", new Vector3 (-2.31f, -0.22f, 0), "islocal", true));
		iTween.RotateTo (GameObject.Find ("spoon"), iTween.Hash ("rotation", new Vector3 (0, 0, 0), "islocal", true));
		yield return new WaitForSeconds (0.8f);
		iTween.MoveTo (hand3, iTween.Hash ("speed", 6, "x", 10f, "islocal", true, "easeType", iTween.EaseType.linear));

	}
	IEnumerator delay5(){
		// The egg has no tilt, so the move itself triggers scaleEgg when it ends.
		iTween.MoveTo (GameObject.Find ("egg"), iTween.Hash ("position", new Vector3 (-6.16f, 0.1f, 0), "islocal", true,"oncomplete","scaleEgg","oncompletetarget",this.gameObject));
		yield return new WaitForSeconds (2.5f);
		iTween.MoveTo (GameObject.Find ("egg"), iTween.Hash ("position", new Vector3 (-1.74f, -0.99f, 0), "islocal", true));
		yield return new WaitForSeconds (0.8f);
		iTween.MoveTo (hand4, iTween.Hash ("speed", 6, "x", 10f, "islocal", true, "easeType", iTween.EaseType.linear));

	}

    IEnumerator delay6()
    {
		iTween.MoveTo (GameObject.Find ("flour-ospoon"), iTween.Hash ("position", new Vector3 (-3.98f, 1.9f, 0), "islocal", true));
		iTween.RotateTo (GameObject.Find ("flour-ospoon"), iTween.Hash ("rotation", new Vector3 (0, 0, 20), "islocal", true, "oncomplete", "scaleFlour", "oncompletetarget", this.gameObject));
		yield return new WaitForSeconds (2.5f);
		iTween.MoveTo (GameObject.Find ("flour-ospoon"), iTween.Hash ("position", new Vector3 (-2.31f, -0.22f, 0), "islocal", true));
		iTween.RotateTo (GameObject.Find ("flour-ospoon"), iTween.Hash ("rotation", new Vector3 (0, 0, 0), "islocal", true));
		yield return new WaitForSeconds (0.8f);
		iTween.MoveTo (hand5, iTween.Hash ("speed", 6, "x", 10f, "islocal", true, "easeType", iTween.EaseType.linear));

	}
	/// <summary>
	/// Shows the pour animation. After 0.6 s it grows milkInBowl to full scale while the cup's milk
	/// shrinks to zero. After 0.5 s it hides the pour layer, and after 2 s more it brings hand2 in,
	/// about 3.1 s after the tilt ended.
	/// </summary>
	IEnumerator scaleMilk(){
		milkLayer.SetActive (true);
		milkLayer.GetComponent<tk2dSpriteAnimator> ().Play ();
		yield return new WaitForSeconds (0.6f);
		iTween.ScaleTo (GameObject.Find ("milkInBowl"), iTween.Hash ("x", 1f,"y",1f,"speed",1f));
		iTween.ScaleTo (GameObject.Find ("milk-inCup"), iTween.Hash ("x", 0f,"y",0f,"speed",0.5f));
		yield return new WaitForSeconds (0.5f);
		milkLayer.SetActive (false);
		yield return new WaitForSeconds (2f);
		iTween.MoveTo (hand2, iTween.Hash ("speed", 6, "x", 3.95f, "islocal", true, "easeType", iTween.EaseType.linear));

	}

	IEnumerator scaleButter(){
		butterLayer.SetActive (true);
		butterLayer.GetComponent<tk2dSpriteAnimator> ().Play ();
		yield return new WaitForSeconds (0.6f);
		iTween.ScaleTo (GameObject.Find ("beltButterinBowl"), iTween.Hash ("x", 1f,"y",1f,"speed",1f));
		iTween.ScaleTo (GameObject.Find ("butter-inCup"), iTween.Hash ("x", 0f,"y",0f,"speed",0.5f));
		yield return new WaitForSeconds (0.5f);
		butterLayer.SetActive (false);
		yield return new WaitForSeconds (2f);
		iTween.MoveTo (hand3, iTween.Hash ("speed", 6, "x", 3.95f, "islocal", true, "easeType", iTween.EaseType.linear));

	}
	IEnumerator scaleBakingPouder(){
		bakingPouderParticle.SetActive(true);
		yield return new WaitForSeconds (0.6f);
		// Same pattern as the milk: the bowl layer grows to scale 1 while the spoon contents
		// shrink to 0. The particle stays on for 0.7 s.
		iTween.ScaleTo (GameObject.Find ("bakingPouderinBowl"), iTween.Hash ("x", 1f,"y",1f,"speed",1f));
		iTween.ScaleTo (GameObject.Find ("baking-Pouder"), iTween.Hash ("x", 0f,"y",0f,"speed",0.5f));
		yield return new WaitForSeconds (0.7f);
        bakingPouderParticle.SetActive (false);
		yield return new WaitForSeconds (2f);
		iTween.MoveTo (hand4, iTween.Hash ("speed", 6, "x", 3.95f, "islocal", true, "easeType", iTween.EaseType.linear));

	}
	IEnumerator scaleEgg(){
		GameObject.Find ("egg").GetComponent<tk2dSpriteAnimator> ().Play ();;
		// Unlike the other scale methods, this one shrinks no source object. It only waits 1.2 s
		// for the egg animation before eggInBowl grows.
		yield return new WaitForSeconds (1.2f);
		iTween.ScaleTo (GameObject.Find ("eggInBowl"), iTween.Hash ("x", 1f,"y",1f,"speed",1f));
		yield return new WaitForSeconds (0.5f);
		yield return new WaitForSeconds (2f);
		iTween.MoveTo (hand5, iTween.Hash ("speed", 6, "x", 3.95f, "islocal", true, "easeType", iTween.EaseType.linear));

	}
	IEnumerator scaleFlour(){flourParticle.SetActive(true); yield return new WaitForSeconds (0.6f);
		iTween.ScaleTo (GameObject.Find ("flourInBowl"), iTween.Hash ("x", 1f,"y",1f,"speed",1f));
		iTween.ScaleTo (GameObject.Find ("flour-inSpoon"), iTween.Hash ("x", 0f,"y",0f,"speed",0.5f));
		yield return new WaitForSeconds (0.7f);
        flourParticle.SetActive(false);
		// GameObject.Find only returns active objects, so these lookups must run while the layers
		// are still visible. The active object named bowl and every per-ingredient layer are
		// hidden, and the bowl field takes their place.
		GameObject.Find ("bowl").SetActive (false);
		GameObject.Find ("flourInBowl").SetActive (false);
		GameObject.Find ("bakingPouderinBowl").SetActive (false);
		GameObject.Find ("beltButterinBowl").SetActive (false);
		GameObject.Find ("eggInBowl").SetActive (false);
		GameObject.Find ("milkInBowl").SetActive (false);
		bowl.SetActive (true);
		yield return new WaitForSeconds (2f);
		// hand6 comes in last and no coroutine here sends it out.
		iTween.MoveTo (hand6, iTween.Hash ("speed", 6, "x", 3.95f, "islocal", true, "easeType", iTween.EaseType.linear));

	}
}

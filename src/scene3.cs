/*
 * Runs a cooking sequence of three rounds, each ending with one pancake slice on the plate.
 * sceneCounter (1 to 3) picks which butter, pancake and slice objects a step works on. Steps are
 * chained through iTween oncomplete callbacks named as strings on this object, through
 * tk2dSpriteAnimator completion delegates, or through timed coroutines. Where a drag is expected,
 * the class attaches an s3Drag component with tag 1, 2 or 3 to the butter, bowl spoon or plate
 * spoon. After round three the finished plate is shown and the next button loads Scene4.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class scene3 : MonoBehaviour {

	public GameObject panMeltButter;
	public GameObject panButter;
	public GameObject panButter2;
	public GameObject panButter3;
	public GameObject butter1;
	public GameObject butter2;
	public GameObject butter3;


	public GameObject bowlSpoon;
	public GameObject bowlSpoonMixer;
	public GameObject bowlMixer;



	public GameObject pancake1_1;
	public GameObject pancake1_2;
	public GameObject pancake1_3;

	public GameObject pancake2_1;
	public GameObject pancake2_2;
	public GameObject pancake2_3;
	
	
	public GameObject plateSpoon;

	public GameObject slice1;
	public GameObject slice2;
	public GameObject slice3;

	public GameObject finalPlate;

	public GameObject btn_Next;

	public GameObject butterHand;
	public GameObject bowlHand;
	public GameObject plateHand;

	public GameObject indicater2;
	public GameObject indicater;
	public GameObject indicater3;

	public GameObject fire;
	/// <summary>
	/// Current round, from 1 to 3, advanced only by repeatScene and repeatScene2. Any value outside
	/// 1 to 3 makes the branching methods skip their round-specific work.
	/// </summary>
	int sceneCounter = 1;


	void Start () {

		sceneCounter = 1;
		// The s3Drag flags are static, so they keep their values across scene loads. Clearing them
		// here starts round one from a known state, the same reset that happens between rounds.
		s3Drag.isFilled = false;
		s3Drag.is2ndTime = false;
		s3Drag.canTakeCakeOnPlate = false;

		// The sparkle stays off until plateAnim plays it at the end of round three.
		GameObject.Find("sparkle").GetComponent<ParticleSystem>().Stop();
		iTween.MoveTo (indicater2 , iTween.Hash ("speed",1,"y",-0.43f,"islocal",true,"easeType",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
		iTween.MoveTo (indicater , iTween.Hash ("speed",1,"y",-1.24f,"islocal",true,"easeType",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
		iTween.MoveTo (indicater3 , iTween.Hash ("speed",2,"x",-1.16f,"islocal",true,"easeType",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
		// The stove slides in, and only when it lands does showIndi reveal indicater, which
		// stoveButtonTaped hides again.
		iTween.MoveTo(GameObject.Find("stove") ,iTween.Hash("speed",5,"x",-1.06f,"islocal",true,"easeType",iTween.EaseType.easeOutBack , "oncomplete","showIndi","oncompletetarget",gameObject));
		StartCoroutine("delay");

	}
	IEnumerator showIndi()
	{
		yield return new WaitForSeconds (0f);
		indicater.SetActive (true);
	}
	IEnumerator showIndi2()
	{
		yield return new WaitForSeconds (0f);

		// Runs each time a hand finishes sliding in. Raising indicater2's sorting order to 50
		// draws it above sprites with lower order.
		indicater2.GetComponent<tk2dSprite>().SortingOrder = 50;
	}
	void Update () {
		// Pins this object's z to 0 every frame while keeping its x and y.
		Vector3 pos = transform.position;
		pos.z = 0.0f;
		transform.position = pos;

	}
	/// <summary>
	/// Starts round one by lighting the fire, hiding indicater, making butter1 draggable and
	/// sliding the butter hand in. Rounds two and three skip this step and make their butter
	/// draggable in repeatScene and repeatScene2.
	/// </summary>
	public void stoveButtonTaped()
	{
		print ("taped....");
		GameObject.Find("Click_1").GetComponent<AudioSource>().Play();
		fire.SetActive (true);
		indicater.SetActive (false);
		butter1.AddComponent<s3Drag>();
		butter1.GetComponent<s3Drag>().tag = 1;
		iTween.MoveTo (butterHand , iTween.Hash ("speed",5,"x",2.82f,"easeType",iTween.EaseType.linear,"oncomplete","showIndi2","oncompletetarget",gameObject));
	}
	IEnumerator delay()
	{
		yield return new WaitForSeconds (1.1f);
		iTween.MoveTo(GameObject.Find("Apple") ,iTween.Hash("speed",5,"y",-0.97f,"islocal",true,"easeType",iTween.EaseType.easeOutBack));
	}
	
	IEnumerator delay2()
	{
		yield return new WaitForSeconds (1f);
	}

	/// <summary>
	/// The current round's pan butter shrinks to zero while panMeltButter grows to 1.5. In later
	/// rounds panMeltButter is already at 1.5, so only the new butter visibly changes.
	/// </summary>
	public void meltButter()
	{

		if (sceneCounter == 1) {
			panButter.SetActive (true);
			StartCoroutine ("delay2");
			iTween.ScaleTo (panButter, iTween.Hash ("x", 0f, "y", 0f, "speed", 0.7f));
		} else if (sceneCounter == 2) {
			panButter2.SetActive (true);
			StartCoroutine ("delay2");
			iTween.ScaleTo (panButter2, iTween.Hash ("x", 0f, "y", 0f, "speed", 0.7f));
		} else if (sceneCounter == 3) {
			panButter3.SetActive (true);
			StartCoroutine ("delay2");
			iTween.ScaleTo (panButter3, iTween.Hash ("x", 0f, "y", 0f, "speed", 0.7f));
		}

		iTween.ScaleTo (panMeltButter, iTween.Hash ("x", 1.5f, "y", 1.5f, "speed", 0.7f));
		StartCoroutine ("bringBowlHand");

	}
	IEnumerator bringBowlHand()
	{
		// After 1 s the butter hand leaves to x 9. 1.5 s later the bowl hand arrives and the bowl
		// spoon gets a tag-2 drag.
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (butterHand , iTween.Hash ("speed",7,"x",9f,"easeType",iTween.EaseType.linear));
		yield return new WaitForSeconds (1.5f);
		bowlHand.SetActive (true);
		iTween.MoveTo (bowlHand , iTween.Hash ("speed",7,"x",2.82f,"easeType",iTween.EaseType.linear,"oncomplete","showIndi2","oncompletetarget",gameObject));
		bowlSpoon.AddComponent<s3Drag>();
		bowlSpoon.GetComponent<s3Drag>().tag = 2;
	}
	/// <summary>
	/// Moves the bowl spoon to its local dip position and tilts it. When the tilt ends,
	/// scaleSpoonMixer fills the spoon, and addDragToBowlspoon makes it draggable again half a
	/// second after that.
	/// </summary>
	public void fillSpoon()
	{
		iTween.MoveTo (bowlSpoon , iTween.Hash ("speed",7,"x",1.005698f,"y",2.01,"easeType",iTween.EaseType.linear,"islocal",true));

		iTween.RotateTo (bowlSpoon , iTween.Hash ("rotation",new Vector3(0,0,5),"islocal",true,"oncomplete","scaleSpoonMixer","oncompletetarget",gameObject));
	}
	IEnumerator scaleSpoonMixer()
	{
		yield return new WaitForSeconds (0f);
		iTween.ScaleTo (bowlSpoonMixer , iTween.Hash ("x",1,"y",1,"speed",1,"oncomplete","addDragToBowlspoon","oncompletetarget",gameObject));
	}
	IEnumerator addDragToBowlspoon()
	{
		yield return new WaitForSeconds (0.5f);
		bowlSpoon.AddComponent<s3Drag>();
		bowlSpoon.GetComponent<s3Drag>().tag = 2;
	}


	/// <summary>
	/// Carries the spoon over the pan and tilts it, and then scalepanMixer empties it.
	/// </summary>
	public void dropMixerInotPan()
	{
		iTween.MoveTo (bowlSpoon , iTween.Hash ("speed",7,"x",-3f,"y",2.61,"easeType",iTween.EaseType.linear,"islocal",true));
		iTween.RotateTo (bowlSpoon , iTween.Hash ("rotation",new Vector3(0,0,10),"islocal",true,"oncomplete","scalepanMixer","oncompletetarget",gameObject));

	}

	IEnumerator scalepanMixer()
	{
		yield return new WaitForSeconds (0f);
		iTween.ScaleTo (bowlSpoonMixer , iTween.Hash ("x",0,"y",0,"speed",0.8f));
		if(sceneCounter == 1)
		{

			// Two completions follow: the scale-up ends in resetBowlSpoonPosition, and the end of
			// the cooking animation calls bringCakePlate. AnimationCompleted is assigned with =,
			// so it replaces any handler already on that animator.
			iTween.ScaleTo (pancake1_1 , iTween.Hash ("x",1,"y",1,"speed",0.8f,"oncomplete","resetBowlSpoonPosition","oncompletetarget",gameObject));
			pancake1_1.GetComponent<tk2dSpriteAnimator>().Play();
			pancake1_1.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = bringCakePlate;
		}
		else if(sceneCounter == 2)
		{
			iTween.ScaleTo (pancake1_2 , iTween.Hash ("x",1,"y",1,"speed",0.8f,"oncomplete","resetBowlSpoonPosition","oncompletetarget",gameObject));
			pancake1_2.GetComponent<tk2dSpriteAnimator>().Play();
			pancake1_2.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = bringCakePlate;
		}
		else if(sceneCounter == 3)
		{
			iTween.ScaleTo (pancake1_3 , iTween.Hash ("x",1,"y",1,"speed",0.8f,"oncomplete","resetBowlSpoonPosition","oncompletetarget",gameObject));
			pancake1_3.GetComponent<tk2dSpriteAnimator>().Play();
			pancake1_3.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = bringCakePlate;
		}
	}
	/// <summary>
	/// Brings the plate hand in and makes the plate spoon draggable with tag 3.
	/// </summary>
	private void bringCakePlate(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
	{
		plateHand.SetActive (true);
		iTween.MoveTo (plateHand , iTween.Hash ("speed",7,"x",2.82f,"easeType",iTween.EaseType.linear,"oncomplete","showIndi2","oncompletetarget",gameObject));
		plateSpoon.AddComponent<s3Drag>();
		plateSpoon.GetComponent<s3Drag>().tag = 3;
	}
	IEnumerator resetBowlSpoonPosition()
	{
		yield return new WaitForSeconds (0f);
		// Returns the bowl spoon to its resting local position. After 2 s the bowl hand slides out
		// to x 6.98, and it is deactivated 1 s later.
		iTween.MoveTo (bowlSpoon , iTween.Hash ("speed",7,"x",0.6721592f,"y",2.74,"easeType",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds (2f);
		iTween.MoveTo (bowlHand , iTween.Hash ("speed",7,"x",6.98f,"easeType",iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		bowlHand.SetActive (false);
	}
	/// <summary>
	/// The round's first pancake rises to y -0.04 and turns 80 degrees about x, and then changeCake
	/// takes over. Meanwhile the plate spoon moves to local (0.31, 2.9).
	/// </summary>
	public void changeSideofCake()
	{
		if (sceneCounter == 1) {
			iTween.MoveTo (pancake1_1 , iTween.Hash ("speed",7,"y",-0.04f,"easeType",iTween.EaseType.linear));
			iTween.RotateTo (pancake1_1 , iTween.Hash ("rotation",new Vector3(80,0,0),"islocal",true,"oncomplete","changeCake","oncompletetarget",gameObject));
		} else if (sceneCounter == 2) {
			iTween.MoveTo (pancake1_2 , iTween.Hash ("speed",7,"y",-0.04f,"easeType",iTween.EaseType.linear));
			iTween.RotateTo (pancake1_2 , iTween.Hash ("rotation",new Vector3(80,0,0),"islocal",true,"oncomplete","changeCake","oncompletetarget",gameObject));
		} else if (sceneCounter == 3) {
			iTween.MoveTo (pancake1_3 , iTween.Hash ("speed",7,"y",-0.04f,"easeType",iTween.EaseType.linear));
			iTween.RotateTo (pancake1_3 , iTween.Hash ("rotation",new Vector3(80,0,0),"islocal",true,"oncomplete","changeCake","oncompletetarget",gameObject));
		}

		iTween.MoveTo (plateSpoon , iTween.Hash ("speed",7,"x",0.31f,"y",2.9f,"easeType",iTween.EaseType.linear,"islocal",true));
	}
	IEnumerator changeCake()
	{
		yield return new WaitForSeconds (0f);
		// The pancake1 object is hidden and its pancake2 counterpart is shown in its place. It is
		// then rotated back to 0, so the 80 degree turn finishes on the new object.
		if (sceneCounter == 1) {
			pancake1_1.SetActive (false);
			pancake2_1.SetActive (true);
			iTween.RotateTo (pancake2_1 , iTween.Hash ("rotation",new Vector3(0,0,0),"islocal",true,"oncomplete","moveDownPanCake","oncompletetarget",gameObject));
		} else if (sceneCounter == 2) {
			pancake1_2.SetActive (false);
			pancake2_2.SetActive (true);
			iTween.RotateTo (pancake2_2 , iTween.Hash ("rotation",new Vector3(0,0,0),"islocal",true,"oncomplete","moveDownPanCake","oncompletetarget",gameObject));
		} else if (sceneCounter == 3) {
			pancake1_3.SetActive (false);
			pancake2_3.SetActive (true);
			iTween.RotateTo (pancake2_3 , iTween.Hash ("rotation",new Vector3(0,0,0),"islocal",true,"oncomplete","moveDownPanCake","oncompletetarget",gameObject));
		}
	}
	IEnumerator moveDownPanCake()
	{
		yield return new WaitForSeconds (0f);
		// Drops the second pancake to y -0.8 and plays its animation. The plate spoon becomes
		// draggable again only when that animation ends.
		if (sceneCounter == 1) {
			iTween.MoveTo (pancake2_1 , iTween.Hash ("speed",7,"y",-0.8f,"easeType",iTween.EaseType.linear));
			pancake2_1.GetComponent<tk2dSpriteAnimator>().Play();
			pancake2_1.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = addAgainDragTothePlateSpoon;
		} else if (sceneCounter == 2) {
			iTween.MoveTo (pancake2_2 , iTween.Hash ("speed",7,"y",-0.8f,"easeType",iTween.EaseType.linear));
			pancake2_2.GetComponent<tk2dSpriteAnimator>().Play();
			pancake2_2.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = addAgainDragTothePlateSpoon;
		} else if (sceneCounter == 3) {
			iTween.MoveTo (pancake2_3 , iTween.Hash ("speed",7,"y",-0.8f,"easeType",iTween.EaseType.linear));
			pancake2_3.GetComponent<tk2dSpriteAnimator>().Play();
			pancake2_3.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = addAgainDragTothePlateSpoon;
		}
	}
	
	private void addAgainDragTothePlateSpoon(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
	{
		plateSpoon.AddComponent<s3Drag>();
		plateSpoon.GetComponent<s3Drag>().tag = 3;
	}
	/// <summary>
	/// Parenting the pancake to the plate spoon at local offset (-0.43, -0.39) makes it follow
	/// every later move of the spoon.
	/// </summary>
	public void makeCakechildofSpoon()
	{
		if (sceneCounter == 1) {
			pancake2_1.transform.parent = plateSpoon.transform;
			pancake2_1.transform.localPosition = new Vector2 (-0.43f, -0.39f);
		} else if (sceneCounter == 2) {
			pancake2_2.transform.parent = plateSpoon.transform;
			pancake2_2.transform.localPosition = new Vector2 (-0.43f, -0.39f);
		} else if (sceneCounter == 3) {
			pancake2_3.transform.parent = plateSpoon.transform;
			pancake2_3.transform.localPosition = new Vector2 (-0.43f, -0.39f);
		}
		StartCoroutine ("addDragtoPlateSpoonFor3rdTime");
	}
	IEnumerator addDragtoPlateSpoonFor3rdTime()
		{

		// After 0.3 s the spoon gets its third tag-3 drag and canTakeCakeOnPlate becomes true.
		// Start, repeatScene and repeatScene2 clear that flag again.
		yield return new WaitForSeconds(0.3f);
		plateSpoon.AddComponent<s3Drag>();
		plateSpoon.GetComponent<s3Drag>().tag = 3;
		s3Drag.canTakeCakeOnPlate = true;
		}

	/// <summary>
	/// Swaps the round's pancake for its slice and picks the next step by round: round 1 starts
	/// repeatScene, round 2 starts repeatScene2 and round 3 starts OnCompleteScene. Only round one
	/// also moves the plate spoon back to local (0.31, 2.9).
	/// </summary>
	public void takeCakeOnPlate()
	{

		if (sceneCounter == 1) {
			pancake2_1.SetActive (false);
			slice1.SetActive (true);
			iTween.MoveTo (plateSpoon , iTween.Hash ("speed",7,"x",0.31f,"y",2.9f,"easeType",iTween.EaseType.linear,"islocal",true));
			StartCoroutine("repeatScene");

		} else if (sceneCounter == 2) {

			pancake2_2.SetActive (false);
			slice2.SetActive (true);
			StartCoroutine("repeatScene2");

		} else if (sceneCounter == 3) {

			pancake2_3.SetActive (false);
			slice3.SetActive (true);
			StartCoroutine("OnCompleteScene");
		}
	}
	IEnumerator repeatScene()
	{
		// The counter and flags change before the first wait, so anything reading them during the
		// 0.3 s and 1 s waits already sees round two. The plate hand leaves, then butter2 gets a
		// tag-1 drag as the butter hand returns, and the stove is not tapped again.
		sceneCounter = 2;
		s3Drag.isFilled = false;
		s3Drag.is2ndTime = false;
		s3Drag.canTakeCakeOnPlate = false;
		
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (plateHand , iTween.Hash ("speed",7,"x",6.98f,"easeType",iTween.EaseType.linear));

		yield return new WaitForSeconds (1f);

		butter2.AddComponent<s3Drag>();
		butter2.GetComponent<s3Drag>().tag = 1;
		iTween.MoveTo (butterHand , iTween.Hash ("speed",7,"x",2.82f,"easeType",iTween.EaseType.linear));
		plateHand.SetActive (false);
	}
	IEnumerator repeatScene2()
	{
		// Works like repeatScene but moves to round three with butter3.
		sceneCounter = 3;
		s3Drag.isFilled = false;
		s3Drag.is2ndTime = false;
		s3Drag.canTakeCakeOnPlate = false;
		
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (plateHand , iTween.Hash ("speed",7,"x",6.98f,"easeType",iTween.EaseType.linear));
		
		yield return new WaitForSeconds (1f);
		butter3.AddComponent<s3Drag>();
		butter3.GetComponent<s3Drag>().tag = 1;
		iTween.MoveTo (butterHand , iTween.Hash ("speed",7,"x",2.82f,"easeType",iTween.EaseType.linear));
		plateHand.SetActive (false);
	}
	IEnumerator OnCompleteScene()
	{

		yield return new WaitForSeconds (0.3f);
	
		// finalPlate is unparented first, so deactivating plateHand next cannot take it along if
		// it sat under that hand. The plate then rises to y 0.87 while growing to 1.5, and
		// plateAnim runs when the move ends.
		finalPlate.transform.parent = null;

		plateHand.SetActive (false);
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (finalPlate , iTween.Hash ("speed",5,"y",0.87f,"easeType",iTween.EaseType.linear,"oncomplete","plateAnim","oncompletetarget",gameObject));
		iTween.ScaleTo(finalPlate,iTween.Hash("x",1.5f,"y",1.5f , "speed",0.5f));
	}
	IEnumerator plateAnim()
	{
		// The sparkle and sound start at once. After 0.3 s the plate moves to (2.49, -1.53) with
		// an overshoot, and then showNextButton runs.
		GameObject.Find("sparkle").GetComponent<ParticleSystem>().Play();
		GameObject.Find("spSound").GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (finalPlate , iTween.Hash ("speed",3,"x",2.49f,"y",-1.532755,"easeType",iTween.EaseType.easeOutBack,"oncomplete","showNextButton","oncompletetarget",gameObject));
	}
	IEnumerator showNextButton()
	{
		yield return new WaitForSeconds (0.3f);
		// The button pulses between its current scale and 1.1 on a ping-pong loop.
		btn_Next.SetActive (true);
		iTween.ScaleTo (btn_Next ,iTween.Hash("x",1.1f,"y",1.1f,"speed",0.1f,"loopType",iTween.LoopType.pingPong));
	}
	public void moveTonextScene()
	{
		// Plays the click, requests Scene4 and then asks for an ad, all within this one call.
		GameObject.Find("Click_1").GetComponent<AudioSource>().Play();
		Application.LoadLevel ("Scene4");
		AdsHandler.Instance.ShowUnityAd ();
	}
}

/*
 * Lets the player drag an object with the mouse and drives the ingredient-mixing sequence through
 * the static scene2.handCounter. While dragging, the object's world position is tested against two
 * rectangles. For counters 1 to 5, reaching the first rectangle tells the "Scene2" object to move
 * the current ingredient back, removes that ingredient's Drag so it cannot be dragged again, and
 * advances the counter. At counter 6, holding the object in the second rectangle plays the bowl's
 * mixing animation. Releasing pauses that animation, and its completion calls finishMixing. On
 * release, the object chosen by the counter is also moved to a fixed local position.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    /// <summary>
    /// Static, so it is shared by every Drag instance. It is set true on mouse down and cleared
    /// when the object enters the first rectangle.
    /// </summary>
    public static bool canIndicate = false;
    /// <summary>
    /// These events fire on press, on each drag frame and on release. Each is null-checked, so
    /// having no subscribers is allowed.
    /// </summary>
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;
    private Vector3 screenPoint;
    private Vector3 offset;

    /// <summary>
    /// bowl carries the tk2dSpriteAnimator for the mixing clip. finishMixing hides bowl and shows
    /// bowl2 in its place.
    /// </summary>
    public GameObject bowl;
    public GameObject bowl2;

    private bool canResume;
    void OnMouseDown()
    {
        // Stores the gap between the object and the cursor's world point so the object keeps its
        // grab point instead of jumping its centre onto the cursor.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        canIndicate = true;
		// The cursor stays hidden for the whole drag and is shown again in OnMouseUp, or when the
		// item reaches the bowl and its Drag is removed.
		Cursor.visible = false;

        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }

	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;

        // The bounds are exclusive: x must lie in (-3.68, -0.11) and y in (-1.6, 0.34). For
        // example, (-2.0, -0.5) is inside, while an x of exactly -0.11 is not.
        if (transform.position.x > -3.68f)
        {
            if (transform.position.x < -0.11f)
            {
                if (transform.position.y > -1.6f)
                {
                    if (transform.position.y < 0.34f)
                    {
                        canIndicate = false;
                        // Counters 1 to 5 map in turn to "milk-cup", "butter-Cup", "spoon", "egg"
                        // and "flour-ospoon". Because the counter is incremented at once, each
                        // ingredient triggers only once, and the next drag must be the next
                        // ingredient. Each object is found by name, so renaming one makes
                        // GameObject.Find return null and the GetComponent call throw.
                        if (scene2.handCounter == 1)
                        {
                            GameObject.Find("Scene2").GetComponent<scene2>().moveCupBack();
                            Destroy(GameObject.Find("milk-cup").GetComponent<Drag>());
                            Cursor.visible = true;
                            scene2.handCounter++;
                        }
                        else if (scene2.handCounter == 2)
                        {
                            GameObject.Find("Scene2").GetComponent<scene2>().moveButter_CupBack();
                            Destroy(GameObject.Find("butter-Cup").GetComponent<Drag>());
                            Cursor.visible = true;
                            scene2.handCounter++;
                        }
                        else if (scene2.handCounter == 3)
                        {
                            GameObject.Find("Scene2").GetComponent<scene2>().moveBakingPouder_SpoonBack();
                            Destroy(GameObject.Find("spoon").GetComponent<Drag>());
                            Cursor.visible = true;
                            scene2.handCounter++;
                        }
                        else if (scene2.handCounter == 4)
                        {
                            GameObject.Find("Scene2").GetComponent<scene2>().moveEgg_Back();
                            Destroy(GameObject.Find("egg").GetComponent<Drag>());
                            Cursor.visible = true;
                            scene2.handCounter++;
                        }
                        else if (scene2.handCounter == 5)
                        {
                            GameObject.Find("Scene2").GetComponent<scene2>().moveFlour_Back();
                            Destroy(GameObject.Find("flour-ospoon").GetComponent<Drag>());
                            Cursor.visible = true;
                            scene2.handCounter++;
                        }
                    }
                }
            }
        }
		
        // This rectangle, x in (-2.95, -0.81) and y in (-1.15, -0.35), lies inside the first one.
        // At counter 6 none of the first chain's branches match, so only this block acts.
        if (transform.position.x > -2.95f)
        {
            if (transform.position.x < -0.81f)
            {
                if (transform.position.y > -1.15f)
                {
                    if (transform.position.y < -0.35f)
                    {
                        if (scene2.handCounter == 6)
                        {
                            // Play is called on every drag frame while the object stays inside
                            // this rectangle.
                            bowl.GetComponent<tk2dSpriteAnimator>().Play();
                            // canResume is false only on the first frame in the zone. After that,
                            // each frame also resumes the clip paused in OnMouseUp and sets
                            // finishMixing as its completion callback.
                            if (canResume)
                            {
                                bowl.GetComponent<tk2dSpriteAnimator>().Resume();
                                bowl.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = finishMixing;
                            }
                            canResume = true;
                            print("chl gya...");
                        }
                    }
                }
            }
        }
        if (ActionMoveEvent != null)
        {

            ActionMoveEvent();
        }
	}

	void OnMouseUp()
	{
		Cursor.visible = true;
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
        // The counter is read at release, so if it was incremented during this drag, the object
        // moved here is the one for the new counter.
        if (scene2.handCounter == 1)
        {
            iTween.MoveTo(GameObject.Find("milk-cup"), iTween.Hash("position", new Vector3(-2.53f, -0.34f, 0), "islocal", true,"time",0f));
        }
        else if(scene2.handCounter == 2)
        {
            iTween.MoveTo(GameObject.Find("butter-Cup"), iTween.Hash("position", new Vector3(-2.53f, -0.34f, 0), "islocal", true,"time",0f));
        }
        else if (scene2.handCounter == 3)
        {
            iTween.MoveTo(GameObject.Find("spoon"), iTween.Hash("position", new Vector3(-2.31f, -0.22f, 0), "islocal", true,"time",0f));
        }
        else if (scene2.handCounter == 4)
        {
            iTween.MoveTo(GameObject.Find("egg"), iTween.Hash("position", new Vector3(-1.74f, -0.99f, 0), "islocal", true,"time",0f));
        }
        else if (scene2.handCounter == 5)
        {
            iTween.MoveTo(GameObject.Find("flour-ospoon"), iTween.Hash("position", new Vector3(-2.31f, -0.22f, 0), "islocal", true,"time",0f));
        }
        else if (scene2.handCounter == 6)
        {
            iTween.MoveTo(GameObject.Find("mixer"), iTween.Hash("position", new Vector3(-2.54f, -1.27f, 0), "islocal", true,"time",0f));
            // Pausing on release means the mixing clip only advances while the mixer is held
            // inside the rectangle.
            bowl.GetComponent<tk2dSpriteAnimator>().Pause();
            print("ruk gya....");
        }
	}
    /// <summary>
    /// Registered as AnimationCompleted in OnMouseDrag. It raises scene2.nextBtnBecomeVisible,
    /// disables the animator, slides "mixerHand" linearly to local x 10 at speed 6, swaps bowl for
    /// bowl2, and plays the sparkle particles and the "spSound" audio.
    /// </summary>
    void finishMixing(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
    {
        scene2.nextBtnBecomeVisible = true;
        bowl.GetComponent<tk2dSpriteAnimator>().enabled = false;
        iTween.MoveTo(GameObject.Find("mixerHand"), iTween.Hash("speed", 6,"x",10f,"islocal",true,"easeType",iTween.EaseType.linear));
        bowl.SetActive(false);
        bowl2.SetActive(true);
        GameObject.Find("sparkle").GetComponent<ParticleSystem>().Play();
        GameObject.Find("spSound").GetComponent<AudioSource>().Play();
        print("ho gya.....");
    }
}

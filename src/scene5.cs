/*
 * Final scene: Start plays a timed entrance for the buttons, sets GameManager.rateUs and shows the
 * rate callout. home and replay remove the PanCake object and load another scene. eatagain reloads
 * this scene without touching it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class scene5 : MonoBehaviour
{
    public GameObject finalCake;

    /// <summary>
    /// Timeline: tapToEat pulses at once, Home and doll at 0.3 s, replay at 0.7 s and rateUs at 1.1
    /// s. The callout appears at 3.1 s, and showEatAgain, started at 1.1 s, brings in eatAgain near
    /// 4.1 s.
    /// </summary>
    IEnumerator Start()
    {
		GameManager.Instance.rateUs = true;

		iTween.ScaleTo(GameObject.Find("tapToEat"),iTween.Hash("scale",new Vector3(1.05f,1.05f,1.05f),"islocal",true,"easeType",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("Home"),iTween.Hash("x",3.624594f,"islocal",true,"easeType",iTween.EaseType.easeOutBounce));
		iTween.MoveTo(GameObject.Find("doll"),iTween.Hash("x",-3.189934f,"islocal",true,"easeType",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.4f);
		iTween.MoveTo(GameObject.Find("replay"),iTween.Hash("x",3.624594f,"islocal",true,"easeType",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.4f);
		iTween.MoveTo(GameObject.Find("rateUs"),iTween.Hash("x",3.624594f,"islocal",true,"easeType",iTween.EaseType.easeOutBounce));
		StartCoroutine("showEatAgain");
		yield return new WaitForSeconds(2f);
        FindObjectOfType<RateUSDailouge>().ShowCallOut();

	}

	IEnumerator showEatAgain()
	{
		yield return new WaitForSeconds(3f);
		iTween.MoveTo(GameObject.Find("eatAgain"),iTween.Hash("y",-1.61f,"islocal",true,"easeType",iTween.EaseType.easeOutBounce));
	}
    // Update is called once per frame
    void Update()
    {
    }

    void home()
    {	
		GameObject.Find("Click_1").GetComponent<AudioSource>().Play();
        Application.LoadLevel("Scene1");
		// Destroy after LoadLevel still finds PanCake because the load only happens at the end of
		// this frame.
		Destroy(GameObject.Find("PanCake"));
    }

    void replay()
    {
    	GameObject.Find("Click_1").GetComponent<AudioSource>().Play();
		Destroy(GameObject.Find("PanCake"));
        Application.LoadLevel("Scene2");
        // Scene2 is loaded rather than the menu, and an ad is requested.
        AdsHandler.Instance.ShowChartbost();
    }

    void eatagain()
    {
    	GameObject.Find("Click_1").GetComponent<AudioSource>().Play();
		print("ho gya...");
		// Reloads this scene without destroying PanCake, unlike home and replay.
		Application.LoadLevel(Application.loadedLevel);
    }

	void rateUs()
	{
        // Opens a fixed store page for rating.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cooking.game");
	}
}

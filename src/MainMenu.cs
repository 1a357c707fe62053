/*
 * Runs the main-menu intro. Start shows an ad, starts the background music, then staggers tweens
 * for the cake, doll and title while the delay coroutine brings in the buttons. Tween completions
 * switch the title and the play button to endless pulsing.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour {
	// Use this for initialization
	IEnumerator Start () {
		AdsHandler.Instance.ShowChartbost();
		// The music is started only if it is not already playing. "Bg_Sound" is kept across loads
		// by DontDestroyOnLoad, so returning to the menu does not restart it.
		if(!GameObject.Find("Bg_Sound").GetComponent<AudioSource>().isPlaying){
			GameObject.Find("Bg_Sound").GetComponent<AudioSource>().Play();
		}
		GameObject.Find("starParticle").GetComponent<ParticleSystem>().Stop();
		// Timeline: the cake scales over 1.5 s starting after 1 s, and the stars start 0.1 s
		// later. The title's completion calls title2Zooming on this object.
		yield return new WaitForSeconds(1f);
		iTween.ScaleTo(GameObject.Find("cake"), iTween.Hash("scale",new Vector3(1f,1f,1f),"time", 1.5f, "islocal", true,"easeType",iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(.1f);
		GameObject.Find("starParticle").GetComponent<ParticleSystem>().Play();
		iTween.MoveTo(GameObject.Find("doll"), iTween.Hash("x",-2.886381f, "islocal", true,"easeType",iTween.EaseType.easeInBack));
		iTween.MoveTo(GameObject.Find("title1"), iTween.Hash("x", 2.3f,"islocal",true,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","title2Zooming","oncompletetarget",gameObject));
		// The coroutine is started by name, so it runs alongside the tweens above. Its 0.7 s and
		// 0.4 s waits stagger the "more" and play buttons.
		StartCoroutine("delay");
	}
	
	// Update is called once per frame
	void Update () {
	}

	IEnumerator delay(){
		yield return new WaitForSeconds(.7f);
		iTween.MoveTo(GameObject.Find("more"), iTween.Hash("x",3.81f, "islocal", true,"easeType",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(.4f);
		iTween.MoveTo(GameObject.Find("Btn_Play"), iTween.Hash("x", 0.46f,"islocal",true,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","buttonZooming","oncompletetarget",gameObject));
	}
	void title2Zooming(){
		// pingPong loops scale up to 1.05 and back without end.
		iTween.ScaleTo(GameObject.Find("title1"), iTween.Hash("scale", new Vector3(1.05f,1.05f,1.05f), "islocal", true,"easeType",iTween.EaseType.linear,"loopType", iTween.LoopType.pingPong));
	}

	void buttonZooming(){
		iTween.ScaleTo(GameObject.Find("Btn_Play"), iTween.Hash("scale", new Vector3(1.1f,1.1f,1.1f), "islocal", true,"easeType",iTween.EaseType.linear,"loopType", iTween.LoopType.pingPong));
	}

	void moveTonextScene()
	{
		GameObject.Find("Click_1").GetComponent<AudioSource>().Play ();
		// Loads "Scene2" by name, so that scene must be in the build settings.
		Application.LoadLevel ("Scene2");
	}
	void moreApps()
	{
		GameObject.Find("Click_1").GetComponent<AudioSource>().Play ();
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}
}

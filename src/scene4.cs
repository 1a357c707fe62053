/*
 * Runs the fourth scene's four assembly panels: base cake, base cream, top cake and top cream,
 * each paired with one scroll list. Base cake always opens, while the other three open only when
 * their static flag allows. Update polls the static nextBtnBecomeVisible, which Panel_4_4 sets
 * after a successful drop, and shows the next button. moveTonextScene locks the placed pieces,
 * keeps finalCake alive and loads Scene5. The pause, resume, home, back and restart handlers
 * manage the overlay and scene changes.
 */
using UnityEngine;
using System.Collections;

public class scene4 : MonoBehaviour
{
    public GameObject baseCakePanel;
    public GameObject baseCreamPanel;
    public GameObject topCakePanel;
    public GameObject topCreamPanel;
    public GameObject scrl1;
    public GameObject scrl2;
    public GameObject scrl3;
    public GameObject scrl4;
    public GameObject finalCake;
    public GameObject indicater;
    public GameObject nextBtn;
    public GameObject canvasObj;

    /// <summary>
    /// Static so other scripts such as Panel_4_4 can set them without a reference; static values
    /// survive scene loads, so Start resets all four to false.
    /// </summary>
    public static bool baseCreamButtonIsSelectable;
    public static bool topCakeButtonIsSelectable;
    public static bool topCreamButtonIsSelectable;
    public static bool nextBtnBecomeVisible;

    // Use this for initialization
    void Start()
    {
        baseCreamButtonIsSelectable = false;
        topCakeButtonIsSelectable = false;
        topCreamButtonIsSelectable = false;
        nextBtnBecomeVisible = false;

        // The next button pulses between its scale and 1.1, the sparkle is stopped until a piece
        // lands, and the indicator bobs to local y 0.4 and back.
        iTween.ScaleTo(nextBtn, iTween.Hash("x", 1.1f, "y", 1.1f, "speed", 0.1f, "loopType", iTween.LoopType.pingPong));
        GameObject.Find("sparkle").GetComponent<ParticleSystem>().Stop();

        iTween.MoveTo(indicater,iTween.Hash("speed",1,"y",0.4f,"islocal",true,"easeType",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
    }

    // Update is called once per frame
    void Update()
    {
        // Once the flag is true, the button stays active; nothing here hides it again.
        if (nextBtnBecomeVisible)
        {
            nextBtn.SetActive(true);
        }
    }

    /// <summary>
    /// Always available: shows only the base cake panel and scrl1 and hides the other three pairs.
    /// </summary>
    public void baseCakeButtonTaped()
    {

        GameObject.Find("tap2").GetComponent<AudioSource>().Play();
        baseCreamPanel.SetActive(false);
        topCakePanel.SetActive(false);
        topCreamPanel.SetActive(false);
        baseCakePanel.SetActive(true);
        scrl1.SetActive(true);
        scrl2.SetActive(false);
        scrl3.SetActive(false);
        scrl4.SetActive(false);
    }

    /// <summary>
    /// Same panel swap as the base cake button, but ignored entirely, sound included, until
    /// baseCreamButtonIsSelectable is true; this pairs with scrl2.
    /// </summary>
    public void baseCreamButtonTaped()
    {
        if (baseCreamButtonIsSelectable)
        {
        GameObject.Find("tap2").GetComponent<AudioSource>().Play();
            baseCakePanel.SetActive(false);
            topCreamPanel.SetActive(false);
            topCakePanel.SetActive(false);
            baseCreamPanel.SetActive(true);
            scrl1.SetActive(false);
            scrl2.SetActive(true);
            scrl3.SetActive(false);
            scrl4.SetActive(false);
        }
    }

    /// <summary>
    /// Gated by topCakeButtonIsSelectable and pairs the top cake panel with scrl3.
    /// </summary>
    public void topCakeButtonTaped()
    {
        if (topCakeButtonIsSelectable)
        {
        GameObject.Find("tap2").GetComponent<AudioSource>().Play();
            baseCakePanel.SetActive(false);
            baseCreamPanel.SetActive(false);
            topCreamPanel.SetActive(false);
            topCakePanel.SetActive(true);
            scrl1.SetActive(false);
            scrl2.SetActive(false);
            scrl3.SetActive(true);
            scrl4.SetActive(false);
        }
    }

    /// <summary>
    /// Gated by topCreamButtonIsSelectable and pairs the top cream panel with scrl4.
    /// </summary>
    public void topCreamButtonTaped()
    {
        if (topCreamButtonIsSelectable)
        {
        GameObject.Find("tap2").GetComponent<AudioSource>().Play();
            baseCakePanel.SetActive(false);
            baseCreamPanel.SetActive(false);
            topCakePanel.SetActive(false);
            topCreamPanel.SetActive(true);
            scrl1.SetActive(false);
            scrl2.SetActive(false);
            scrl3.SetActive(false);
            scrl4.SetActive(true);
        }
    }

    /// <summary>
    /// Waits five seconds and does nothing else, so it only matters to a caller that yields on it.
    /// </summary>
    IEnumerator delay()
    {
        yield return new WaitForSeconds(5);
    }

    public void moveTonextScene()
    {
        // Strips Drag4 and colliders from every stacked piece so the finished cake can't be moved;
        // Destroy is deferred, so childCount stays stable during the loop.
        for (int i = 0; i < GameObject.Find("PanCake").transform.childCount; i++)
        {
            Destroy(GameObject.Find("PanCake").transform.GetChild(i).GetComponent<Drag4>());
            Destroy(GameObject.Find("PanCake").transform.GetChild(i).GetComponent<BoxCollider>());
        }
		GameObject.Find("Click_1").GetComponent<AudioSource>().Play();
        
        // Keeps finalCake through the load into Scene5; Home_Fun, Back_Fun and Restart_Fun destroy
        // it so it does not follow the player elsewhere.
        DontDestroyOnLoad(finalCake);
        Application.LoadLevel("Scene5");
        // LoadLevel finishes at the end of the frame, so this ad call still runs in this scene.
        AdsHandler.Instance.ShowIntestitial();
    }

    /// <summary>
    /// Opens the pause overlay by scaling P_Bg up to full size, swaps which tk2d button is active,
    /// hides the canvas and shows an ad.
    /// </summary>
    void Paused_Fun()
    {
        Debug.Log("Paused Fun Activate");
        iTween.ScaleTo(GameObject.Find("P_Bg"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.5f, "easeType", iTween.EaseType.easeOutBack, "delay", 0.5f));
        GameObject.Find("Paused_Menu").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("P_Resume_X").GetComponent<tk2dButton>().enabled = true;
        canvasObj.SetActive(false);

        AdsHandler.Instance.ShowUnityAd();      
    }
    /// <summary>
    /// Reverses Paused_Fun: shrinks P_Bg to zero, restores the pause button and shows the canvas
    /// again.
    /// </summary>
    void Resume_Fun()
    {
        Debug.Log("Resume Fun Activate");
        iTween.ScaleTo(GameObject.Find("P_Bg"), iTween.Hash("scale", new Vector3(0f, 0f, 0f), "time", 0.5f, "easeType", iTween.EaseType.easeInBack, "delay", 0.5f));
        GameObject.Find("Paused_Menu").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("P_Resume_X").GetComponent<tk2dButton>().enabled = false;
        canvasObj.SetActive(true);
    }
    /// <summary>
    /// Each navigation coroutine waits one second for the click feedback before loading.
    /// </summary>
    IEnumerator Home_Fun()
    {
        Debug.Log("Go to the Home Screen (MainMenu)");
        yield return new WaitForSeconds(1f);
        Application.LoadLevel("Scene1");
        Destroy(finalCake);
    }
    IEnumerator Back_Fun()
    {
        Debug.Log("Go to the Previous Page ");
        yield return new WaitForSeconds(1f);
        // Loads the previous build index, so this scene's place in the build order matters.
        Application.LoadLevel(Application.loadedLevel - 1);
        Destroy(finalCake);
        AdsHandler.Instance.ShowChartbost();
    }
    IEnumerator Restart_Fun()
    {
        Debug.Log("Reload the Current Scene ");
        yield return new WaitForSeconds(1f);
        Application.LoadLevel(Application.loadedLevel);
        Destroy(finalCake);
        AdsHandler.Instance.ShowChartbost();
    }
}

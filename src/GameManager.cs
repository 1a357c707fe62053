/*
 * Holds game-wide state in one lazily created instance. Because it is a plain class rather than a
 * component, its fields outlive scene loads.
 */
using UnityEngine;

public class GameManager {
	private static GameManager instance;
	public bool check;
    public Vector3 is_Old_Pos;

    public bool b_isAnimPlay;

	public int i_isMold_Fill;
	public bool b_isOven_Start;

	public int choose_cakes;

	public int i_isCake_1, i_isCake_2, i_isCake_3, i_isCake_4;
	public bool b_isCake_1, b_isCake_2, b_isCake_3;

	public int i_isNext_Btn;
	public bool b_isNext_Btn_1, b_isNext_Btn_2, b_isNext_Btn_3;
    public int i_isStory = 1;

    public float TimerObject = 60f;
    public GameObject indiCater3;
	public bool isAdReady;
	public bool rateUs;
	public int ItemSelected;
	/// <summary>
	/// The private constructor means that Instance is the only way to obtain the object.
	/// </summary>
	private GameManager(){}
	public static GameManager Instance{
		//Create Instance
		get{
			// The first access creates the instance, and later accesses return that same object.
			if(instance == null){
				instance = new GameManager();
			}
			return instance;
		}
	}

}

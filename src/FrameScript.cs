/*
 * Rotates and scales the object named Pip_1 while buttons are held. Paired Down/Up handlers set or
 * clear flags, and Update applies each flagged change once per frame.
 */
using UnityEngine;

public class FrameScript : MonoBehaviour {

	bool b_isRotaion;
	float f_isRotaion;
	bool b_isScaleUp;
	bool b_isScaleDown;
	/// <summary>
	/// Current uniform scale, kept between 0.5 and 1.0. It starts at 1.0, so scaling up has no
	/// effect until the object has been scaled down.
	/// </summary>
	float f_isScaling;
	void Start () {
		
		f_isRotaion = 0.0f;
		f_isScaling = 1.0f;
	}
	void XBttn_Fun()
	{
		gameObject.transform.parent = GameObject.Find ("Scene4").transform;
		GameObject.Find ("Mid_obj_Frame").transform.localPosition = new Vector2 (10, 0);
	}
	void XBttn_TopItems_Fun()
	{
		Destroy(gameObject);
	}
	void RtBttn_Fun_Down()
	{
		b_isRotaion = true;
	}
	void RtBttn_Fun_Up()
	{
		b_isRotaion = false;
	}
	void ScBttn_Fun_Down()
	{
		b_isScaleUp = true;
	}
	void ScBttn_Fun_Up()
	{
		b_isScaleUp = false;
	}
	void ScDwnFun_Down()
	{
		b_isScaleDown = true;
	}
	/// <summary>
	/// Clears the scale-down flag that ScDwnFun_Down sets.
	/// </summary>
	void ScUpFun_Up()
	{
		b_isScaleDown = false;
	}
	// Update is called once per frame
	void Update () {
		if(b_isRotaion)
		{
			// Adds 0.5 degrees per frame, so the turning speed follows the frame rate. Pip_1 is
			// looked up by name on every frame.
			f_isRotaion += 0.5f;
			GameObject.Find("Pip_1").transform.localRotation = Quaternion.Euler(0,0,f_isRotaion);
		}
		else{
			b_isRotaion = false;
		}
		if(b_isScaleUp)
		{
			f_isScaling = Mathf.Min(f_isScaling + 0.005f, 1.0f);
			if(f_isScaling <= 1.0f)
			{
				
				GameObject.Find("Pip_1").transform.localScale = new Vector3(f_isScaling,f_isScaling, 1);
			}
		}
		else{
			b_isScaleUp = false;
		}
		if(b_isScaleDown)
		{
			f_isScaling = Mathf.Max(f_isScaling - 0.005f, 0.5f);
			if(f_isScaling >= 0.5f)
			{
				
				GameObject.Find("Pip_1").transform.localScale = new Vector3(f_isScaling,f_isScaling, 1);
			}
		}
		else{
			b_isScaleDown = false;
		}
	}
}

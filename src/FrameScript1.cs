/*
 * Applies the same held-button rotate and scale logic as FrameScript, but to this object itself,
 * with scale kept between 1 and 2.
 */
using UnityEngine;

public class FrameScript1 : MonoBehaviour {

	bool b_isRotaion;
	float f_isRotaion;
	bool b_isScaleUp;
	bool b_isScaleDown;
	/// <summary>
	/// Starts at 1, the lower limit, so only scaling up has an effect at first. Each held frame
	/// moves it by 0.005, so 200 frames take it from 1 to 2.
	/// </summary>
	float f_isScaling;
	void Start () {
		
		f_isRotaion = 0.0f;
		f_isScaling = 1.0f;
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
	void ScUpFun_Up()
	{
		b_isScaleDown = false;
	}
	// Update is called once per frame
	void Update () {
		if(b_isRotaion)
		{
			f_isRotaion += 0.5f;
			gameObject.transform.localRotation = Quaternion.Euler(0,0,f_isRotaion);
		}
		else{
			b_isRotaion = false;
		}
		if(b_isScaleUp)
		{
			f_isScaling = Mathf.Min(f_isScaling + 0.005f, 2.0f);
			if(f_isScaling <= 2.0f)
			{
				
				gameObject.transform.localScale = new Vector3(f_isScaling,f_isScaling, 1);
			}
		}
		else{
			b_isScaleUp = false;
		}
		if(b_isScaleDown)
		{
			f_isScaling = Mathf.Max(f_isScaling - 0.005f, 1f);
			if(f_isScaling >= 1f)
			{
				
				gameObject.transform.localScale = new Vector3(f_isScaling,f_isScaling, 1);
			}
		}
		else{
			b_isScaleDown = false;
		}
	}
}

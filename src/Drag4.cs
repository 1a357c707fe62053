/*
 * Lets the player drag this object with the mouse and keeps it inside a rectangle chosen by its
 * tag. On press it stores the offset between the object and the pointer's world point and hides
 * the cursor. On each drag frame it places the object at the pointer plus that offset, raises the
 * move event, and then clamps the position. On release it shows the cursor again. The move event
 * fires before clamping, so its handlers see the unclamped position.
 */
using UnityEngine;
using System;

[RequireComponent (typeof(BoxCollider))]
public class Drag4 : MonoBehaviour
{
	/// <summary>
	/// Each event is raised only when it has at least one subscriber, and none carries arguments.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	
	/// <summary>
	/// Only its z is read, as the depth passed to ScreenToWorldPoint on both press and drag, so the
	/// two conversions use the same depth.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// Object position minus the pointer's world point at press time. Adding it back while dragging
	/// keeps the grab point under the pointer instead of snapping the object's pivot to it.
	/// </summary>
	private Vector3 offset;
	
	void OnMouseDown()
	{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y, screenPoint.z));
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
		transform.position=curPosition;
		
		if (ActionMoveEvent!=null)
		{
			ActionMoveEvent();
		}
		// Each correction writes a Vector2, so it also sets z to 0. The tags form a 3x2 grid.
		// Pips_ and Toys_ share the x columns -4.2..-1.85, -1.15..1.5 and 1.8..4.2, but differ in
		// y band: Pips_ uses -0.18..0.35 and Toys_ uses -2.14..-0.89. For example, a Pips_2 object
		// dragged to (2.0, 0.5) ends at (1.5, 0.35). Any other tag is not clamped.
		if (gameObject.transform.tag == "Pips_1") {
			if (gameObject.transform.position.x < -4.2f) {
				gameObject.transform.position = new Vector2 (-4.2f, gameObject.transform.position.y);


			}
			if (gameObject.transform.position.x > -1.85f) {
				gameObject.transform.position = new Vector2 (-1.85f, gameObject.transform.position.y);

			}
			if (gameObject.transform.position.y < -0.18f) {
				gameObject.transform.position = new Vector2 (gameObject.transform.position.x, -0.18f);
			}
			if (gameObject.transform.position.y > 0.35f) {
				gameObject.transform.position = new Vector2 (gameObject.transform.position.x, 0.35f);
			}
		}
		if (gameObject.transform.tag == "Pips_2") {
			if (gameObject.transform.position.x < -1.15f) {
				gameObject.transform.position = new Vector2 (-1.15f, gameObject.transform.position.y);
			}
			if (gameObject.transform.position.x > 1.5f) {
				gameObject.transform.position = new Vector2 (1.5f, gameObject.transform.position.y);	
			}
			if (gameObject.transform.position.y < -0.18f) {
				gameObject.transform.position = new Vector2 (gameObject.transform.position.x, -0.18f);
			}
			if (gameObject.transform.position.y > 0.35f) {
				gameObject.transform.position = new Vector2 (gameObject.transform.position.x, 0.35f);
			}
		}
		if (gameObject.transform.tag == "Pips_3") {
			if (gameObject.transform.position.x < 1.8f) {
				gameObject.transform.position = new Vector2 (1.8f, gameObject.transform.position.y);
			}
			if (gameObject.transform.position.x > 4.2f) {
				gameObject.transform.position = new Vector2 (4.2f, gameObject.transform.position.y);
			}
			if (gameObject.transform.position.y < -0.18f) {
				gameObject.transform.position = new Vector2 (gameObject.transform.position.x, -0.18f);
			}
			if (gameObject.transform.position.y > 0.35f) {
				gameObject.transform.position = new Vector2 (gameObject.transform.position.x, 0.35f);
			}
		}
		if (gameObject.transform.tag == "Toys_1") {
			if (gameObject.transform.position.x < -4.2f) {
				gameObject.transform.position = new Vector2 (-4.2f, gameObject.transform.position.y);
			}
			if (gameObject.transform.position.x > -1.85f) {
				gameObject.transform.position = new Vector2 (-1.85f, gameObject.transform.position.y);

			}
			if (gameObject.transform.position.y < -2.14f) {
				gameObject.transform.position = new Vector2 (gameObject.transform.position.x, -2.14f);
			}
			if (gameObject.transform.position.y > -0.89f) {
				gameObject.transform.position = new Vector2 (gameObject.transform.position.x, -0.89f);
			}
		}
		if (gameObject.transform.tag == "Toys_2") {
			if (gameObject.transform.position.x < -1.15f) {
				gameObject.transform.position = new Vector2 (-1.15f, gameObject.transform.position.y);
			}
			if (gameObject.transform.position.x > 1.5f) {
				gameObject.transform.position = new Vector2 (1.5f, gameObject.transform.position.y);	
			}
			if (gameObject.transform.position.y < -2.14f) {
				gameObject.transform.position = new Vector2 (gameObject.transform.position.x, -2.14f);
			}
			if (gameObject.transform.position.y > -0.89f) {
				gameObject.transform.position = new Vector2 (gameObject.transform.position.x, -0.89f);
			}
		}
		if (gameObject.transform.tag == "Toys_3") {
			if (gameObject.transform.position.x < 1.8f) {
				gameObject.transform.position = new Vector2 (1.8f, gameObject.transform.position.y);
			}
			if (gameObject.transform.position.x > 4.2f) {
				gameObject.transform.position = new Vector2 (4.2f, gameObject.transform.position.y);
			}
			if (gameObject.transform.position.y < -2.14f) {
				gameObject.transform.position = new Vector2 (gameObject.transform.position.x, -2.14f);
			}
			if (gameObject.transform.position.y > -0.89f) {
				gameObject.transform.position = new Vector2 (gameObject.transform.position.x, -0.89f);
			}
		}
	}
	
	/// <summary>
	/// Restores the cursor hidden on press, and only then raises the up event.
	/// </summary>
	void OnMouseUp()
	{
		Cursor.visible = true;
		if (ActionUpEvent!=null)
		{
			ActionUpEvent();
		}
	}
}

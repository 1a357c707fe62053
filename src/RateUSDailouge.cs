using UnityEngine;

/// <summary>
/// The rate-us dialog; its first child is the callout that asks the player to rate the game.
/// </summary>
public class RateUSDailouge : MonoBehaviour {

	public void ShowCallOut () {
		transform.GetChild (0).gameObject.SetActive (true);
	}
}

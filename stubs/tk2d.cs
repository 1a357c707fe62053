// 2D Toolkit (tk2d) stand-in: sprite sorting order, a one-clip sprite animator and a message button; no art.
using System;
using UnityEngine;

[RequireComponent(typeof(Renderer))]
public class tk2dSprite : MonoBehaviour
{
	public int SortingOrder
	{
		get => GetComponent<Renderer>().sortingOrder;
		set => GetComponent<Renderer>().sortingOrder = value;
	}
}

public class tk2dSpriteAnimationClip
{
	public float length = 1f;
}

/// <summary>Plays its one clip; time advances only while it is enabled and its object active.</summary>
public class tk2dSpriteAnimator : MonoBehaviour
{
	public tk2dSpriteAnimationClip clip = new tk2dSpriteAnimationClip();
	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
	float time;
	bool playing, paused;

	public bool Playing => playing && !paused;

	public void Play()
	{
		if (playing) return;
		playing = true;
		time = 0f;
	}

	public void Pause() => paused = playing;
	public void Resume() => paused = false;

	void Update()
	{
		if (!playing || paused) return;
		time += Time.deltaTime;
		if (time < clip.length) return;
		playing = false;
		if (AnimationCompleted != null) AnimationCompleted(this, clip);
	}
}

/// <summary>Sends one message to targetObject on press and one on release (either may be empty).</summary>
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string pressMessage = "", releaseMessage = "";

	void OnMouseDown()
	{
		if (pressMessage != "") targetObject.SendMessage(pressMessage);
	}

	void OnMouseUp()
	{
		if (releaseMessage != "") targetObject.SendMessage(releaseMessage);
	}
}

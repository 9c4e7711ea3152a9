using UnityEngine;

public enum Swipe { None, Up, Down, Left, Right, UpLeft, UpRight }

/// <summary>
/// Reads the first touch: one that ends at least minSwipeLength pixels from where it began is a
/// swipe, whose direction holds in swipeDirection for one frame; a shorter one is a tap, which
/// sets StopCharacter until the next swipe.
/// </summary>
[System.Serializable]
public class SwipeManager : MonoBehaviour
{
	public static Swipe swipeDirection;

	public bool StopCharacter = false;

	public float minSwipeLength = 50f;

	private Vector2 firstPressPos;

	public virtual void Update()
	{
		swipeDirection = Swipe.None;
		if (Input.touchCount == 0) return;
		Touch t = Input.GetTouch(0);
		if (t.phase == TouchPhase.Began) firstPressPos = t.position;
		if (t.phase != TouchPhase.Ended) return;
		Vector2 swipe = t.position - firstPressPos;
		if (swipe.magnitude < minSwipeLength)
		{
			StopCharacter = true;
			return;
		}
		StopCharacter = false;
		float x = swipe.x / swipe.magnitude, y = swipe.y / swipe.magnitude;
		// Up and sideways by more than 22.5° each way (sin 22.5° = 0.383) is a diagonal.
		if (y > 0.383f && Mathf.Abs(x) > 0.383f) swipeDirection = x < 0 ? Swipe.UpLeft : Swipe.UpRight;
		else if (Mathf.Abs(x) > Mathf.Abs(y)) swipeDirection = x < 0 ? Swipe.Left : Swipe.Right;
		else swipeDirection = y < 0 ? Swipe.Down : Swipe.Up;
	}
}

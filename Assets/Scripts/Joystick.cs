using UnityEngine;

/// <summary>
/// Touch pad read by CameraRelativeControl: a finger that has not yet lifted counts as down.
/// </summary>
[System.Serializable]
public class Joystick : MonoBehaviour
{
	public int tapCount
	{
		get
		{
			foreach (Touch touch in Input.touches)
				if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled) return touch.tapCount;
			return 0;
		}
	}

	public virtual bool IsFingerDown()
	{
		return tapCount > 0;
	}
}

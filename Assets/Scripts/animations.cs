/*
 * Picks an animation each frame from the CameraRelativeControl state. Run plays while moving
 * forward and grounded, jump while airborne, and idle otherwise. In the menu scene it is always
 * idle. Clips are played by their names, not through the clip fields.
 */
using UnityEngine;

[System.Serializable]
public class animations : MonoBehaviour
{
	public AnimationClip run;

	public AnimationClip idle;

	public AnimationClip jump;

	public CameraRelativeControl JoyRightScript;

	public string LevelName;

	public virtual void Start()
	{
		LevelName = Application.loadedLevelName;
	}


	public virtual void Update()
	{
		if (LevelName != "menu")
		{

			if (JoyRightScript.moveForward == true && JoyRightScript.character.isGrounded)
			{
				animation.Play("run", PlayMode.StopAll);
				if (JoyRightScript.character.isGrounded == false)
				{
					animation.Play("jump", PlayMode.StopAll);
				}

			}

			else if (JoyRightScript.character.isGrounded == false)
			{
				animation.Play("jump", PlayMode.StopAll);
			}
			else
			{
				animation.Play("idle", PlayMode.StopAll);
			}
		}
		else animation.Play("idle", PlayMode.StopAll);//menu
	}
}

using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(CharacterController))]
public class CameraRelativeControl : MonoBehaviour
{
	public SwipeManager SwipeManagerScript;

	public float speed = 5;

	private Transform thisTransform;

	public CharacterController character; //characterController

	private Vector3 velocity; // The current velocity of the character

	public Vector3 movement2; // The vector representing our desired movement

	public bool moveForward; //czy mozesz poruszac sie naprzod

	public bool sidewalkSound=false; //czy stoisz na chodniku

	public Rect touchZone; //zone to move the camera

	public Joystick rotateJoystick; //Joystick do skakania

	public float jumpSpeed = 8;

	public bool canJump=false;

	public string LevName; //nazwa levelu

	/// <summary>
	/// Caches the transform and controller, then moves the character to "PlayerSpawn" if that
	/// object exists.
	/// </summary>
	public virtual void Start()
	{
		LevName = Application.loadedLevelName;

		thisTransform = GetComponent<Transform>();
		character = GetComponent<CharacterController>();

		touchZone = new Rect(0, 0, Screen.width, Screen.height);

		//start character position:
		GameObject startPos = GameObject.Find("PlayerSpawn");
		if (startPos)
		{
			thisTransform.position = startPos.transform.position;
		}
	}

	// Update is called once per frame
	public virtual void Update()
	{
		movement2 = Vector3.zero; //re-set movement

		movement2.y = 0;

		movement2.Normalize();

		// Only these three scenes accept diagonal swipes, which turn ±45°. Other scenes turn in
		// 90° steps only.
		if (LevName != "level2_circle" && LevName != "level3" && LevName != "level_minecraft")
		{
			if (SwipeManager.swipeDirection == Swipe.Up)
			{
				moveForward = true;
			}
			else if (SwipeManager.swipeDirection == Swipe.Right)
			{
				// Turns are applied in world Y relative to the current facing, so two Right swipes
				// make a 180° turn.
				thisTransform.Rotate(0, 90, 0, Space.World);
				moveForward = true;
			}
			else if (SwipeManager.swipeDirection == Swipe.Left)
			{
				thisTransform.Rotate(0, -90, 0, Space.World);
				moveForward = true;
			}
			else if (SwipeManager.swipeDirection == Swipe.Down)
			{
				thisTransform.Rotate(0, 180, 0, Space.World);
				moveForward = true;
			}
			else if (SwipeManagerScript.StopCharacter == true)
			{
				moveForward = false;
			}
		}
		else
		{

			if (SwipeManager.swipeDirection == Swipe.Up)
			{
				moveForward = true;
			}
			else if (SwipeManager.swipeDirection == Swipe.Right)
			{
				thisTransform.Rotate(0, 90, 0, Space.World);
				moveForward = true;
			}
			else if (SwipeManager.swipeDirection == Swipe.Left)
			{
				thisTransform.Rotate(0, -90, 0, Space.World);
				moveForward = true;
			}
			else if (SwipeManager.swipeDirection == Swipe.Down)
			{
				thisTransform.Rotate(0, 180, 0, Space.World);
				moveForward = true;
			}
			else if (SwipeManager.swipeDirection == Swipe.UpRight)
			{
				thisTransform.Rotate(0, 45, 0, Space.World);
				moveForward = true;
			}
			else if (SwipeManager.swipeDirection == Swipe.UpLeft)
			{
				thisTransform.Rotate(0, -45, 0, Space.World);
				moveForward = true;
			}
			else if (SwipeManagerScript.StopCharacter == true)
			{
				moveForward = false;
			}
		}

		//jesli bez ruchu - stop animacji biegu jak jestes nieruchomy na ziemi

		if (moveForward == true)
			movement2 += speed * thisTransform.forward;


		// Jumping needs the finger lifted while grounded, then a single tap while StopCharacter is
		// true. Holding the finger down cannot chain jumps.
		if (character.isGrounded)
		{ //ground
			if (rotateJoystick.IsFingerDown() == false)
			{
				canJump = true;
			}

			// Jump! But only if the jump button has been released and player has been grounded for a given number of frames
		   if (canJump == true && rotateJoystick.tapCount == 1 && SwipeManagerScript.StopCharacter == true)
			{
				// A jump keeps the controller's current horizontal velocity and replaces only its
				// vertical part.
				velocity = character.velocity;
				velocity.y = jumpSpeed;

				canJump = false;
			}

		}
		else
		{ //jump
			// In the air, velocity.y falls by gravity each second. With gravity -9.81, a jumpSpeed
			// of 8 reaches zero after about 0.82 s.
			velocity.y = velocity.y + Physics.gravity.y * Time.deltaTime;
		}

		movement2 += velocity;

		// This constant push is added whether grounded or not, on top of the accumulated
		// velocity.y.
		movement2 += Physics.gravity; //y gravity push character to floor y=0

		// This turns units per second into this frame's displacement. For example, speed 5 at 60
		// fps moves about 0.083 units.
		movement2 *= Time.deltaTime;

		// Move the character
		character.Move(movement2);

		// Reset Velocity when on the ground
		if (character.isGrounded) velocity = Vector3.zero;
	}
	/// <summary>
	/// Every controller hit overwrites sidewalkSound, so it reflects only the latest surface
	/// touched.
	/// </summary>
	public virtual void OnControllerColliderHit(ControllerColliderHit hit)
	{
		if (hit.gameObject.tag == "StopMovement")
		{
			moveForward = false;
		}

		//sidewalk sound

		if (hit.gameObject.tag == "sidewalk")
		{
			sidewalkSound = true;
		}
		else sidewalkSound = false;
	}
}

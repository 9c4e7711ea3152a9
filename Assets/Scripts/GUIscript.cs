/*
 * Covers the screen with infoTexture until the first touch begins anywhere, then hides it and
 * plays the hello clip through the attached AudioSource. The two placeholder buttons only log.
 * Their transparency follows alpha: 0.4 while the latest began touch lies in touchZone2, and 0.2
 * otherwise.
 */
using UnityEngine;

[System.Serializable]
public class GUIscript : MonoBehaviour
{
	public float alpha = 0.025f;

	public bool infoscreen = true;

	public Texture infoTexture;

	public AudioClip hello;

	public bool touchPad2;

	public Rect touchZone2;
	public Rect touchinfoZone;

	//kierunek swipe'a
	public Vector2 position;

	public virtual void Start()
	{
		// Start overrides the inspector value of alpha with 0.2.
		alpha = 0.2f;
		touchinfoZone = new Rect(0, 0, Screen.width, Screen.height);

		infoscreen = true;
	}

	public virtual void OnGUI()
	{

		if (infoscreen) GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), infoTexture, ScaleMode.ScaleAndCrop, true, 0);

		GUI.color = new Color(1,1, 1, alpha);

		if (GUI.Button(new Rect(10, 10, 50, 50), "Choose level"))
			Debug.Log("Clicked the button with an image");

		if (GUI.Button(new Rect(10, 70, 50, 30), "Click"))
			Debug.Log("Clicked the button with text");
	}

	// Update is called once per frame
	public virtual void Update()
	{
		if (Input.touchCount > 0)
		{

			if (Input.GetTouch(0).phase == TouchPhase.Began)
			{
				Vector2 touchPos = Input.GetTouch(0).position;

				if (touchinfoZone.Contains(touchPos) && infoscreen == true)
				{
					infoscreen = false;
					audio.clip = hello;
					audio.Play();
				}

				if (touchZone2.Contains(touchPos)) alpha = 0.4f;
				else alpha = 0.2f;

			}
		}
	}
}

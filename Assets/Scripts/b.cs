/*
 * Casts a ray from the main camera through every touch. A touch ending on the object with the
 * checked name logs an analytics screen, when an analytics instance exists, and opens a fixed
 * market URL.
 */
using UnityEngine;

[System.Serializable]
public class b : MonoBehaviour
{

	// Touches
	public virtual void Update()
	{
		Ray ray;

		RaycastHit hit = new RaycastHit();

		foreach (Touch touch in Input.touches)
		{
			//point towards touch point in 3D
			ray = Camera.main.ScreenPointToRay(new Vector3(touch.position.x, touch.position.y));
			//detect hits in using ray
			if (Physics.Raycast(ray, out hit, Mathf.Infinity))
			{
				if (hit.collider.gameObject.name == "3DMaze2Ad" && touch.phase == TouchPhase.Ended)
				{
					if (GoogleAnalytics.instance)
						GoogleAnalytics.instance.LogScreen("3DMaze2 AD Maze");
					Application.OpenURL("market://details?id=com.example.mazeadventure");
				}
			}
		}
	}
}

using UnityEngine;

[System.Serializable]
public class FPScounter : MonoBehaviour
{
	public float updateInterval = 0.5f;

	private float accum = 0; // FPS accumulated over the interval
	private int frames = 0; // frames over time
	private float timeleft; // Left time for current interval

	public virtual void Start()
	{

		// Without a GUIText the counter disables itself, and Update never runs.
		if (!this.guiText)
		{
			print("FramesPerSecond needs a GUIText component!");
			enabled = false;
			return;
		}
		timeleft = updateInterval;
	}
	public virtual void Update()
	{
		timeleft -= Time.deltaTime;
		// This adds this frame's FPS, scaled by timeScale. For example, 30 frames at 1/60 s sum to
		// 1800, and 1800 / 30 = 60.
		accum += Time.timeScale / Time.deltaTime;
		++frames;

		// Interval ended - update GUI text and start new interval
		if (timeleft <= 0.0)
		{
			// display two fractional digits (f2 format)
			this.guiText.text = (accum / frames).ToString("f2");
						timeleft = updateInterval;
			accum = 0;
			frames = 0;
		}
	}
}

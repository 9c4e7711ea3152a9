/*
 * Shows the end-of-level screen once EndTimer2Script.EndOfLevel turns true: a completed banner,
 * the run time and best time from the timer, and two buttons. Start picks font sizes for the four
 * styles from the screen size, and OnGUI then draws every frame while the flag holds. Leaving goes
 * through GUIscript2Script.LoadALevel as a coroutine started here, and those paths clear
 * EndOfLevel; Play again reloads the current scene by name directly.
 */
using UnityEngine;

[System.Serializable]
public class EndLevel : MonoBehaviour
{

	public EndTimer2 EndTimer2Script; //timer; skrypt

	public GUIscript2 GUIscript2Script; //skrypt ld lvl

	public GUIStyle asking; //styl

	public GUIStyle infoScoreStyle; //styl

	public GUIStyle Score3DStyle; //styl

	public GUIStyle newRecord3DStyle; //styl

	public string EndInfoScore;

	/// <summary>
	/// Build index of the loaded scene. Next Level loads the index after it, and indices 5, 6, 7
	/// and 12 show Main Menu instead.
	/// </summary>
	public int whatLevelID; //numer levelu

	public Texture levelCompletedTex; //level completed napis

	public virtual void Start()
	{
		// The size branches are tested in order and the first match wins. A size matching none,
		// such as a portrait 320x480, keeps the font sizes set in the inspector.
		whatLevelID = Application.loadedLevel;

		//tel = 480x320
		if (Screen.width <= 480 && Screen.height <= 320)
		{
			infoScoreStyle.fontSize = 13;

			Score3DStyle.fontSize = 18;

			newRecord3DStyle.fontSize = 16;

			asking.fontSize = 13;
		}
		//tablet >
		else if (Screen.width < 1024 && Screen.width > 480 && Screen.height <= 600 && Screen.height > 320)
		{
			infoScoreStyle.fontSize = 20;

			Score3DStyle.fontSize = 30;

			newRecord3DStyle.fontSize = 36;

			asking.fontSize = 30;
		}
		//1152x800 = Nexus
		else if (Screen.width <= 1280 && Screen.width >= 1025 && Screen.height <= 800 && Screen.height >= 600)
		{
			infoScoreStyle.fontSize = 35;

			Score3DStyle.fontSize = 50;

			newRecord3DStyle.fontSize = 56;

			asking.fontSize = 35;
		}
		//tablet <
		else if (Screen.width > 1280 && Screen.height > 720) //9:16
		{
			infoScoreStyle.fontSize = 48;

			Score3DStyle.fontSize = 63;

			newRecord3DStyle.fontSize = 90;

			asking.fontSize = 50;
		}
		//1024x768 = iPad
		else if (Screen.width == 1024 && Screen.height <= 768 && Screen.height >= 500)
		{
			// Reached only at a width of exactly 1024, since the earlier width ranges stop below
			// 1024 or start at 1025; 1024x768 lands here.
			infoScoreStyle.fontSize = 20;

			Score3DStyle.fontSize = 30;

			newRecord3DStyle.fontSize = 36;

			asking.fontSize = 25;
		}
	}

	public virtual void OnGUI()
	{
		if (EndTimer2Script.EndOfLevel == true)
		{
			string currentLevel = Application.loadedLevelName;

			// Integer division: a 1280-pixel-wide screen gives 21, which becomes the horizontal
			// content offset of the score labels.
			int offsetX = Screen.width/60;

			Vector2 scoreOffset = Score3DStyle.contentOffset;

			scoreOffset.x = offsetX; //offset X

			Score3DStyle.contentOffset = scoreOffset;

			if (currentLevel != "level3")
			{

				EndInfoScore = "YOUR TIME: ";

			}
			else EndInfoScore = "Time to volcano eruption: ";

			//end level texture
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width/3.34f,Screen.height / 6.4f  -Screen.height/7.5f , Screen.width / 1.67f ,  Screen.height/3.75f), levelCompletedTex);

					//Info end level

			GUILayout.BeginArea(new Rect(Screen.width / 2 - Screen.width/3.6f, Screen.height / 2 -  Screen.height/4.8f, Screen.width / 1.8f,  Screen.height/2.4f), "" ,infoScoreStyle); //margines

			GUILayout.BeginVertical();

			// These rects are relative to the area begun above, not to the screen.
			GUI.Label(new Rect(0, Screen.height/21.8f, Screen.width/2,Screen.height/6),EndInfoScore + EndTimer2Script.scoreHMS,Score3DStyle);

			GUI.Label(new Rect(0, Screen.height/9.6f, Screen.width/2,Screen.height/6),"BEST TIME: " + EndTimer2Script.FirstScoreString,Score3DStyle);

			GUILayout.EndVertical();

			//przyciski

			if (whatLevelID != 5 && whatLevelID != 6 && whatLevelID != 7 && whatLevelID != 12)
			{
				// Reacting on key-up makes one Escape press start a single load of scene 0.
				if (Event.current.type == EventType.KeyUp && Event.current.keyCode == KeyCode.Escape)
				{

					StartCoroutine(GUIscript2Script.LoadALevel(0));
					EndTimer2Script.EndOfLevel = false;

				}

				if (GUI.Button(new Rect(0, Screen.height/5.5f, Screen.width/3.6f,Screen.height/4.8f),"Next Level",asking))
				{
					// Clearing EndOfLevel stops this screen from drawing while the coroutine loads
					// the next build index.
					StartCoroutine(GUIscript2Script.LoadALevel(whatLevelID+1));
					EndTimer2Script.EndOfLevel = false;

				}

				if (GUI.Button(new Rect(Screen.width/3.6f + 2, Screen.height/5.5f, Screen.width/3.6f,Screen.height/4.8f),"Play again",asking))
					Application.LoadLevel(currentLevel);
			}else
			{
				if (Event.current.type == EventType.KeyUp && Event.current.keyCode == KeyCode.Escape)
				{

					StartCoroutine(GUIscript2Script.LoadALevel(0));
					EndTimer2Script.EndOfLevel = false;

				}

				if (GUI.Button(new Rect(0, Screen.height/5.5f, Screen.width/3.6f,Screen.height/4.8f),"Main Menu",asking))
				{
					StartCoroutine(GUIscript2Script.LoadALevel(0));
					EndTimer2Script.EndOfLevel = false;

				}
				if (GUI.Button(new Rect(Screen.width/3.6f + 2, Screen.height/5.5f, Screen.width/3.6f,Screen.height/4.8f),"Play again",asking))
					Application.LoadLevel(currentLevel);

			}

			GUILayout.EndArea();

			// Drawn after EndArea, so its rect is in screen coordinates.
			if (EndTimer2Script.newRecord == true)
				GUI.Label(new Rect(Screen.width/2 - Screen.width/8.65f, Screen.height/2 - Screen.height/3, Screen.width/4.3f, Screen.height/10.4f),"NEW RECORD!",newRecord3DStyle);
		}
	}
}

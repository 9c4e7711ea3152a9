/*
 * Logs one Google Analytics screen name when a scene starts, picked by an exact match on the
 * loaded scene's name; a scene matching none of the listed names logs nothing.
 */
using UnityEngine;
public class GA : MonoBehaviour
{
    private string currentLevelGA;

    void Start()
    {
        // The scene name is read once here, and every comparison below is an exact, case-sensitive
        // string match, so renaming a scene without updating this list stops its screen from being
        // logged.
        currentLevelGA = Application.loadedLevelName;
        // The checks are separate ifs rather than else-ifs, but a scene has only one name, so at
        // most one branch runs. Screen labels don't follow scene names: for example,
        // "level2_circle" logs "Level 4 Maze".
        if (currentLevelGA == "level0")
        {
			// Each branch checks the GoogleAnalytics singleton before calling LogScreen, so a
			// scene started without that object skips logging instead of failing on a missing
			// instance.
			if(GoogleAnalytics.instance)
			{
            GoogleAnalytics.instance.LogScreen("Level 1 Maze");
			}
        }
        if (currentLevelGA == "level1")
        {
			if(GoogleAnalytics.instance)
			{
            GoogleAnalytics.instance.LogScreen("Level 2 Maze");
			}
        }
        if (currentLevelGA == "level_0_5_rainy")
        {
			if(GoogleAnalytics.instance)
			{
            GoogleAnalytics.instance.LogScreen("Level 3 Maze");
			}
        }
        if (currentLevelGA == "level2_circle")
        {
			if(GoogleAnalytics.instance)
			{
            GoogleAnalytics.instance.LogScreen("Level 4 Maze");
			}
        }
        if (currentLevelGA == "level3")
        {
			if(GoogleAnalytics.instance)
			{
            GoogleAnalytics.instance.LogScreen("Level 5 Maze");
			}
        }
        if (currentLevelGA == "level_birthday")
        {
			if(GoogleAnalytics.instance)
			{
            GoogleAnalytics.instance.LogScreen("Level Birthday Maze");
			}
        }
        if (currentLevelGA == "level_minecraft")
        {
			if(GoogleAnalytics.instance)
			{
            GoogleAnalytics.instance.LogScreen("Level Minecraft Maze");
			}
        }
		if (currentLevelGA == "level0_v2")
        {
			if(GoogleAnalytics.instance)
			{
            GoogleAnalytics.instance.LogScreen("Level 1 V2 Maze");
			}
        }
        if (currentLevelGA == "level1_v2")
        {
			if(GoogleAnalytics.instance)
			{
            GoogleAnalytics.instance.LogScreen("Level 2 V2 Maze");
			}
        }
        if (currentLevelGA == "level2_v2")
        {
			if(GoogleAnalytics.instance)
			{
            GoogleAnalytics.instance.LogScreen("Level 3 V2 Maze");
			}
        }
        if (currentLevelGA == "level3_v2")
        {
			if(GoogleAnalytics.instance)
			{
            GoogleAnalytics.instance.LogScreen("Level 4 V2 Maze");
			}
        }
        if (currentLevelGA == "level4_v2")
        {
			if(GoogleAnalytics.instance)
			{
            GoogleAnalytics.instance.LogScreen("Level 5 V2 Maze");
			}
        }
    }
}

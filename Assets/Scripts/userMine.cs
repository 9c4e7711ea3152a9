/*
 * Logs one analytics screen when a Player-tagged collider enters this trigger, then destroys
 * itself.
 */
using UnityEngine;

public class userMine : MonoBehaviour 
{
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
			if(GoogleAnalytics.instance)
			{
            GoogleAnalytics.instance.LogScreen("User in MineHouse Maze");
			}

            Destroy(this.gameObject);
        }
    }
}

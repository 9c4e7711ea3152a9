/*
 * Clicking this object's collider calls the static AdmobVNTIS._hideBanner.
 */
using UnityEngine;

public class clickToHideBanner : MonoBehaviour {
	void OnMouseDown()
	{

        AdmobVNTIS._hideBanner();

    }
}

/*
 * When this object starts, it calls the static AdmobVNTIS._showBanner once.
 */
using UnityEngine;

public class clickToShowBanner_newvntis : MonoBehaviour {
	void Start()
	{

        AdmobVNTIS._showBanner();

    }
}

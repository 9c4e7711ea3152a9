/*
 * On click, if AdmobVNTIS._get returns an instance, applies the left and vertical-center rules
 * with count 2, then shows a toast.
 */
using UnityEngine;

public class clickToShowRules : MonoBehaviour {
	void OnMouseDown()
	{
		AdmobVNTIS admob = AdmobVNTIS._get ();
		if (admob != null) {
			admob.setRules(new AdmobVNTIS.Rules[]{
				AdmobVNTIS.Rules.ALIGN_PARENT_LEFT,
				AdmobVNTIS.Rules.CENTER_VERTICAL,
			},2);
			Toast.showText("You've just clicked rules", Toast.LENGTH_SHORT);
		}
	}
}

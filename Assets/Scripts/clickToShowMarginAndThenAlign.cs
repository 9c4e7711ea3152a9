/*
 * On click, if AdmobVNTIS._get returns an instance, sets margins and a single bottom-align rule
 * (count 1), then shows a toast.
 */
using UnityEngine;

public class clickToShowMarginAndThenAlign : MonoBehaviour {
	void OnMouseDown()
	{
		AdmobVNTIS admob = AdmobVNTIS._get ();
		if (admob != null) {
			admob.setMargins(0.1f,0f);
			admob.setRules(new AdmobVNTIS.Rules[]{
				AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM,
			},1);
			Toast.showText("You've just clicked margin&align", Toast.LENGTH_SHORT);
		}
	}
}

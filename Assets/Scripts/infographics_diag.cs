/*
 * Shows a tutorial slide every frame while the FirstTimeInfoDiag PlayerPrefs key was absent at
 * Start, until SwipeManager reports one of six directions.
 */
using UnityEngine;

[System.Serializable]
public class infographics_diag : MonoBehaviour
{
	
	public SwipeManager SwipeManagerScript;
			public bool infografDown2 = false;
	public bool setPrefs = false;
			public bool firstTimeInfo = false;
	        public GameObject slide_infographics;

	// Use this for initialization
	
	public virtual void Start (){
	    
	if (!PlayerPrefs.HasKey("FirstTimeInfoDiag"))
	{
	firstTimeInfo = true;
	setPrefs = true;
	}
	    
    }
    
	// Update is called once per frame
	public virtual void Update (){
	
	if (firstTimeInfo)
	{
    	slide_infographics.SetActive(true);
    	
    	if (SwipeManager.swipeDirection == Swipe.Left  ||
		SwipeManager.swipeDirection == Swipe.Right  ||
		SwipeManager.swipeDirection == Swipe.Up  ||
    	SwipeManager.swipeDirection == Swipe.Down  ||
    	SwipeManager.swipeDirection == Swipe.UpLeft  ||
		SwipeManager.swipeDirection == Swipe.UpRight ) {
    		
    		// The key is written only on the dismissing swipe, so leaving before swiping shows the
    		// slide again next run; then the slide and this object are destroyed.
    		if (setPrefs)
    		{
    		PlayerPrefs.SetString("FirstTimeInfoDiag", "FiTiDi");
    		setPrefs = false;
    		}
    		
    		Destroy (slide_infographics);
    		Destroy (gameObject);
    		}
   }
    	
    }
}

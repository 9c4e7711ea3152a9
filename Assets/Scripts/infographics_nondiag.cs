/*
 * Displays a tutorial slide on every frame when the FirstTimeInfoNonDiag PlayerPrefs key was
 * absent at Start, until SwipeManager reports one of six swipe directions.
 */
using UnityEngine;

[System.Serializable]
public class infographics_nondiag : MonoBehaviour
{
	
	public SwipeManager SwipeManagerScript;
	
			public bool infografDown2 = false;
	public bool setPrefs = false;
			public bool firstTimeInfo = false;
	        public GameObject slide_infographics;

	// Use this for initialization
		
	public virtual void Start (){
    
    if (!PlayerPrefs.HasKey("FirstTimeInfoNonDiag"))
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
    	
    	if ( SwipeManager.swipeDirection == Swipe.Left  ||
		SwipeManager.swipeDirection == Swipe.Right  ||
		SwipeManager.swipeDirection == Swipe.Up  ||
    	SwipeManager.swipeDirection == Swipe.Down  ||
    	SwipeManager.swipeDirection == Swipe.UpLeft  ||
		SwipeManager.swipeDirection == Swipe.UpRight ) {
    		
    		// Only a dismissing swipe stores the key, so the slide keeps reappearing on later runs
    		// until one is made; the slide and this object are then destroyed.
    		if (setPrefs)
    		{
    		PlayerPrefs.SetString("FirstTimeInfoNonDiag", "FiTinon");
    		setPrefs = false;
    		}
    		
    		Destroy (slide_infographics);
    		Destroy (gameObject);
    		}
   }
    	
    }
}

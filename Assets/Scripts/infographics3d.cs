/*
 * Shows one-time swipe tutorial slides and picks its behaviour from the name of the GameObject it
 * sits on. Start arms the tutorial only when the FirstTimeInfo2 PlayerPrefs key is absent, and
 * nothing shows until a collider enters this trigger. Each named variant turns its slide on and,
 * once SwipeManager reports one of six swipe directions, destroys itself along with the slides or
 * object tied to it. Only the LEFT variant writes the key, so later runs skip every variant that
 * reads it.
 */
using UnityEngine;

[System.Serializable]
public class infographics3d : MonoBehaviour
{
    public GameObject slide_up;
	public GameObject slide_pinch;
	public GameObject slide_infographics;
	    	public bool Triggered = false;
			public bool checked2d = false;
			public bool checked2d_next = false;
			public bool firstTimeInfo = false;
			public bool infografDown2 = false;
			public GameObject infoToDestroy;
			public GameObject activateDown2;
	public bool setPrefs = false;
	
	public SwipeManager SwipeManagerScript;

	// Use this for initialization
	
	public virtual void Start (){
    	
if (!PlayerPrefs.HasKey("FirstTimeInfo2"))
		{
			firstTimeInfo = true;
			setPrefs = true;
    }
    	
    }
	
	// Update is called once per frame
	public virtual void Update (){
    
    if (firstTimeInfo && Triggered)
    {
    
    	if (gameObject.name == "infographics_STOP")
    	{
    	
    	slide_infographics.SetActive(true);
    	
    	// For the STOP variant, a stopped character swaps the infographic for the swipe-up slide.
    	if (SwipeManagerScript.StopCharacter)
    	{
    	slide_up.SetActive(true);
    	slide_infographics.SetActive(false);
    	}
    	
    	// Only these six directions dismiss; any other value of swipeDirection leaves the slides
    	// shown.
    	if (SwipeManager.swipeDirection == Swipe.Up  ||
		SwipeManager.swipeDirection == Swipe.Down  ||
		SwipeManager.swipeDirection == Swipe.Left  ||
		SwipeManager.swipeDirection == Swipe.Right  ||
		SwipeManager.swipeDirection == Swipe.UpLeft ||
		SwipeManager.swipeDirection == Swipe.UpRight ) {
    		
    		Destroy (slide_up);
    		Destroy (slide_infographics);
    		Destroy (gameObject);
    		}
    	}
    	
    if (gameObject.name == "infographics_LEFT")
    	{
    	slide_infographics.SetActive(true);
    	
    	// setPrefs is true only when Start found the key missing, and is cleared here so the key
    	// is written once per life of this object.
    	if (setPrefs)
    	{
    	
    	PlayerPrefs.SetString("FirstTimeInfo2", "FiTi2");
    	setPrefs = false;
    	}

    	if (SwipeManager.swipeDirection == Swipe.Left  ||
		SwipeManager.swipeDirection == Swipe.Right  ||
		SwipeManager.swipeDirection == Swipe.Up  ||
    	SwipeManager.swipeDirection == Swipe.Down  ||
    	SwipeManager.swipeDirection == Swipe.UpLeft  ||
		SwipeManager.swipeDirection == Swipe.UpRight ) {
    		
    		Destroy (gameObject);
    		Destroy (infoToDestroy);
    		}
    	}
    	
    if (gameObject.name == "infographics_RIGHT")
    	{
    	slide_infographics.SetActive(true);
    	
    	if ( SwipeManager.swipeDirection == Swipe.Left  ||
		SwipeManager.swipeDirection == Swipe.Right  ||
		SwipeManager.swipeDirection == Swipe.Up  ||
    	SwipeManager.swipeDirection == Swipe.Down  ||
    	SwipeManager.swipeDirection == Swipe.UpLeft ||
		SwipeManager.swipeDirection == Swipe.UpRight) {
    		
    		slide_infographics.SetActive(false);
    		Destroy (gameObject);
    		Destroy (infoToDestroy);
    		}
    	}
    	
    if (gameObject.name == "infographics_UP")
    	    	
    	{
    	slide_infographics.SetActive(true);
    	
    	if (SwipeManager.swipeDirection == Swipe.Left  ||
		SwipeManager.swipeDirection == Swipe.Right  ||
		SwipeManager.swipeDirection == Swipe.Up  ||
    	SwipeManager.swipeDirection == Swipe.Down  ||
    	SwipeManager.swipeDirection == Swipe.UpLeft  ||
		SwipeManager.swipeDirection == Swipe.UpRight ) {
    		
    		Destroy (gameObject);
    		slide_infographics.SetActive(false);
    		}
    	}
    	

    }
    
   }
   
  /// <summary>
  /// Any collider entering sets Triggered; nothing checks which object it is.
  /// </summary>
  public virtual void  OnTriggerEnter ( Collider collision  ){
    	Triggered = true;
  }
  
  public virtual void  OnTriggerExit ( Collider collision  ){
    	// Leaving the STOP trigger before a dismissing swipe hides the infographic and removes
    	// this object, while the other variants keep Triggered set after exit.
    	if (Triggered && gameObject.name == "infographics_STOP")
    	{
    		Triggered = false;
    		slide_infographics.SetActive(false);
    		Destroy (gameObject);
    	}
  }
}

/*
 * Drives the volcano level by polling flags on other scripts each frame and switching cameras,
 * lava, light and audio in response. Start lowers terrain pixel error and hides the lava, end text
 * and boat with its passenger. Dismissing the volcano popup swaps the start camera for the normal
 * one with a coarser terrain error. An eruption shows the lava after one second, then raises the
 * GUI exit flag eight seconds later. The happy-end trigger runs a timed camera, audio and lava
 * sequence and finally sets the end timer's level-end flag.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class eruption_new : MonoBehaviour
{
	public timer timerScript;
	public GUIscript2 GUIscript2Script;
	public EndTimer2 EndTimer2Script;
	public TriggerHappyEnd TriggerHappyEndScript;
	public musicSwitcher musicSwitcherScript;
	public GameObject lawa;
	public GameObject eruptionCamera;
	public GameObject startCamera;
	public GameObject normalCamera;
	public GameObject HappyEndCamera;
	public GameObject TheEndCamera;
	
	public GameObject BoatWithMaze;
	public GameObject BoatEmpty;
	
	public GameObject TheEndText;
	public GameObject WaterFar;
	public GameObject MazeCharacterOff;
	public Light DirLight;
	public GameObject LeftJoyEnd;
	
	public bool stopHappyEnd = false;
	
	// Use this for initialization
	public virtual void Start (){
		StartLevel();
		lawa.SetActiveRecursively( false );
		TheEndText.SetActiveRecursively(false);
		BoatWithMaze.SetActiveRecursively(false);
	}
	
	// Update is called once per frame
	public virtual void Update (){
      // While the timer's eruption flag is false the eruption camera stays off; once it is true,
      // the eruption camera replaces the normal one and Blow is started on that frame.
      if (!timerScript.eruption) eruptionCamera.SetActiveRecursively( false ); else{
	        eruptionCamera.SetActiveRecursively( true );
	        normalCamera.SetActiveRecursively( false );
	        StartCoroutine( Blow());
	    }
	    
	    // The popup flag is cleared right after PlayLevel, so the camera switch runs once for each
	    // dismissal.
	    if (GUIscript2Script.volcanoPopupOff) {PlayLevel(); GUIscript2Script.volcanoPopupOff = false;}
	    if (TriggerHappyEndScript.HappyEndingStart) StartCoroutine( HappyEnd());
	}
	
	 public virtual IEnumerator  Blow (){
      yield return new WaitForSeconds (1);
      lawa.SetActiveRecursively( true );
      yield return new WaitForSeconds (8);
      GUIscript2Script.exitToMMvolcano = true;
	}
	
	public virtual void  StartLevel (){
	    Terrain.activeTerrain.heightmapPixelError = 5;
	}
	
	public virtual void  PlayLevel (){
	    startCamera.SetActiveRecursively(false);
	    normalCamera.SetActiveRecursively(true);
	    Terrain.activeTerrain.heightmapPixelError = 50;
	}
	
	 public virtual IEnumerator  HappyEnd (){
    // Update starts this coroutine on every frame the trigger flag is set; this guard lets only
    // the first one run the sequence.
    if(!stopHappyEnd){
	    stopHappyEnd=true;
	    
	    musicSwitcherScript.StopAllAudio();
	    musicSwitcherScript.WaterSound();
	    DirLight.intensity = 0.55f;
	    Terrain.activeTerrain.heightmapPixelError = 5;
	    
        BoatEmpty.SetActiveRecursively(false);
        MazeCharacterOff.SetActiveRecursively(false);
        
        WaterFar.SetActiveRecursively(true);
        BoatWithMaze.SetActiveRecursively(true);
	    normalCamera.SetActiveRecursively(false);
	    HappyEndCamera.SetActiveRecursively(true);
	    LeftJoyEnd.SetActiveRecursively(false);
	    yield return new WaitForSeconds(5);
	    
	    musicSwitcherScript.EruptionSound();
	    yield return new WaitForSeconds (1);
	    lawa.SetActiveRecursively( true );
	    yield return new WaitForSeconds (8);
	    HappyEndCamera.SetActiveRecursively(false);
	    TheEndCamera.SetActiveRecursively(true);
	    lawa.SetActiveRecursively( false );
	    musicSwitcherScript.StopAllAudio();
	    musicSwitcherScript.WinnerSound();
	    musicSwitcherScript.WaterSound();
	    TheEndText.SetActiveRecursively(true);
	    yield return new WaitForSeconds(6);
	    EndTimer2Script.EndOfLevel = true;
    }
	}
}

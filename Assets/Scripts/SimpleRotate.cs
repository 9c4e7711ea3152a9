using UnityEngine;

[System.Serializable]
public class SimpleRotate : MonoBehaviour
{
    public Vector3 speed = new Vector3(20,15,5);
   
	// Update is called once per frame
	public virtual void Update () {
	    // Angle is set from total elapsed time rather than added per frame, so it depends only on
	    // Time.time.
	    transform.localEulerAngles = (speed * Time.time);
	}
}

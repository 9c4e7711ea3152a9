/*
 * Enables the Point component on this object when any collider enters its trigger.
 */
using UnityEngine;

[System.Serializable]
public class wrongwaytrigger : MonoBehaviour
{
	
	public virtual void  OnTriggerEnter ( Collider collision  ){
		 GetComponent<Point>().enabled = true;
	}
}

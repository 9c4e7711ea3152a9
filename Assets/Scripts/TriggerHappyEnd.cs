/*
 * Sets HappyEndingStart when any collider enters this trigger, and nothing resets it.
 */
using UnityEngine;

[System.Serializable]
public class TriggerHappyEnd : MonoBehaviour
{

	public bool HappyEndingStart=false;

	public virtual void Start()
	{
	}

	public virtual void OnTriggerEnter(Collider collision)
	{
		HappyEndingStart=true;

	}
}

/*
 * Bobs this object each frame and hides the arrow hierarchy on any trigger entry.
 */
using UnityEngine;

[System.Serializable]
public class arrow_0 : MonoBehaviour
{
	public GameObject arrow;

	public virtual void Start()
	{
	}

	// Update is called once per frame
	public virtual void Update()
	{
		// Height cycles between 1.5 and 2.5; at Time.time 1.3, PingPong gives 0.7, so y is 2.2.
		transform.position = new Vector3(transform.position.x, Mathf.PingPong(Time.time, 1.0f) + 1.5f, transform.position.z);       
	}

	public virtual void OnTriggerEnter(Collider collision)
	{
		this.arrow.SetActiveRecursively(false);
	}
}

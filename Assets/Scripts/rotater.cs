/*
 * Spins the object about its own position, either constantly at set speeds or from the input axes.
 */
using UnityEngine;

[System.Serializable]
public class rotater : MonoBehaviour
{

public float xSpeed = 1;
	public float ySpeed = 1;
	public float zSpeed = 1;
	public bool manual = false;
	
	// Update is called once per frame
	 public virtual void  Update (){
	// Automatic mode turns about the world right, up and forward axes in degrees per second, with
	// ySpeed driving the right axis and xSpeed the up axis.
	if (manual == false){
	transform.RotateAround(transform.position, Vector3.right, ySpeed  * Time.deltaTime);
	transform.RotateAround(transform.position, Vector3.up, xSpeed * Time.deltaTime);
	transform.RotateAround(transform.position, Vector3.forward, zSpeed * Time.deltaTime);
	
	}
	else
	{
	// Manual mode scales each speed by its axis reading, so Horizontal at 0.5 with xSpeed 10 turns
	// 5 degrees per second about world up.
	if (Input.GetAxis("Horizontal") != 0)
	transform.RotateAround(transform.position, Vector3.up, Input.GetAxis("Horizontal") * xSpeed * Time.deltaTime);
	if (Input.GetAxis("Vertical") != 0) 
	transform.RotateAround(transform.position, Vector3.right, Input.GetAxis("Vertical") * ySpeed * Time.deltaTime);
	}

}
}

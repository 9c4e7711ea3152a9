/*
 * Three seconds after Start, BeginCamera switches from FarAwayCamera to PlayerCamera and enables
 * LeftJoystick.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class circle_cameraBegin : MonoBehaviour
{
	public GameObject LeftJoystick;

	public GameObject PlayerCamera;

	public GameObject FarAwayCamera;

	public virtual void Start()
	{
		StartCoroutine(BeginCamera());
	}

	// Update is called once per frame
	public virtual void Update()
	{

	}

	public virtual IEnumerator BeginCamera()
	{
		yield return new WaitForSeconds(3.0f);
		PlayerCamera.SetActive(true);
		FarAwayCamera.SetActiveRecursively(false);
		LeftJoystick.SetActiveRecursively(true);
	}
}

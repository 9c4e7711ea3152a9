using UnityEngine;

/// <summary>
/// All three callbacks have empty bodies, so this component has no effect.
/// </summary>
[System.Serializable]
public class GUIbuttons : MonoBehaviour
{
	public virtual void Start()
	{
	}

	// Update is called once per frame
	public virtual void Update()
	{

	}
	public virtual void OnGUI()
	{


	}
}

using UnityEngine;

[System.Serializable]
public class rayCast : MonoBehaviour
{
	public virtual void Main (){
	}
}

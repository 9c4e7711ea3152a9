using UnityEngine;

[System.Serializable]
public class loading : MonoBehaviour
{
	public virtual void Main (){
	}
}

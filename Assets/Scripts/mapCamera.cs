/*
 * Component whose Start and Update are both empty, so it does nothing.
 */
using UnityEngine;

[System.Serializable]
public class mapCamera : MonoBehaviour
{

public virtual void  Start (){
	
}

public virtual void  Update (){
	
}
}

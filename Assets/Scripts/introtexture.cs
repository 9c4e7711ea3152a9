/*
 * On Start, sets the attached GUITexture's pixel inset as fixed fractions of the current screen
 * width and height.
 */
using UnityEngine;

[System.Serializable]
public class introtexture : MonoBehaviour
{
    GUITexture introTex;
    public Texture2D bigTexture;
	// Use this for initialization
	public virtual void  Start (){
    introTex = GetComponent<GUITexture>();
	introTex.pixelInset = new Rect( -(Screen.width / 8.54f), Screen.height/4.8f, Screen.width/1.667f, Screen.height/3.75f );
	}
}

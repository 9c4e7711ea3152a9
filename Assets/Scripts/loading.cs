/*
 * Declares an empty component with no fields or methods.
 */
using UnityEngine;

[System.Serializable]
public class loading : MonoBehaviour
{
}

using UnityEngine;

/// <summary>
/// This class has no members; wrongwaytrigger enables it.
/// </summary>
[System.Serializable]
public class Point : MonoBehaviour
{
}

/*
 * Moves an object named exactly Player to the spawn point's position and rotation when it enters
 * this trigger; other colliders are ignored.
 */
using UnityEngine;

[System.Serializable]
public class fall : MonoBehaviour
{

    public Transform spawnPoint;
    public virtual void  OnTriggerEnter ( Collider collidingObject  ){
        if (collidingObject.gameObject.name == "Player"){
            collidingObject.gameObject.transform.position = spawnPoint.transform.position;
            collidingObject.gameObject.transform.rotation = spawnPoint.transform.rotation;
        }
    }
}

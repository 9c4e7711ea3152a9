/*
 * Each frame, reads the movement axes and the jump button and writes them into the CharacterMotor
 * on the same object, which Awake caches. The movement input is turned into world space by the
 * object's rotation.
 */
using System;
using UnityEngine;






[Serializable]
[RequireComponent(typeof(CharacterMotor))]
[AddComponentMenu("Character/FPS Input Controller")]
public class FPSInputController : MonoBehaviour
{
    private CharacterMotor motor;
    
    public virtual void  Awake()
    {
        motor = GetComponent<CharacterMotor>();
    }
    
    public virtual void  Update()
    {
        Vector3 directionVector = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
        if (directionVector != Vector3.zero)
        {
            float directionLength = directionVector.magnitude;
            directionVector = directionVector / directionLength;
            // Clamping keeps diagonals from going past full speed, and squaring gives finer
            // control near the centre: (0.5,0,0) becomes (0.25,0,0), and (1,0,1) becomes length 1.
            directionLength = Mathf.Min(1, directionLength);
            directionLength = directionLength * directionLength;
            directionVector = directionVector * directionLength;
        }
        motor.inputMoveDirection = transform.rotation * directionVector;
        motor.inputJump = Input.GetButton("Jump");
    }
}

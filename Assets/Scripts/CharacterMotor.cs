using System;
using UnityEngine;

/// <summary>
/// Moves the CharacterController by inputMoveDirection at walkingSpeed, jumps when inputJump is
/// set on the ground, and falls by gravity.
/// </summary>
[Serializable]
[RequireComponent(typeof(CharacterController))]
public class CharacterMotor : MonoBehaviour
{
    public Vector3 inputMoveDirection = Vector3.zero;
    
    public bool inputJump = false;
    
    public CharacterMotorSliding sliding;
    
    public float walkingSpeed = 6.0f;
    
    public float jumpSpeed = 8.0f;
    
    private float verticalSpeed;
    
    private CharacterController controller;
    
    public virtual void  Awake()
    {
        controller = GetComponent<CharacterController>();
    }
    
    public virtual void  Update()
    {
        if (controller.isGrounded)
        {
            verticalSpeed = inputJump ? jumpSpeed : 0;
        }
        verticalSpeed = verticalSpeed + (Physics.gravity.y * Time.deltaTime);
        Vector3 motion = inputMoveDirection * walkingSpeed;
        motion.y = verticalSpeed;
        controller.Move(motion * Time.deltaTime);
    }
}

/*
 * Serializable sliding settings for the character motor. The constructor defaults them to enabled,
 * speed 15, sideways control 1 and speed control 0.4.
 */
using System;
using UnityEngine;



[Serializable]
public class CharacterMotorSliding
{
    public bool enabled;
    
    public float slidingSpeed;
    
    public float sidewaysControl;
    
    public float speedControl;
    
    public CharacterMotorSliding()
    {
        this.enabled = true;
        this.slidingSpeed = 15;
        this.sidewaysControl = 1;
        this.speedControl = 0.4f;
    }
}

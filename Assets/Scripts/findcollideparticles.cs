using UnityEngine;

[System.Serializable]
  public class findcollideparticles : MonoBehaviour {
    
    public float burstEnergy = 10f;
    
    public Transform explosionObject;
    
 public virtual void  LateUpdate (){
 
    Particle[] particles = particleEmitter.particles;
        
        int[] collIndex = new int[particles.Length];
        int count = 0;
         
        // Loop on each particles
        for (int i=0; i<particleEmitter.particleCount; i++) {
        
            // Comparison is strict, so a particle with energy exactly burstEnergy is removed.
            if (particles[i].energy > burstEnergy) {
            particles[i].color = Color.yellow;
                
                    // Instantiate the explosion object at particle position
                    if (explosionObject)
                    Instantiate ( explosionObject , particles[i].position, Quaternion.identity);
                
            } else {
                // count tallies kept indexes; collIndex is sized to the whole array, so it cannot
                // overflow.
                collIndex[count++] = i;
            }
    }
        
        // throw away bursting particles
        
        Particle[] newParticles = new Particle[count];
        
        for (int j=0; j < count; j++)
            newParticles[j] = particles[collIndex[j]];
            
        // Assigning the shorter array is what drops the particles not listed in collIndex.
        particleEmitter.particles = newParticles;
    }
}

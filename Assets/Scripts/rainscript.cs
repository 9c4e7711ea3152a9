/*
 * Each LateUpdate, particles whose energy exceeds burstEnergy spawn explosionObject at their
 * position, if one is set, and are dropped.
 */
using UnityEngine;

[System.Serializable]
public class rainscript : MonoBehaviour
{
	public float burstEnergy = 10.0f;

	public Transform explosionObject;

	public virtual void LateUpdate()
	{
		Particle[] particles = this.particleEmitter.particles;

		// Sized for the full array, since at most every particle survives.
		int[] indices = new int[particles.Length];
		int count = 0;

		for (int i = 0; i < this.particleEmitter.particleCount; i++)
		{
			if ((particles[i].energy > burstEnergy))
			{
				particles[i].color = Color.yellow;

				if (explosionObject)
				{
					Object.Instantiate(explosionObject, particles[i].position, Quaternion.identity);
				}
			}
			else
			{
				indices[count++] = i;
			}
		}
		Particle[] tempParticles = new Particle[count];
		for (int j = 0; j < count; j++)
		{
			tempParticles[j] = particles[indices[j]];
		}
		// Writing back the shorter array removes the burst particles; for example, five particles
		// with two above the threshold leave three.
		this.particleEmitter.particles = tempParticles;
	}
}

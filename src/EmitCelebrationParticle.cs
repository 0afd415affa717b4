using UnityEngine;

/// <summary>
/// The burst that celebrates a finished decoration.
/// </summary>
public class EmitCelebrationParticle : Singleton<EmitCelebrationParticle>
{
    public ParticleEmitter particles;

    public void EmitTheParticles()
    {
        particles.Emit();
    }
}

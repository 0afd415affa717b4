using UnityEngine;

/// <summary>
/// The sparkle that marks a finished step or a chosen item.
/// </summary>
public class EmitShineParticles : Singleton<EmitShineParticles>
{
    public ParticleEmitter particles;

    public void EmitTheParticles()
    {
        particles.Emit();
    }
}

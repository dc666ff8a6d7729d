/*
 * Declares a LateUpdate hook that receives the owning ParticleSystemModCollection.
 */
namespace JALTETOR
{
    public interface IParticleSystemMod
    {
        void LateUpdate(ParticleSystemModCollection owner);
    }
}

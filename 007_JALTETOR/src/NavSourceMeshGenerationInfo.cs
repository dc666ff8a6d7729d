/*
 * Counters for generated source meshes: how many, plus total, minimum and maximum generation time
 * in milliseconds.
 */
using BELLENO.Core.Navigation;

namespace JALTETOR
{
    public class NavSourceMeshGenerationInfo
    {
        public int NumMeshesGenerated;
        public double TotalMeshGenerationTimeMs;
        public double MinMeshGenerationTimeMs;
        public double MaxMeshGenerationTimeMs;
    }
}

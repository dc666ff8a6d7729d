// Stand-in for the Entities.ForEach code-generation helper LambdaParameterValueProvider_ManagedComponentData, not the real one: only the members this project calls.
namespace Unity.Entities.CodeGeneratedJobForEach
{
    public struct LambdaParameterValueProvider_ManagedComponentData<T> where T : class
    {
        public struct Runtime
        {
        }
    }
}

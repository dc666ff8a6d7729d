// Stand-in for Unity.Entities' SystemBase, not the real one: only the members this project calls.
using System;
using Unity.Jobs;

namespace Unity.Entities
{
    /// <summary>A system whose OnUpdate runs on the main thread; its jobs run at once.</summary>
    public abstract class SystemBase : ComponentSystemBase
    {
        protected ForEachLambdaJobDescription Entities => new ForEachLambdaJobDescription(this);

        protected JobHandle Dependency { get; set; }

        protected abstract void OnUpdate();

        public override void Update()
        {
            if (!BeforeUpdate())
                return;
            OnUpdate();
            Dependency.Complete();
            AfterUpdate();
        }

        protected void CompleteDependency() => Dependency.Complete();

        public T GetComponent<T>(Entity entity) where T : struct, IComponentData => EntityManager.GetComponentData<T>(entity);

        public void SetComponent<T>(Entity entity, T component) where T : struct, IComponentData => EntityManager.SetComponentData(entity, component);

        public bool HasComponent<T>(Entity entity) where T : struct, IComponentData => EntityManager.HasComponent<T>(entity);

        public DynamicBuffer<T> GetBuffer<T>(Entity entity, bool isReadOnly = false) where T : struct, IBufferElementData => EntityManager.GetBuffer<T>(entity, isReadOnly);

        public bool HasBuffer<T>(Entity entity) where T : struct, IBufferElementData => EntityManager.HasBuffer<T>(entity);
    }
}

// Stand-in for Unity.Entities' Entities.ForEach description, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;
using Unity.Entities.UniversalDelegates;
using Unity.Jobs;

namespace Unity.Entities
{
    /// <summary>
    /// Entities.With...().ForEach(lambda).Run()/Schedule(): the lambda runs at once, on the calling
    /// thread, for each entity that holds the lambda's component types and the With... filters.
    /// </summary>
    public struct ForEachLambdaJobDescription
    {
        sealed class State
        {
            public SystemBase System;
            public EntityQuery Query;
            public Action<EntityStore, Entity, int> Body;
        }

        readonly State m_State;

        internal ForEachLambdaJobDescription(SystemBase system)
        {
            m_State = new State { System = system, Query = new EntityQuery(system.EntityManager.Store) };
        }

        void Use<T>()
        {
            var type = LambdaParameter<T>.ComponentType;
            if (type != null && !m_State.Query.AllTypes.Contains(type))
                m_State.Query.AllTypes.Add(type);
        }

        void Add<T>(List<Type> into)
        {
            if (!into.Contains(typeof(T)))
                into.Add(typeof(T));
        }

        public ForEachLambdaJobDescription WithAll<T>()
        {
            Add<T>(m_State.Query.AllTypes);
            return this;
        }

        public ForEachLambdaJobDescription WithAll<T1, T2>() => WithAll<T1>().WithAll<T2>();

        public ForEachLambdaJobDescription WithAll<T1, T2, T3>() => WithAll<T1>().WithAll<T2>().WithAll<T3>();

        public ForEachLambdaJobDescription WithAny<T>()
        {
            Add<T>(m_State.Query.AnyTypes);
            return this;
        }

        public ForEachLambdaJobDescription WithAny<T1, T2>() => WithAny<T1>().WithAny<T2>();

        public ForEachLambdaJobDescription WithAny<T1, T2, T3>() => WithAny<T1>().WithAny<T2>().WithAny<T3>();

        public ForEachLambdaJobDescription WithNone<T>()
        {
            Add<T>(m_State.Query.NoneTypes);
            return this;
        }

        public ForEachLambdaJobDescription WithNone<T1, T2>() => WithNone<T1>().WithNone<T2>();

        public ForEachLambdaJobDescription WithNone<T1, T2, T3>() => WithNone<T1>().WithNone<T2>().WithNone<T3>();

        public ForEachLambdaJobDescription WithChangeFilter<T>() => this;

        public ForEachLambdaJobDescription WithChangeFilter<T1, T2>() => this;

        public ForEachLambdaJobDescription WithSharedComponentFilter<T>(T sharedComponent) where T : struct, ISharedComponentData
        {
            m_State.Query.SetSharedComponentFilter(sharedComponent);
            return this;
        }

        public ForEachLambdaJobDescription WithEntityQueryOptions(EntityQueryOptions options)
        {
            m_State.Query.Options = options;
            return this;
        }

        public ForEachLambdaJobDescription WithStoreEntityQueryInField(ref EntityQuery query)
        {
            query = m_State.Query;
            return this;
        }

        public ForEachLambdaJobDescription WithoutBurst() => this;

        public ForEachLambdaJobDescription WithStructuralChanges() => this;

        public ForEachLambdaJobDescription WithName(string name) => this;

        public ForEachLambdaJobDescription WithReadOnly<T>(T capturedVariable) => this;

        public ForEachLambdaJobDescription WithDisposeOnCompletion<T>(T capturedVariable) => this;

        public ForEachLambdaJobDescription ForEach<T0>(R<T0> codeToRun)
        {
            Use<T0>();
            m_State.Body = (store, entity, index) =>
            {
                var a0 = LambdaParameter<T0>.Get(store, entity, index);
                codeToRun(ref a0);
                LambdaParameter<T0>.Set(store, entity, a0);
            };
            return this;
        }

        public ForEachLambdaJobDescription ForEach<T0, T1>(RR<T0, T1> codeToRun)
        {
            Use<T0>(); Use<T1>();
            m_State.Body = (store, entity, index) =>
            {
                var a0 = LambdaParameter<T0>.Get(store, entity, index);
                var a1 = LambdaParameter<T1>.Get(store, entity, index);
                codeToRun(ref a0, ref a1);
                LambdaParameter<T0>.Set(store, entity, a0);
                LambdaParameter<T1>.Set(store, entity, a1);
            };
            return this;
        }

        public ForEachLambdaJobDescription ForEach<T0, T1, T2>(RRR<T0, T1, T2> codeToRun)
        {
            Use<T0>(); Use<T1>(); Use<T2>();
            m_State.Body = (store, entity, index) =>
            {
                var a0 = LambdaParameter<T0>.Get(store, entity, index);
                var a1 = LambdaParameter<T1>.Get(store, entity, index);
                var a2 = LambdaParameter<T2>.Get(store, entity, index);
                codeToRun(ref a0, ref a1, ref a2);
                LambdaParameter<T0>.Set(store, entity, a0);
                LambdaParameter<T1>.Set(store, entity, a1);
                LambdaParameter<T2>.Set(store, entity, a2);
            };
            return this;
        }

        public ForEachLambdaJobDescription ForEach<T0, T1, T2, T3>(RRRR<T0, T1, T2, T3> codeToRun)
        {
            Use<T0>(); Use<T1>(); Use<T2>(); Use<T3>();
            m_State.Body = (store, entity, index) =>
            {
                var a0 = LambdaParameter<T0>.Get(store, entity, index);
                var a1 = LambdaParameter<T1>.Get(store, entity, index);
                var a2 = LambdaParameter<T2>.Get(store, entity, index);
                var a3 = LambdaParameter<T3>.Get(store, entity, index);
                codeToRun(ref a0, ref a1, ref a2, ref a3);
                LambdaParameter<T0>.Set(store, entity, a0);
                LambdaParameter<T1>.Set(store, entity, a1);
                LambdaParameter<T2>.Set(store, entity, a2);
                LambdaParameter<T3>.Set(store, entity, a3);
            };
            return this;
        }

        public ForEachLambdaJobDescription ForEach<T0>(V<T0> codeToRun)
        {
            Use<T0>();
            m_State.Body = (store, entity, index) =>
            {
                var a0 = LambdaParameter<T0>.Get(store, entity, index);
                codeToRun(a0);
            };
            return this;
        }

        public ForEachLambdaJobDescription ForEach<T0, T1>(VR<T0, T1> codeToRun)
        {
            Use<T0>(); Use<T1>();
            m_State.Body = (store, entity, index) =>
            {
                var a0 = LambdaParameter<T0>.Get(store, entity, index);
                var a1 = LambdaParameter<T1>.Get(store, entity, index);
                codeToRun(a0, ref a1);
                LambdaParameter<T1>.Set(store, entity, a1);
            };
            return this;
        }

        public ForEachLambdaJobDescription ForEach<T0, T1, T2>(VRR<T0, T1, T2> codeToRun)
        {
            Use<T0>(); Use<T1>(); Use<T2>();
            m_State.Body = (store, entity, index) =>
            {
                var a0 = LambdaParameter<T0>.Get(store, entity, index);
                var a1 = LambdaParameter<T1>.Get(store, entity, index);
                var a2 = LambdaParameter<T2>.Get(store, entity, index);
                codeToRun(a0, ref a1, ref a2);
                LambdaParameter<T1>.Set(store, entity, a1);
                LambdaParameter<T2>.Set(store, entity, a2);
            };
            return this;
        }

        public ForEachLambdaJobDescription ForEach<T0, T1, T2>(VRV<T0, T1, T2> codeToRun)
        {
            Use<T0>(); Use<T1>(); Use<T2>();
            m_State.Body = (store, entity, index) =>
            {
                var a0 = LambdaParameter<T0>.Get(store, entity, index);
                var a1 = LambdaParameter<T1>.Get(store, entity, index);
                var a2 = LambdaParameter<T2>.Get(store, entity, index);
                codeToRun(a0, ref a1, a2);
                LambdaParameter<T1>.Set(store, entity, a1);
            };
            return this;
        }

        public ForEachLambdaJobDescription ForEach<T0, T1, T2, T3>(VRRR<T0, T1, T2, T3> codeToRun)
        {
            Use<T0>(); Use<T1>(); Use<T2>(); Use<T3>();
            m_State.Body = (store, entity, index) =>
            {
                var a0 = LambdaParameter<T0>.Get(store, entity, index);
                var a1 = LambdaParameter<T1>.Get(store, entity, index);
                var a2 = LambdaParameter<T2>.Get(store, entity, index);
                var a3 = LambdaParameter<T3>.Get(store, entity, index);
                codeToRun(a0, ref a1, ref a2, ref a3);
                LambdaParameter<T1>.Set(store, entity, a1);
                LambdaParameter<T2>.Set(store, entity, a2);
                LambdaParameter<T3>.Set(store, entity, a3);
            };
            return this;
        }

        public ForEachLambdaJobDescription ForEach<T0, T1, T2, T3, T4>(VRRRR<T0, T1, T2, T3, T4> codeToRun)
        {
            Use<T0>(); Use<T1>(); Use<T2>(); Use<T3>(); Use<T4>();
            m_State.Body = (store, entity, index) =>
            {
                var a0 = LambdaParameter<T0>.Get(store, entity, index);
                var a1 = LambdaParameter<T1>.Get(store, entity, index);
                var a2 = LambdaParameter<T2>.Get(store, entity, index);
                var a3 = LambdaParameter<T3>.Get(store, entity, index);
                var a4 = LambdaParameter<T4>.Get(store, entity, index);
                codeToRun(a0, ref a1, ref a2, ref a3, ref a4);
                LambdaParameter<T1>.Set(store, entity, a1);
                LambdaParameter<T2>.Set(store, entity, a2);
                LambdaParameter<T3>.Set(store, entity, a3);
                LambdaParameter<T4>.Set(store, entity, a4);
            };
            return this;
        }

        public ForEachLambdaJobDescription ForEach<T0, T1, T2, T3, T4, T5>(VRRRRR<T0, T1, T2, T3, T4, T5> codeToRun)
        {
            Use<T0>(); Use<T1>(); Use<T2>(); Use<T3>(); Use<T4>(); Use<T5>();
            m_State.Body = (store, entity, index) =>
            {
                var a0 = LambdaParameter<T0>.Get(store, entity, index);
                var a1 = LambdaParameter<T1>.Get(store, entity, index);
                var a2 = LambdaParameter<T2>.Get(store, entity, index);
                var a3 = LambdaParameter<T3>.Get(store, entity, index);
                var a4 = LambdaParameter<T4>.Get(store, entity, index);
                var a5 = LambdaParameter<T5>.Get(store, entity, index);
                codeToRun(a0, ref a1, ref a2, ref a3, ref a4, ref a5);
                LambdaParameter<T1>.Set(store, entity, a1);
                LambdaParameter<T2>.Set(store, entity, a2);
                LambdaParameter<T3>.Set(store, entity, a3);
                LambdaParameter<T4>.Set(store, entity, a4);
                LambdaParameter<T5>.Set(store, entity, a5);
            };
            return this;
        }

        public ForEachLambdaJobDescription ForEach<T0, T1, T2, T3>(VRVR<T0, T1, T2, T3> codeToRun)
        {
            Use<T0>(); Use<T1>(); Use<T2>(); Use<T3>();
            m_State.Body = (store, entity, index) =>
            {
                var a0 = LambdaParameter<T0>.Get(store, entity, index);
                var a1 = LambdaParameter<T1>.Get(store, entity, index);
                var a2 = LambdaParameter<T2>.Get(store, entity, index);
                var a3 = LambdaParameter<T3>.Get(store, entity, index);
                codeToRun(a0, ref a1, a2, ref a3);
                LambdaParameter<T1>.Set(store, entity, a1);
                LambdaParameter<T3>.Set(store, entity, a3);
            };
            return this;
        }

        public ForEachLambdaJobDescription ForEach<T0, T1, T2>(VVR<T0, T1, T2> codeToRun)
        {
            Use<T0>(); Use<T1>(); Use<T2>();
            m_State.Body = (store, entity, index) =>
            {
                var a0 = LambdaParameter<T0>.Get(store, entity, index);
                var a1 = LambdaParameter<T1>.Get(store, entity, index);
                var a2 = LambdaParameter<T2>.Get(store, entity, index);
                codeToRun(a0, a1, ref a2);
                LambdaParameter<T2>.Set(store, entity, a2);
            };
            return this;
        }

        public ForEachLambdaJobDescription ForEach<T0, T1, T2, T3>(VVRR<T0, T1, T2, T3> codeToRun)
        {
            Use<T0>(); Use<T1>(); Use<T2>(); Use<T3>();
            m_State.Body = (store, entity, index) =>
            {
                var a0 = LambdaParameter<T0>.Get(store, entity, index);
                var a1 = LambdaParameter<T1>.Get(store, entity, index);
                var a2 = LambdaParameter<T2>.Get(store, entity, index);
                var a3 = LambdaParameter<T3>.Get(store, entity, index);
                codeToRun(a0, a1, ref a2, ref a3);
                LambdaParameter<T2>.Set(store, entity, a2);
                LambdaParameter<T3>.Set(store, entity, a3);
            };
            return this;
        }

        public ForEachLambdaJobDescription ForEach<T0, T1, T2, T3, T4>(VVRRR<T0, T1, T2, T3, T4> codeToRun)
        {
            Use<T0>(); Use<T1>(); Use<T2>(); Use<T3>(); Use<T4>();
            m_State.Body = (store, entity, index) =>
            {
                var a0 = LambdaParameter<T0>.Get(store, entity, index);
                var a1 = LambdaParameter<T1>.Get(store, entity, index);
                var a2 = LambdaParameter<T2>.Get(store, entity, index);
                var a3 = LambdaParameter<T3>.Get(store, entity, index);
                var a4 = LambdaParameter<T4>.Get(store, entity, index);
                codeToRun(a0, a1, ref a2, ref a3, ref a4);
                LambdaParameter<T2>.Set(store, entity, a2);
                LambdaParameter<T3>.Set(store, entity, a3);
                LambdaParameter<T4>.Set(store, entity, a4);
            };
            return this;
        }

        public ForEachLambdaJobDescription ForEach<T0, T1, T2, T3, T4, T5>(VVRRRR<T0, T1, T2, T3, T4, T5> codeToRun)
        {
            Use<T0>(); Use<T1>(); Use<T2>(); Use<T3>(); Use<T4>(); Use<T5>();
            m_State.Body = (store, entity, index) =>
            {
                var a0 = LambdaParameter<T0>.Get(store, entity, index);
                var a1 = LambdaParameter<T1>.Get(store, entity, index);
                var a2 = LambdaParameter<T2>.Get(store, entity, index);
                var a3 = LambdaParameter<T3>.Get(store, entity, index);
                var a4 = LambdaParameter<T4>.Get(store, entity, index);
                var a5 = LambdaParameter<T5>.Get(store, entity, index);
                codeToRun(a0, a1, ref a2, ref a3, ref a4, ref a5);
                LambdaParameter<T2>.Set(store, entity, a2);
                LambdaParameter<T3>.Set(store, entity, a3);
                LambdaParameter<T4>.Set(store, entity, a4);
                LambdaParameter<T5>.Set(store, entity, a5);
            };
            return this;
        }

        /// <summary>Runs the lambda for each matching entity; an entity changed by an earlier call so that it no longer matches is skipped.</summary>
        public void Run()
        {
            var state = m_State;
            if (state.Body == null)
                throw new InvalidOperationException("Entities.ForEach needs a lambda before Run/Schedule.");
            state.System.RegisterQuery(state.Query);
            var store = state.Query.Store;
            var entities = state.Query.Entities();
            for (int i = 0; i < entities.Count; i++)
            {
                if (state.Query.Matches(entities[i]))
                    state.Body(store, entities[i], i);
            }
        }

        public JobHandle Schedule()
        {
            Run();
            return default;
        }

        public JobHandle Schedule(JobHandle dependency)
        {
            Run();
            return default;
        }

        public JobHandle ScheduleParallel()
        {
            Run();
            return default;
        }

        public JobHandle ScheduleParallel(JobHandle dependency)
        {
            Run();
            return default;
        }
    }
}

// Stand-in for Unity.Entities' Entities.ForEach description, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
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

        /// <summary>
        /// Every entity passes. Unity runs the lambda only over chunks whose component changed
        /// since the system last ran.
        /// </summary>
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

        /// <summary>The field holds the query made at the system's creation (see CreateQueries); this ForEach runs over it, with the filters set on it.</summary>
        public ForEachLambdaJobDescription WithStoreEntityQueryInField(ref EntityQuery query)
        {
            if (query != null && query.Store == m_State.Query.Store)
                m_State.Query = query;
            else
                query = m_State.Query;
            return this;
        }

        public ForEachLambdaJobDescription WithoutBurst() => this;

        /// <summary>
        /// Structural changes inside the lambda are always allowed here and apply at once. Unity
        /// rejects them unless this is called.
        /// </summary>
        public ForEachLambdaJobDescription WithStructuralChanges() => this;

        public ForEachLambdaJobDescription WithName(string name) => this;

        public ForEachLambdaJobDescription WithReadOnly<T>(T capturedVariable) => this;

        /// <summary>
        /// The captured value is never disposed here. Unity disposes it once the job completes.
        /// </summary>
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

        static readonly Dictionary<short, OpCode> s_OpCodes = typeof(OpCodes).GetFields(BindingFlags.Public | BindingFlags.Static)
            .Select(f => (OpCode)f.GetValue(null)).ToDictionary(o => o.Value);

        /// <summary>
        /// What Unity's code generation does before a system's OnCreate: each Entities.ForEach written in the system's
        /// methods gets its query from its With... calls and its lambda's parameters, registered with the system (so that
        /// the system runs only once one of them matches an entity) and stored in the field given to
        /// WithStoreEntityQueryInField. Read here from the methods' IL, in the order the calls are written.
        /// </summary>
        internal static void CreateQueries(ComponentSystemBase system)
        {
            var entities = typeof(SystemBase).GetProperty("Entities", BindingFlags.Instance | BindingFlags.NonPublic).GetMethod;
            for (var type = system.GetType(); type != null && type.Assembly != typeof(SystemBase).Assembly; type = type.BaseType)
            {
                var typeArgs = type.IsGenericType ? type.GetGenericArguments() : null;
                foreach (var method in type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var il = method.GetMethodBody()?.GetILAsByteArray();
                    if (il == null)
                        continue;
                    var methodArgs = method.IsGenericMethod ? method.GetGenericArguments() : null;
                    EntityQuery query = null;
                    var fields = new List<FieldInfo>();
                    FieldInfo lastField = null;
                    int lastInt = 0;
                    for (int at = 0; at < il.Length;)
                    {
                        short value = il[at] == 0xFE ? (short)(0xFE00 | il[at + 1]) : il[at];
                        var op = s_OpCodes[value];
                        at += op.Size;
                        int token = at + 4 <= il.Length ? BitConverter.ToInt32(il, at) : 0;
                        if (op == OpCodes.Ldflda || op == OpCodes.Ldsflda)
                            lastField = method.Module.ResolveField(token, typeArgs, methodArgs);
                        else if (op == OpCodes.Ldc_I4 || op == OpCodes.Ldc_I4_S)
                            lastInt = op == OpCodes.Ldc_I4 ? token : (sbyte)il[at];
                        else if (op.Value >= OpCodes.Ldc_I4_M1.Value && op.Value <= OpCodes.Ldc_I4_8.Value)
                            lastInt = op.Value - OpCodes.Ldc_I4_0.Value;
                        else if ((op == OpCodes.Call || op == OpCodes.Callvirt) && method.Module.ResolveMethod(token, typeArgs, methodArgs) is MethodInfo called)
                        {
                            if (called == entities)
                            {
                                query = new EntityQuery(system.EntityManager.Store);
                                fields.Clear();
                            }
                            else if (query != null && called.DeclaringType == typeof(ForEachLambdaJobDescription))
                            {
                                var args = called.IsGenericMethod ? called.GetGenericArguments() : Type.EmptyTypes;
                                switch (called.Name)
                                {
                                    case nameof(WithAll): AddTypes(args, query.AllTypes); break;
                                    case nameof(WithAny): AddTypes(args, query.AnyTypes); break;
                                    case nameof(WithNone): AddTypes(args, query.NoneTypes); break;
                                    case nameof(WithEntityQueryOptions): query.Options = (EntityQueryOptions)lastInt; break;
                                    case nameof(WithStoreEntityQueryInField): fields.Add(lastField); break;
                                    case nameof(ForEach):
                                        AddTypes(args.Select(t => (Type)typeof(LambdaParameter<>).MakeGenericType(t).GetField(nameof(LambdaParameter<int>.ComponentType)).GetValue(null))
                                            .Where(t => t != null).ToArray(), query.AllTypes);
                                        break;
                                    case nameof(Run): case nameof(Schedule): case nameof(ScheduleParallel):
                                        query = system.RegisterQuery(query);
                                        foreach (var field in fields)
                                            field.SetValue(system, query);
                                        query = null;
                                        break;
                                }
                            }
                        }
                        at += op.OperandType switch
                        {
                            OperandType.InlineNone => 0,
                            OperandType.ShortInlineBrTarget or OperandType.ShortInlineI or OperandType.ShortInlineVar => 1,
                            OperandType.InlineVar => 2,
                            OperandType.InlineI8 or OperandType.InlineR => 8,
                            OperandType.InlineSwitch => 4 + 4 * token,
                            _ => 4,
                        };
                    }
                }
            }
        }

        static void AddTypes(Type[] types, List<Type> into)
        {
            foreach (var type in types)
                if (!into.Contains(type))
                    into.Add(type);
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

        /// <summary>
        /// The lambda runs at once on the calling thread, and a default handle comes back. Unity
        /// schedules a job and returns its handle.
        /// </summary>
        public JobHandle Schedule()
        {
            Run();
            return default;
        }

        /// <summary>
        /// The dependency is ignored. Nothing is waited on, since no job runs.
        /// </summary>
        public JobHandle Schedule(JobHandle dependency)
        {
            Run();
            return default;
        }

        /// <summary>
        /// Unlike Unity, this does not spread the work over worker threads. Every entity is handled
        /// in turn on the calling thread.
        /// </summary>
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

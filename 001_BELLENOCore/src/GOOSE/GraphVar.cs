/*
 * Wraps references to a graph's typed variables and converts them into blittable structs.
 * DynamicVar<T,E> holds the shared logic: it is linked when the subclass's serialized reference is
 * set, and it always reports itself dynamic. RefreshStaticReferences reflects over the graph
 * definition's public variable fields and gathers same-typed, same-named dynamic variables from
 * the variable tree. It then re-points matching references in the tree's groups at the first of
 * them. Each typed subclass copies link state, name hash and fixed value into its blittable.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
using UnityEngine.UI;

using Unity.Entities;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Mathematics;

using BELLENO.Core.Entities;

namespace BELLENO.Core.GOOSE
{
    [Serializable()]
    public class SharedConstString : StaticString { }



    [Serializable()]
    public abstract class DynamicVar<T, E> : DynamicVar, IVar<T> 
    where T : struct
    where E : struct, IGraphVarBufferElementData<T>
    {
        /// <summary>
        /// Hides the base Get with a typed read: the value stored for the entity in _ddata is cast
        /// to T.
        /// </summary>
        public new T Get(Entity entity) => (T)_ddata[entity];

        /// <summary>
        /// Empty when the graph's VarIndices hold no entry for this variable's name hash; context
        /// must be non-null, as it is read without a check.
        /// </summary>
        public new bool IsEmpty(GraphDefinition context) => context.VarIndices.ContainsKey(GraphVar.GenerateNameHash(this)) == false;

        /// <summary>
        /// Scratch list shared by RefreshStaticReferences; it is a static in a generic class, so
        /// each closed DynamicVar&lt;T,E&gt; has its own.
        /// </summary>
        private static List<IGraphVar> _candidates { get; set; } = new List<IGraphVar>();

        public override IGraphVar Reference => ReferenceInternal;

        // A dynamic variable is set when it refers to a graph variable, and is named after it.
        public bool IsNotNull => Reference != null;
        public bool IsDynamic => true;
        public string GetName() => Reference?.Name;
        protected abstract GraphVar<T, E> ReferenceInternal { get; }
       
        public static void RefreshStaticReferences(GraphDefinition graph)
        {
            // Reflects over the declared GraphDefinition type, so only its public fields are
            // visited, not fields that a subclass of the passed graph adds.
            var vars = typeof(GraphDefinition).GetFields();
            foreach (var item in vars)
            {
                // Fields whose declared type cannot hold an IGraphVar are skipped, as are fields
                // that are null on this graph.
                if (typeof(IGraphVar).IsAssignableFrom(item.FieldType) == false)
                    continue;
                
                var v = item.GetValue(graph) as IGraphVar;
                if (v == null)
                    continue;
                
                _candidates.Clear();
                FindFirstReference(v);
            }

            // Local Funcs

            void FindFirstReference(IGraphVar varToCheck)
            {
                var name = varToCheck.Name;
                var lastOr = graph.VariableTree.LastOr;
                // Candidates come only from direct children of GraphAndGroup nodes under the
                // tree's last Or node.
                var vars = lastOr.Childs.OfType<GraphAndGroup>().SelectMany(g => g.Childs).OfType<IGraphVar>();
                
                // Fetch all candidate GraphVars
                foreach (var item in vars)
                {
                    if (item is DynamicVar == false)
                        continue;

                    // GetType compares exact runtime types, so a subclass of the checked
                    // variable's type does not match.
                    if (item.GetType() != varToCheck.GetType())         // types mismatch
                        continue;

                    if (item.Name != name)                     // names mismatch
                        continue;

                    // Candidates keep enumeration order; the first one added becomes the shared
                    // reference below.
                    _candidates.Add(item);
                }


                // Confirm first reference
                var root = lastOr.Root<IGraphEntity>();
                // Walks down from the root, entering only GraphAndGroup nodes; the leaf callback
                // visits their elements.
                root.TraverseRecursive<IGraphEntity>
                (e => 
                    {
                        if (e is GraphAndGroup)
                            return TraverseAction.GoInside;
                        else 
                            return TraverseAction.Skip;
                    },
                    (path, node, indexInLeaf) =>
                    {
                        var e = node.Element;

                        var serializableVar = varToCheck.GetSerializable();

                        var gvr = e as IGraphVarRef;
                        // Each reference whose Var is the checked variable's serializable form is
                        // re-pointed at the first candidate's, so all such references share one
                        // variable.
                        if (gvr != null)
                            if (gvr.Var == serializableVar)
                            {
                                var reference = (DynamicVar)_candidates.First();
                                gvr.Var = (IGraphVar)reference.GetSerializable();
                            }
                    }
                );
            }
        }

    }


    [Serializable()]
    public class DynamicVector3 : DynamicVar<float3, EDBVector3>, IVector3, IBlittable<Vector3Blittable>
    {
        /// <summary>
        /// SerializeReference stores the variable as a managed reference rather than a copied
        /// value, keeping its runtime subtype.
        /// </summary>
        [SerializeField][SerializeReference] private GraphVector3 _reference;
        protected override GraphVar<float3, EDBVector3> ReferenceInternal => _reference;

        [SerializeField] public Vector3Blittable _processed;
        public Vector3Blittable CreateBlittable()
        {
            // A linked vector copies its reference's dynamic flag, its name hash as IndexInBuffer
            // and its fixed value; an unlinked one gives IsNotNull false, index -1 and a zero
            // vector.
            var blittable = new Vector3Blittable
            {
                IsNotNull     = _reference != null,
                IsDynamic     = (_reference != null) && (_reference.IsDynamic), // do not serialize
                IndexInBuffer = _reference != null ? _reference.NameHash : -1, // do not serialize.
                StaticValue   = _reference != null ? _reference.StaticValue : default(float3), // store this instead of serializing the full _reference
            };

            return blittable;
        }

        /// <summary>
        /// Whether the vector is read from a graph variable rather than fixed.
        /// </summary>
        public bool NeedToGetExternalVariable() => _reference != null && _reference.IsDynamic;

        /// <summary>
        /// This variable, as the task reads the vector from it.
        /// </summary>
        public IBlittable<Vector3Blittable> Blittable => this;

        /// <summary>
        /// The kind of variable the vector comes from and its index among the graph's variables
        /// (-1 when the graph has none of its name).
        /// </summary>
        public void FillBlittableStruct(GraphDefinition graph, out VarType source, out int vectorVarIdx)
        {
            source = VarType.Vector3;
            // Stays -1 when the graph, its variables or the reference's name is missing, or when
            // no name matches; FindIndex takes the first match.
            vectorVarIdx = -1;
            string name = ReferenceName;
            if (graph?.Variables == null || name == null)
                return;
            vectorVarIdx = graph.Variables.FindIndex(v => v != null && v.Name == name);
        }
    }

    [Serializable()]
    public class DynamicInt : DynamicVar<int, EDBInt>, IInt, IBlittable<IntBlittable>
    {
        [SerializeField][SerializeReference] private GraphInt _reference;
        protected override GraphVar<int, EDBInt> ReferenceInternal => _reference;
       
        public IntBlittable CreateBlittable()
        {
            // Unlike the vector and float forms, an unlinked int gets index 0 rather than -1;
            // IsNotNull false marks it as unlinked.
            var blittable = new IntBlittable
            {
                IsNotNull     = _reference != null,
                IsDynamic     = _reference != null ? _reference.IsDynamic : false, // do not serialize
                IndexInBuffer = _reference != null ? _reference.NameHash : 0, // do not serialize.
                StaticValue   = _reference != null ? _reference.StaticValue : 0, // store this instead of serializing the full _reference
            };

            return blittable;
        }
    }


    [Serializable()]
    public class DynamicFloat : DynamicVar<float, EDBFloat>, IFloat, IBlittable<FloatBlittable>
    {
        [SerializeField][SerializeReference] private GraphFloat _reference;
        protected override GraphVar<float, EDBFloat> ReferenceInternal => _reference;

        public FloatBlittable CreateBlittable()
        {
            // For example, linked to a non-dynamic float holding 2.5, this yields IsNotNull true,
            // IsDynamic false, IndexInBuffer its name hash and StaticValue 2.5.
            var blittable = new FloatBlittable
            {
                IsNotNull     = _reference != null,
                IsDynamic     = _reference != null ? _reference.IsDynamic : false, // do not serialize
                IndexInBuffer = _reference != null ? _reference.NameHash : -1, // do not serialize.
                StaticValue   = _reference != null ? _reference.StaticValue : 0f, // store this instead of serializing the full _reference
            };

            return blittable;
        }
    }


    [Serializable()]
    public class DynamicBool : DynamicVar<bool, EDBBool>, IBool, IBlittable<BoolBlittable>
    {
        [SerializeField][SerializeReference] private GraphBool _reference;
        protected override GraphVar<bool, EDBBool> ReferenceInternal => _reference;

        public BoolBlittable CreateBlittable()
        {
           var blittable = new BoolBlittable
            {
                IsNotNull     = _reference != null,
                IsDynamic     = _reference != null ? _reference.IsDynamic : false, // do not serialize
                IndexInBuffer = _reference != null ? _reference.NameHash : 0, // do not serialize.
                StaticValue   = _reference != null ? _reference.StaticValue : false, // store this instead of serializing the full _reference
            };

            return blittable;
        }
    }
}

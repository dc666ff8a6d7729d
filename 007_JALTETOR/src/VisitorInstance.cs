/*
 * Runs a visitor character at runtime, built on a VisitorDefinition. Its name comes from the
 * definition when the visitor is unique and is generated otherwise. Object and entity creation are
 * no-ops here. The definition's status effects are added to the entity's StatusEffect buffer on
 * request and removed again in Destroy. GOOSE graph swaps keep the previous graph in
 * LastLogicGraph, rebuild the variable buffer from the new graph and replace the LogicGraphData
 * component.
 */
using JALTETOR.UI;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Mathematics;
using UnityEngine;

namespace JALTETOR
{
    public partial class VisitorInstance : CharacterInstance
    {
        public VisitorDefinition Definition;

        public GraphDefinition LastLogicGraph;
        
        public bool UseSimpleInspector;
        public bool HasBeenEvicted;

        public override CharacterDefinition CharacterDefinition
        {
            get { return Definition; }
        }

        /// <summary>
        /// A missing definition yields a placeholder name. Unique visitors use the definition's
        /// Name, while other visitors sharing one definition each get a generated name.
        /// </summary>
        protected override string CreateName()
        {
            if (Definition == null)
            {
                return "Invalid Visitor";
            }
            
            if (Definition.IsUnique)
            {
                return Definition.Name.ToString();    
            }

            return NameGiverUtil.GenerateName();
        }

        /// <summary>
        /// Visitors shown with the simple inspector never show the going-to-room status icon.
        /// </summary>
        public override bool ShouldShowGoingToRoomStatusIcon
        {
            get { return !UseSimpleInspector; }
        }

        public override void CreateObject()
        {
            // Never create objects for visitors, handled by the character spawning script
        }

        public override void CreateEntity(Vector3 position, Quaternion rotation)
        {
            // Never create entities for visitors, handled by the character spawning script
        }

        // These effects will be removed when the unique visitor leaves the campus, they need to be added here and not 
        // via an event, since an event is only used once on a character, but these effects need to be reapplied
        // when they come back to the campus (which is only when they are in an event)
        public void AddInitialStatusEffects()
        {
            if (Definition.StatusEffects != null)
            {
                // Reuses the existing StatusEffect buffer or adds one. Each appended effect takes
                // its Duration from the looked-up definition.
                DynamicBuffer<StatusEffect> effectBuffer = table.HasComponent<StatusEffect>(CharacterStateComponent.Self)
                    ? table.GetBuffer<StatusEffect>(CharacterStateComponent.Self)
                    : table.AddBuffer<StatusEffect>(CharacterStateComponent.Self);

                CharacterStatusEffectDatabase db = GameData.Instance.Database.CharacterStatusEffectsDatabase;
                for (int i = 0; i < Definition.StatusEffects.Length; i++)
                {
                    StatusEffect effect = new StatusEffect();
                    effect.Definition = db.Find(Definition.StatusEffects[i]);
                    effect.Applier = CharacterStateComponent.Self;
                    effect.Duration = effect.Definition.Duration;
                    effectBuffer.Add(effect);
                }
            }
        }
        
        public void RemoveInitialStatusEffects()
        {
            if (Definition.StatusEffects != null)
            {
                // GetBuffer expects the StatusEffect buffer to already exist whenever
                // StatusEffects is set.
                DynamicBuffer<StatusEffect> effectBuffer =
                    table.GetBuffer<StatusEffect>(CharacterStateComponent.Self);

                CharacterStatusEffectDatabase db = GameData.Instance.Database.CharacterStatusEffectsDatabase;
                // Walks backwards because RemoveAtSwapBack moves the last element into slot i.
                // Example: in [A, B, C], removing A at index 0 puts C there, but C at index 2 was
                // already checked.
                for (int i = effectBuffer.Length - 1; i >= 0; i--)
                {
                    StatusEffect effect = effectBuffer[i];
                    for (int j = 0; j < Definition.StatusEffects.Length; j++)
                    {
                        CharacterStatusEffectBaseDefinition se =
                            db.Find(Definition.StatusEffects[j]);
                        if (se == effect.Definition)
                        {
                            effectBuffer.RemoveAtSwapBack(i);
                        }
                    }
                }
            }
        }

        public override void Destroy()
        {
            // Strips the definition's effects before the base teardown runs.
            RemoveInitialStatusEffects();
            
            base.Destroy();
        }
        
        /// <summary>
        /// Returns true only when the visitor has a CampusVisitor component tied to an event other
        /// than the one given. Without that component it returns false.
        /// </summary>
        public bool IsActiveInOtherEvent(CampusEventInstance campusEvent)
        {
            if (table.HasComponent<CampusVisitor>(CharacterStateComponent.Self))
            {
                return table.GetComponentData<CampusVisitor>(CharacterStateComponent.Self).CampusEvent != campusEvent;
            }

            return false;
        }

        #region GOOSE

        /// <summary>
        /// Resolves the integer key through the GOOSE collection. If no graph is found, it logs an
        /// error and leaves the current graph unchanged.
        /// </summary>
        public void SetGraphVisitor(int graph)
        {
            if (GameData.Instance.Database.GooseDatabase.Collection.TryGetByKeyWithInstance(graph, out GraphInstance graphInstance))
            {
                SetGraphVisitor(graphInstance.Definition);
            }
            else
            {
                Debug.LogError("Could not get GOOSE graph so not setting SetGraphVisitor");
            }
        }
        
        public void SetGraphVisitor(GraphDefinition graph)
        {
            if (table.HasComponent<LogicGraphData>(Self))
            {
                // Read before the component is removed below. Without a current graph,
                // LastLogicGraph keeps its earlier value.
                LastLogicGraph = table.GetComponentData<LogicGraphData>(Self).graph;
            }

            DynamicBuffer<LogicVariablePart> vars = table.HasComponent<LogicVariablePart>(Self)
                ? table.GetBuffer<LogicVariablePart>(Self)
                : table.AddBuffer<LogicVariablePart>(Self);
                
            // Cleared so the new graph's Apply fills the variables from empty instead of mixing
            // them with the old graph's values.
            vars.Clear();
            graph.Apply(vars);

            // The component is removed and then added to replace the graph reference with a new
            // LogicGraphData.
            table.RemoveComponent<LogicGraphData>(Self);
            table.AddComponentData(Self, new LogicGraphData(graph));
            
            Debug.Log("GOOSE Swapped to " + graph.name);
        }

        #endregion

        #region Save/Load

        public VisitorSaveData CreateSaveData()
        {
            return new VisitorSaveData(this);
        }
        
        #endregion
    }
}

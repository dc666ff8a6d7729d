using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using BELLENO.Core.Logging;
using Unity.Collections;
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Represents an ECS component backing a GOOSE graph asset.
    /// Provides the core runtime representation of a GOOSE graph for the corresponding entity. 
    /// The component contains the definition containing graph configuration, state and tasks as well as
    /// callbacks to notify subscribers in the case of:
    /// <list type="bullet">
    /// <item><description>graph completion <see cref="OnComplete"/></description></item>
    /// <item><description>state changes  <see cref="OnStateChange"/></description></item>
    /// <item><description>stage progress <see cref="OnProgress"/></description></item>
    /// </list>
    /// </summary>
    public partial class Graph : IComponentData
    {
        /// <summary>
        /// Cache of component types indexed by their hash representation and the cached component types.
        /// </summary>
        public static Dictionary<int, List<ComponentType>> SCachedArchetypes = new Dictionary<int, List<ComponentType>>();
        /// <summary>
        /// The cache used to store component types.
        /// </summary>
        private static List<ComponentType> _archetypeCache = new List<ComponentType>();

        /// <summary>
        /// Gets the graph definition associated with this instance.
        /// </summary>
        public GraphDefinition Definition { get; private set; }

        /// <summary>
        /// Raised when the graph completes, with the completion code.
        /// </summary>
        public Action<int> OnComplete;

        /// <summary>
        /// Raised when the graph makes stage progress.
        /// </summary>
        public Action OnProgress;

        /// <summary>
        /// Raised when the graph changes state.
        /// </summary>
        public Action OnStateChange;
        
        /// <summary>
        /// Root graph node
        /// </summary>
        public readonly Node Node;

        /// <summary>
        /// Gets the unique identifier for the entity associated with this instance.
        /// </summary>
        public Entity Entity { get; private set; }

        /// <summary>
        /// How far the graph's root has got, as the task systems ask it.
        /// </summary>
        public readonly struct NodeStatus
        {
            private readonly Graph _graph;

            public NodeStatus(Graph graph) => _graph = graph;

            /// <summary>
            /// Success once the graph's root has succeeded; null before.
            /// </summary>
            public JALTETOR.ENodeStatus? StatusType =>
                _graph?.Definition != null && _graph.Definition.RootBreadthFirst.Status == TaskStatus.Success ? JALTETOR.ENodeStatus.Success : null;

            /// <summary>
            /// Whether the task at the given index may go on: only while the graph runs.
            /// </summary>
            public bool CanTask(int taskIndex) => _graph?.Definition != null && _graph.IsRunning();
        }

        public NodeStatus Status => new NodeStatus(this);

        /// <summary>
        /// Recipient lists found for nodes of this graph; a node's entry is dropped when it changes.
        /// </summary>
        public readonly Dictionary<Node, BELLENO.Core.Utils.BELLENOList<Node>> cachedRecipients = new Dictionary<Node, BELLENO.Core.Utils.BELLENOList<Node>>();

        public Graph(Node node, Entity entity)
        {
            Node = node;
            Entity = entity;
        }

        /// <summary>
        /// Definition state index of the active state
        /// </summary>
        private int _activeStateIndexSync;
        
        /// <summary>
        /// Get the definition state index of the active state
        /// </summary>
        public int ActiveStateIndexSync => _activeStateIndexSync;
        
        /// <summary>
        /// Gets the debug name associated with the entity in the graph domain, or <see langword="null"/> if unavailable.
        /// </summary>
        public string DebugName => Node.World.MDomain.DebugName(Entity);

        /// <summary>
        /// The name of a node made under graph: the name of graph's definition followed by the
        /// node's tag.
        /// </summary>
        public string mError(string tag, Graph graph) => (graph?.Definition?.Name ?? string.Empty) + tag;
        
        /// <summary>
        /// Destroy the graph entity from the world.
        /// This will effectively:
        /// <list type="bullet">
        ///  <item><description>terminate the graphs execution</description></item>
        ///  <item><description>release entity resources</description></item>
        /// </list>
        /// </summary>
        public void DestroyEntity()
        {
            // Destruction goes through the domain, so it removes the entity itself and the graph
            // stops with it.
            Node.World.MDomain.DestroyEntity(Entity);
        }

        /// <summary>
        /// Initializes the graph instance with the specified graph definition.
        /// </summary>
        /// <remarks>This method must be called before using the instance for any graph operations. It
        /// sets up all required internal structures and component types based on the provided definition.</remarks>
        /// <param name="definition">The graph definition that describes the structure, states, and control flow for this instance. Cannot be
        /// null.</param>
        public void Initialize(GraphDefinition definition)
        {
            Definition                                      = definition;
            // SetBuffer replaces any existing control buffer with an empty one, so Initialize
            // always rebuilds controls from scratch.
            var elements                                    = Node.World.MDomain.EntityManager.SetBuffer<EDBControlTask>(Entity);
            // The buffer is fetched again after SetBuffer, and Initialize appends to it in
            // pre-order.
            var controls                                    = Node.World.MDomain.EntityManager.GetBuffer<EDBControlTask>(Entity);
            // _archetypeCache is static and only ever appended to, so types from every initialized
            // graph pile up across instances, duplicates included.
            Definition.RootBreadthFirst.AddTypesToList(_archetypeCache);
            // Every node is appended once, so the buffer length equals the tree's node count.
            Definition.RootBreadthFirst.Initialize(this, ref controls);
        }
        /// <summary>
        /// Adds the component types that define the current graph to the specified list.
        /// </summary>
        /// <remarks>This method is typically used to initialize or update a list of component types that
        /// represent the structure of a graph within the application. The list is modified in place; duplicate types
        /// may be added if the list already contains entries.</remarks>
        /// <param name="list">A reference to the list that will receive the component types for the graph. Cannot be null.</param>
        /// <param name="state">The current state definition containing mode and action information used to determine required component
        /// types.</param>
        private void GetArchetype(ref List<ComponentType> list, [In] ref StateDefinition state)
        {
            // The shared static cache comes first, then the types this state adds.
            list.AddRange(_archetypeCache);
            state.AddTypesToList(list);
        }
        
        /// <summary>
        /// Transitions the graph to the specified state and applies state-specific operations and modifications to entities.
        /// </summary>
        /// <remarks>The method updates entity components and buffers to reflect the new graph state and
        /// bootstraps or terminates actions as defined by the state definition. Only valid for host or local world
        /// nodes. Clients must use SetStateSync to synchronize the state transition with other peers. The ECGraph
        /// containing the specified stateIndex must be initialized before calling this method; otherwise, a switch state
        /// with NOP behaviors will be set.</remarks>
        /// <param name="stateIndex">The index of the target state to transition to. Must be a valid index within the graph's state definitions.</param>
        /// <param name="ecGraph">A reference to the entity-component graph containing the state definitions and mount hierarchy.</param>
        public void SetState(int stateIndex, ref ECGraph ecGraph)
        {
            // The previous index is sent to the definition before it changes, so the definition
            // still sees the outgoing state.
            Definition.SetActiveState(Node.World.MDomain, Entity, _activeStateIndexSync);
            // An index out of range, or a null definition, falls back to SwitchState instead of
            // throwing.
            var newState                                    = ecGraph.Definition != null && ecGraph.Definition.States.Count > stateIndex 
                                                                  ? ecGraph.Definition.States[stateIndex] 
                                                                  : StateDefinition.SwitchState;
            // IndexOf returns -1 when SwitchState is not in the list, and -1 means no mount
            // applies below. This line dereferences ecGraph.Definition, so the null fallback above
            // does not help past this point.
            _activeStateIndexSync                                  = Array.IndexOf(ecGraph.Definition.States.ToArray(), newState);
            var mountList                                   = ecGraph.Mounts;
            // Get mount component type.
            var mountIndex                                  = -1;
            // Mounts is indexed by state, so a state with no entry has no mount.
            if (_activeStateIndexSync >= 0 && _activeStateIndexSync < mountList.Count)
            {
                mountIndex                                  = ecGraph.Mounts[_activeStateIndexSync];
            }
            // With no mount, default is used, so the mount calls below operate on the default
            // value.
            var mountDefinition                             = (mountIndex != -1) ? ecGraph.MountDefinitions[mountIndex] : default;
            var entityManager                               = Node.World.MDomain.EntityManager;
            // The match is by ActionHash, so another state sharing the new state's action is
            // treated as the one already present.
            var endExistingAction                           = Definition.States.Find((x) => x.ActionHash == newState.ActionHash);
            // Bootstrapping applies when no state shares the action or when the matching state has
            // no start bootstrap yet; line 639 takes the other branch.
            var isStartBootstrap                            = endExistingAction is { HasStartBootstrap: false } || endExistingAction == null;
            // Loads new controls and settings, but doesn't remove old ones
            if (endExistingAction is { HasStart: true } && isStartBootstrap)
            {
                // The bootstrap writes through the graph's command buffer, so its changes land
                // when that buffer plays back, not at once.
                endExistingAction.StartBootstrap(Node.World, Entity, ref ecGraph.commandBuffer);
            }
            // Remove the mount if we were coming from a state with one
            if (newState.ActionDefinition == null)
            {
                // Removal keys on the new state having no action and runs before components are
                // toggled.
                mountDefinition.RemoveFromEntity(Node.World.MDomain, Entity);
            }
            // Exactly one action component is left enabled, the one for the active index; states
            // with a zero blob size have no component and are skipped.
            for (var index = 0; index < Definition.States.Count; index++)
            {
                var state = Definition.States[index];
                if (state.ActionDefinition != null && state.ActionDefinition.BlobSize != 0)
                {
                    // Enableable components are toggled instead of added or removed, which avoids
                    // structural changes and archetype moves.
                    entityManager.SetComponentEnabled(Entity, state.ActionDefinition.ComponentType, index == _activeStateIndexSync);
                }
            }
            // Update existing controls and settings
            newState.Activate(Node.World, Entity);
            // The start path runs only when bootstrapping did not, so start setup happens once per
            // switch.
            if (newState is { HasStart: true } && !isStartBootstrap)
            {
                // A local copy is made because the call needs a ref to an Entity and the property
                // cannot be passed by ref.
                var entity = Entity;
                newState.InitializeStart(Node.World, ref entity, ref newState.BlobReference);
            }
            // The task count is refreshed after activation so it reflects the new state's tasks.
            newState.UpdateFullTaskCount(Node.World.MDomain, Entity);
            // The mount state is captured before SetMounts, which may clear HasMountRefs.
            var wasMounted                                  = mountDefinition is {HasMountRefs: true};
            mountDefinition.SetMounts(Node.World.MDomain, Entity, ref ecGraph);
            // When the references were dropped, the component is re-added in a disabled state so
            // its type stays on the entity.
            if (wasMounted && !mountDefinition.HasMountRefs)
            {
                var mountEntity = Node.World.MDomain.EntityManager.AddComponent(Entity, mountDefinition.MountType); 
                Node.World.MDomain.EntityManager.SetComponentEnabled(Entity, mountDefinition.MountType, false);
            }
        }

        
        /// <summary>
        /// End the graph as already existing, turn off and disable behaviours, restore after a world rewind.
        /// </summary>
        public void End()
        {
            // The current index is handed to the definition first, so ActiveState below refers to
            // the state being ended.
            Definition.SetActiveState(Node.World.MDomain, Entity, _activeStateIndexSync);
            // Both transitions start as NotEvent so that GetSpecificGraph sees no pending
            // transition.
            var not1            = new TransitionBlittable {EventHash = TransitionBlittable.NotEvent};
            var not2            = new TransitionBlittable {EventHash = TransitionBlittable.NotEvent};
            var mountDef        = new MountBlittable();
                            
            // A null action means no action components to disable.
            if (Definition.ActiveState.ActionDefinition != null)
            {
                // Disable all action components, in case they end up on the entity somehow
                var entityManager           = Node.World.MDomain.EntityManager;
                var compCount               = Definition.ActiveState.ActionDefinition.NodeComponentTypes.Count;
                for (var componentIndex = 0; componentIndex < compCount; componentIndex++)
                {
                    var componentType       = Definition.ActiveState.ActionDefinition.NodeComponentTypes[componentIndex];
                    entityManager.SetComponentEnabled(Entity, componentType, false);
                }
            }
            if (Definition.ActiveState.HasStart)
            {
                var stateSpecificGraph = Definition.ActiveState.GetSpecificGraph(Node.World.MDomain, Entity, ref not1, ref not2, ref mountDef);
                // Task statuses are reset only when the state-specific graph is this same asset.
                if (stateSpecificGraph != null && stateSpecificGraph.AssetHash == Definition.AssetHash)
                {
                    var entityManager           = Node.World.MDomain.EntityManager;
                    var controls                = entityManager.GetBuffer<EDBControlTask>(Entity);
                    var controlsReadOnly        = entityManager.GetBufferReadOnly<EDBControlTask>(Entity);
                    // The range is inclusive at both ends, matching the min and max child indices
                    // set in preprocessing.
                    for (var nodeIndex = stateSpecificGraph.Blittable.ChildrenMinIndex;
                         nodeIndex <= stateSpecificGraph.Blittable.ChildrenMaxIndex;
                         nodeIndex++)
                    {
                        var task            = controls[nodeIndex];
                        // Despite the name, this reads the entry at the task's own IdxInGraph.
                        var parent          = controlsReadOnly[task.IdxInGraph];
                        // An entry whose looked-up index lies inside the child range but differs
                        // from its own is skipped; entries pointing at themselves are reset.
                        if (stateSpecificGraph.Blittable.ChildrenMinIndex <= parent.IdxInGraph
                         && stateSpecificGraph.Blittable.ChildrenMaxIndex >= parent.IdxInGraph
                         && parent.IdxInGraph != task.IdxInGraph)
                            continue;
                        // Each entry is a struct copy, so it must be written back to take effect.
                        task.Status     = TaskStatus.Pending;
                        controls[nodeIndex] = task;
                    }

                    // This empties the stored buffer, so the reset statuses above do not survive,
                    // and Initialize appends afresh through the controls handle fetched before the
                    // clear.
                    entityManager.SetBuffer<EDBControlTask>(Entity);
                    stateSpecificGraph.Definition.RootBreadthFirst.Initialize(this, ref controls);
                }
            }
            // Remove the mount if we were coming from a state with one
            if(Definition.ActiveState.ActionDefinition == null)
            {
                // This mirrors SetState: a state with no action also loses the mount.
                mountDef.RemoveFromEntity(Node.World.MDomain, Entity);
            }
        }

        /// <summary>
        /// Raise graph complete event when reaching end state
        /// </summary>
        public void RaiseComplete(int code, EntityCommandBuffer commandBuffer)
        {
            // Only the callback fires; the command buffer is not used.
            OnComplete?.Invoke(code);
        }

        /// <summary>
        /// Sets the graph transition's triggers based on the provided transition parameters, the high priority flag, and the graph's event queue.
        /// </summary>
        /// <param name="transition">The transition to modify.</param>
        /// <param name="highPriority">A flag indicating whether the transition is of high priority.</param>
        /// <param name="graph">The graph to retrieve the next event from.</param>
        public static void SetTransition([In] ref TransitionBlittable transition, [In] ref bool highPriority, ref ECGraph graph)
        {
            var triggerInQueue          = graph.EventQueue.Events;
            // High priority shifts the mask into the upper 32 bits, so one long carries both
            // lanes; mask 0x5 becomes 0x5_0000_0000.
            triggerInQueue.Add(highPriority ? transition.Bitmask << 32 : transition.Bitmask);
        }

        /// <summary>
        /// Trigger an event in the graph. This event will be added to an internal event queue and processed in the next StaticUpdate. 
        /// </summary>
        /// <param name="ev">Event hash string to push to the graph as a query-by-value correspondingly, i.e.: the out-slot event named "complete" can be triggered with "complete".GetStableHash()</param>
        /// <param name="highPriority">flag indicating if the event is high priority</param>
        /// <param name="commandBuffer">An optional command buffer to use to
        /// buffer changes as nodes are destroyed (necessary when removing childNodes)</param>
        public void TriggerEvent(string ev, bool highPriority, EntityCommandBuffer? commandBuffer)
        {
            // The stable hash gives the key, the same one the graph's transitions hash their event
            // names with, on every run.
            TriggerEvent(ev.GetStableHash(), highPriority, commandBuffer);
        }
        
        /// <summary>
        /// Trigger an event in the graph. This event will be added to an internal event queue and processed in the next StaticUpdate. 
        /// </summary>
        public void TriggerEvent(int eventHash, bool highPriority, EntityCommandBuffer? commandBuffer)
        {
            // The action hash is read when the event is raised, tying the event to the state
            // active at that moment.
            var actionHash                  = Definition.ActiveState.ActionHash;
            // The event goes to the ECGraph on this graph's own entity.
            if (Node.World.MDomain.EntityManager.TryGetComponentData(Entity, out ECGraph ecGraph))
            {
                var ecEventQueue           = ecGraph.EventQueue;
                ecEventQueue.TriggerQueue.Enqueue(new TriggerEvent
                {
                    EventHash               = eventHash,
                    ActionHash              = actionHash,
                    HighPriority            = highPriority
                });
                return;
            }
            // Reached only when this graph's entity has no ECGraph.
            throw new NullReferenceException("[GOOSE] No ECGraph instance was found in the world.");
        }

        // A queued event is sent as high priority, an immediate notification as normal priority.
        public void Queue(string ev, EntityCommandBuffer? commandBuffer) => TriggerEvent(ev, true, commandBuffer);
        public void Queue(int eventHash, EntityCommandBuffer? commandBuffer) => TriggerEvent(eventHash, true, commandBuffer);
        public void ImmediateNotify(string ev, EntityCommandBuffer? commandBuffer) => TriggerEvent(ev, false, commandBuffer);
        public void ImmediateNotify(int eventHash, EntityCommandBuffer? commandBuffer) => TriggerEvent(eventHash, false, commandBuffer);

        /// <summary>
        /// Determines whether the root of the graph is currently running.
        /// </summary>
        /// <returns>true if the root task is running; otherwise, false.</returns>
        public bool IsRunning()
        {
            // This reads the definition's root status, not the per-entity control buffer.
            return Definition.RootBreadthFirst.Status == TaskStatus.Ticking;
        }

        /// <summary>
        /// Determines whether the graph entity exists and carries its control buffer.
        /// </summary>
        /// <returns>true if the graph has been initialized; otherwise, false.</returns>
        public bool IsInitialized()
        {
            // A graph that is not attached to a world reports false instead of throwing.
            if (Node?.World == null)
                return false;
            var entity = Entity;
            // Initialized means the entity is set and has the control buffer that Initialize
            // creates.
            return entity != default && Node.World.MDomain.EntityManager.HasComponent<EDBControlTask>(entity);
        }

        /// <summary>
        /// Captures the current state, event queue and buffers of the graph into save data.
        /// </summary>
        /// <returns>The save data for this graph.</returns>
        public GraphSaveData Save()
        {
            // A zero hash marks a graph with no definition; restoring it fails the hash check
            // unless an asset hashes to 0.
            if (Definition == null)
                return new GraphSaveData()
                {
                    DefinitionHash = 0
                };
            var entity                  = Entity;
            var entityManager           = Node.World.MDomain.EntityManager;
            var eventQueueArray         = new int[Definition.mEventQueue.Count];
            var index                   = 0;
            var HasEventTriggers = entityManager.TryGetComponentData(entity, out ECEventQueue eventQueue);
            if (HasEventTriggers)
            {
                eventQueueArray             = new int[eventQueue.StartedQueue.Count];
                foreach (var startedEvent in eventQueue.StartedQueue)
                {
                    // Only event hashes are kept; other event fields are lost.
                    eventQueueArray[index++]    = startedEvent.EventHash;
                }
            }
            
            // Optional buffers save as null when absent; Controls, ActionSystems and
            // UtilitySystems are read without a check and must exist.
            return new GraphSaveData()
            {
                DefinitionHash                  = Definition.AssetHash,
                ActiveStateIndexSync            = _activeStateIndexSync,
                EventQueue                      = HasEventTriggers ? eventQueueArray : null,
                EntityIDVars                    = SaveEntityBuffer(),
                OutTransitionController         = entityManager.HasBuffer<EDBOutTransitionTrigger>(entity)   ? SaveBuffer<EDBOutTransitionTrigger>()    : null,
                OutTransitionNode               = entityManager.HasBuffer<EDBOutTransitionNodeTrigger>(entity)? SaveBuffer<EDBOutTransitionNodeTrigger>() : null,
                OutTransitionTarget             = entityManager.HasBuffer<EDBOutTransitionTargetTrigger>(entity)? SaveBuffer<EDBOutTransitionTargetTrigger>()   : null,
                InTransitionController          = entityManager.HasBuffer<EDBInTransitionTrigger>(entity)    ? SaveBuffer<EDBInTransitionTrigger>()     : null,
                InTransitionNode                = entityManager.HasBuffer<EDBInTransitionNodeTrigger>(entity)? SaveBuffer<EDBInTransitionNodeTrigger>()    : null,
                InTransitionTarget              = entityManager.HasBuffer<EDBInTransitionTargetTrigger>(entity)? SaveBuffer<EDBInTransitionTargetTrigger>()   : null,
                TaskControls                    = SaveBuffer<EDBControlTask>(), 
                BoolControls                    = entityManager.HasBuffer<EDBBoolControlTask>(entity)        ? SaveBuffer<EDBBoolControlTask>()         : null,
                FloatControls                   = entityManager.HasBuffer<EDBFloatControlTask>(entity)       ? SaveBuffer<EDBFloatControlTask>()        : null,
                IntControls                     = entityManager.HasBuffer<EDBIntControlTask>(entity)         ? SaveBuffer<EDBIntControlTask>()          : null,
                BoolBoolControls                = entityManager.HasBuffer<EDBBoolBoolControlTask>(entity)    ? SaveBuffer<EDBBoolBoolControlTask>()     : null,
                BoolFloatControls               = entityManager.HasBuffer<EDBBoolFloatControlTask>(entity)   ? SaveBuffer<EDBBoolFloatControlTask>()    : null,
                BoolIntControls                 = entityManager.HasBuffer<EDBBoolIntControlTask>(entity)     ? SaveBuffer<EDBBoolIntControlTask>()      : null,
                BoolStringControls              = entityManager.HasBuffer<EDBBoolStringControlTask>(entity)  ? SaveBuffer<EDBBoolStringControlTask>()   : null,
                FloatBoolControls               = entityManager.HasBuffer<EDBFloatBoolControlTask>(entity)   ? SaveBuffer<EDBFloatBoolControlTask>()    : null,
                FloatFloatControls              = entityManager.HasBuffer<EDBFloatFloatControlTask>(entity)  ? SaveBuffer<EDBFloatFloatControlTask>()   : null,
                FloatIntControls                = entityManager.HasBuffer<EDBFloatIntControlTask>(entity)    ? SaveBuffer<EDBFloatIntControlTask>()     : null,
                FloatStringControls             = entityManager.HasBuffer<EDBFloatStringControlTask>(entity) ? SaveBuffer<EDBFloatStringControlTask>()  : null,
                IntBoolControls                 = entityManager.HasBuffer<EDBIntBoolControlTask>(entity)     ? SaveBuffer<EDBIntBoolControlTask>()      : null,
                IntFloatControls                = entityManager.HasBuffer<EDBIntFloatControlTask>(entity)    ? SaveBuffer<EDBIntFloatControlTask>()     : null,
                IntIntControls                  = entityManager.HasBuffer<EDBIntIntControlTask>(entity)      ? SaveBuffer<EDBIntIntControlTask>()       : null,
                IntStringControls               = entityManager.HasBuffer<EDBIntStringControlTask>(entity)   ? SaveBuffer<EDBIntStringControlTask>()    : null,
                StringBoolControls              = entityManager.HasBuffer<EDBStringBoolControlTask>(entity)  ? SaveBuffer<EDBStringBoolControlTask>()   : null,
                StringFloatControls             = entityManager.HasBuffer<EDBStringFloatControlTask>(entity) ? SaveBuffer<EDBStringFloatControlTask>()  : null,
                StringIntControls               = entityManager.HasBuffer<EDBStringIntControlTask>(entity)   ? SaveBuffer<EDBStringIntControlTask>()    : null,
                IntStringIntControls            = entityManager.HasBuffer<EDBIntStringIntControlTask>(entity)? SaveBuffer<EDBIntStringIntControlTask>() : null,
                StringIntStringControls         = entityManager.HasBuffer<EDBStringIntStringControlTask>(entity)? SaveBuffer<EDBStringIntStringControlTask>() : null,
                StringStringControls            = entityManager.HasBuffer<EDBStringStringControlTask>(entity)? SaveBuffer<EDBStringStringControlTask>() : null,
                IntStringRefControls            = entityManager.HasBuffer<EDBIntStringRefControlTask>(entity)? SaveBuffer<EDBIntStringRefControlTask>() : null,
                StringIntRefControls            = entityManager.HasBuffer<EDBStringIntRefControlTask>(entity)? SaveBuffer<EDBStringIntRefControlTask>() : null,
                StringStringRefControls         = entityManager.HasBuffer<EDBStringStringRefControlTask>(entity)? SaveBuffer<EDBStringStringRefControlTask>() : null,
                ActionSystems                   = SaveBuffer<EDBActionSystem>(),
                UtilitySystems                  = SaveBuffer<EDBUtilityPlanningSystem>(),
                VectorInput                     = entityManager.HasBuffer<TransformVector3Input>(entity) ? SaveBuffer<TransformVector3Input>(): null,
                QuaternionInput                 = entityManager.HasBuffer<TransformQuaternionInput>(entity) ? SaveBuffer<TransformQuaternionInput>(): null,
                IntInput                        = entityManager.HasBuffer<TransformIntInput>(entity)     ? SaveBuffer<TransformIntInput>()    : null,
                FloatInput                      = entityManager.HasBuffer<TransformFloatInput>(entity)   ? SaveBuffer<TransformFloatInput>()  : null,
                BoolInput                       = entityManager.HasBuffer<TransformBoolInput>(entity)    ? SaveBuffer<TransformBoolInput>()   : null
            };
        }

        /// <summary>
        /// Saves the entity identifiers associated with the current entity buffer into an array of integers.
        /// </summary>
        /// <remarks>This method is typically used for serialization or synchronization scenarios where
        /// entity references need to be exported in a compact format. The returned array can be used to restore or
        /// transmit entity references without requiring direct access to the underlying entity manager.</remarks>
        /// <returns>
        /// An array of integer IDs corresponding to the entities in the buffer. Returns an empty array if the entity buffer is empty.
        /// </returns>
        private int[] SaveEntityBuffer()
        {
            var entityManager   = Node.World.MDomain.EntityManager;
            var entity          = Entity;
            var hasEntityBuffer = entityManager.TryGetBuffer(entity, out DynamicBuffer<EDBEntityTaskToken> source);
            if (!hasEntityBuffer)
            {
                // With no token buffer an empty array is returned, so restore still gets a
                // non-null array.
                return Array.Empty<int>();
            }
            var output          = new int[source.Length];
            for (var i = 0; i < source.Length; i++)
            {
                // Only the ID is stored; restore resolves it back to an entity through the
                // dictionary.
                output[i]       = source[i].TargetEntityID;
            }
            return output;
        }
        
        private B[] SaveBuffer<B>() where B : struct, IBufferElementData
        {
            var entity          = Entity;
            var entityManager   = Node.World.MDomain.EntityManager;
            // ToArray copies, so the result stays valid after the native buffer changes.
            return entityManager.GetBuffer<B>(entity).AsNativeArray().ToArray();
        }

        /// <summary>
        /// Restores the graph state, event queue and buffers from the given save data.
        /// </summary>
        /// <param name="saveData">The save data to restore from.</param>
        /// <param name="definition">The graph definition the save data must belong to.</param>
        /// <param name="entities">The dictionary of restored entities referenced by the save data.</param>
        /// <exception cref="T:System.InvalidOperationException">Thrown if the save data does not match the definition.</exception>
        public void RestoreFromSave([In] ref GraphSaveData saveData, GraphDefinition definition, [In] ref ManagedEntityDictionary entities)
        {
            // Restoring against a different asset is rejected before any state is touched.
            if (definition.AssetHash != saveData.DefinitionHash)
            {
                throw new InvalidOperationException($"Save data for {definition} GOOSE graph state is incompatible with the current definition.");
            }

            Definition                  = definition;
            var entityManager           = Node.World.MDomain.EntityManager;
            // Restore dynamic entity token buffer
            RestoreEntityBuffer(ref saveData.EntityIDVars, ref entities);
            // This is the definition's shared queue, so events are appended to whatever it holds
            // already.
            var eventQueue              = definition.mECEventQueue;
            var eventQueueCount         = saveData.EventQueue?.Length ?? 0;
            for (var i = 0; i < eventQueueCount; i++)
            {
                // Saved events come before the definition's own queued events.
                eventQueue.StartedQueue.Add(new StartEvent { EventHash = saveData.EventQueue[i] });  
            }
            
            eventQueueCount             = definition.mEventQueue.Count;
            for (var i = 0; i < eventQueueCount; i++)
            {
                eventQueue.StartedQueue.Add(definition.mEventQueue[i]);  
            }

            // The index is set before SetState, and SetState reports it to the definition as the
            // previous state.
            _activeStateIndexSync       = saveData.ActiveStateIndexSync;
            // The queue must be on the entity before SetState, whose systems may read it.
            entityManager.AddComponentData(Entity, eventQueue);
            
            // SetState runs before the buffers are restored, so the saved values below overwrite
            // whatever the state switch wrote.
            SetState(_activeStateIndexSync, ref entityManager.GetComponentDataRW<ECGraph>(Entity).ValueRW);
            RestoreBuffer(ref saveData.OutTransitionController);
            RestoreBuffer(ref saveData.OutTransitionNode);
            RestoreBuffer(ref saveData.OutTransitionTarget);
            RestoreBuffer(ref saveData.InTransitionController);
            RestoreBuffer(ref saveData.InTransitionNode);
            RestoreBuffer(ref saveData.InTransitionTarget);
            // Controls go in after SetState so that saved task statuses replace freshly activated
            // ones.
            RestoreBuffer(ref saveData.TaskControls);
            // Variable buffers also re-read each value from the domain by token, so the save keeps
            // handles and restore fetches the current values.
            RestoreVariableBuffer<EDBBoolControlTask, bool>(ref saveData.BoolControls);
            RestoreVariableBuffer<EDBFloatControlTask, float>(ref saveData.FloatControls);
            RestoreVariableBuffer<EDBIntControlTask, int>(ref saveData.IntControls);
            RestoreVariableBuffer<EDBBoolBoolControlTask, (bool key, bool value)>(ref saveData.BoolBoolControls);
            RestoreVariableBuffer<EDBBoolFloatControlTask, (bool key, float value)>(ref saveData.BoolFloatControls);
            RestoreVariableBuffer<EDBBoolIntControlTask, (bool key, int value)>(ref saveData.BoolIntControls);
            RestoreVariableBuffer<EDBBoolStringControlTask, (bool key, FixedString4096Bytes value)>(ref saveData.BoolStringControls);
            RestoreVariableBuffer<EDBFloatBoolControlTask, (float key, bool value)>(ref saveData.FloatBoolControls);
            RestoreVariableBuffer<EDBFloatFloatControlTask, (float key, float value)>(ref saveData.FloatFloatControls);
            RestoreVariableBuffer<EDBFloatIntControlTask, (float key, int value)>(ref saveData.FloatIntControls);
            RestoreVariableBuffer<EDBFloatStringControlTask, (float key, FixedString4096Bytes value)>(ref saveData.FloatStringControls);
            RestoreVariableBuffer<EDBIntBoolControlTask, (int key, bool value)>(ref saveData.IntBoolControls);
            RestoreVariableBuffer<EDBIntFloatControlTask, (int key, float value)>(ref saveData.IntFloatControls);
            RestoreVariableBuffer<EDBIntIntControlTask, (int key, int value)>(ref saveData.IntIntControls);
            RestoreVariableBuffer<EDBIntStringControlTask, (int key, FixedString4096Bytes value)>(ref saveData.IntStringControls);
            RestoreVariableBuffer<EDBStringBoolControlTask, (FixedString4096Bytes key, bool value)>(ref saveData.StringBoolControls);
            RestoreVariableBuffer<EDBStringFloatControlTask, (FixedString4096Bytes key, float value)>(ref saveData.StringFloatControls);
            RestoreVariableBuffer<EDBStringIntControlTask, (FixedString4096Bytes key, int value)>(ref saveData.StringIntControls);
            RestoreVariableBuffer<EDBStringStringControlTask, (FixedString4096Bytes key, FixedString4096Bytes value)>(ref saveData.StringStringControls);
            RestoreVariableBuffer<EDBIntStringIntControlTask, (int key, FixedString4096Bytes value, int output)>(ref saveData.IntStringIntControls);
            RestoreVariableBuffer<EDBStringIntStringControlTask, (FixedString4096Bytes key, int value, FixedString4096Bytes output)>(ref saveData.StringIntStringControls);
            RestoreVariableBuffer<EDBIntStringRefControlTask, (int key, FixedString4096Bytes value, BlobAssetReference<GraphDefinition> output)>(ref saveData.IntStringRefControls);
            RestoreVariableBuffer<EDBStringIntRefControlTask, (FixedString4096Bytes key, int value, BlobAssetReference<GraphDefinition> output)>(ref saveData.StringIntRefControls);
            RestoreVariableBuffer<EDBStringStringRefControlTask, (FixedString4096Bytes key, FixedString4096Bytes value, BlobAssetReference<GraphDefinition> output)>(ref saveData.StringStringRefControls);
            RestoreBuffer(ref saveData.ActionSystems);
            RestoreBuffer(ref saveData.UtilitySystems);
            RestoreBuffer(ref saveData.VectorInput);
            RestoreBuffer(ref saveData.QuaternionInput);
            RestoreBuffer(ref saveData.IntInput);
            RestoreBuffer(ref saveData.FloatInput);
            RestoreBuffer(ref saveData.BoolInput);
            // The domain is set and the command buffer cleared last, after every other write.
            var graph                   = entityManager.GetComponentDataRW<ECGraph>(Entity);
            graph.ValueRW.MDomain               = Node.World.MDomain;
            graph.ValueRW.commandBuffer         = default;
        }
        
        /// <summary>
        /// Restores entity references and their identifiers from the specified saved entity data and entity dictionary,
        /// updating the current entity buffer accordingly.
        /// </summary>
        /// <remarks>This method overwrites the existing entity buffer with the restored entity references
        /// and identifiers. It is typically used to reconstruct entity relationships after deserialization or state
        /// loading scenarios.</remarks>
        /// <param name="saveDataEntityIDVars">A read-only reference to an array of entity identifiers that represent the saved state. Each element maps to an
        /// entity managed by the provided entity dictionary.</param>
        /// <param name="entities">The dictionary containing entity references to be restored and associated with their corresponding identifiers.
        /// Must not contain unset or stale references.</param>
        private void RestoreEntityBuffer([In] ref int[] saveDataEntityIDVars, [In] ref ManagedEntityDictionary entities)
        {
            var entityManager           = Node.World.MDomain.EntityManager;
            // SetBuffer clears the tokens, so the result holds exactly the saved IDs in order.
            var entityTargets           = entityManager.SetBuffer<EDBEntityTaskToken>(Entity);
            for (var i = 0; i < saveDataEntityIDVars.Length; i++)
            {
                var id = saveDataEntityIDVars[i];
                entityTargets.Add(new EDBEntityTaskToken 
                {
                    TargetEntity                 = entities.TryGetValue(id, out BELLENO.Core.Entities.ManagedEntity target) ? target.Entity : Entity.Null,
                    TargetNode                   = Node.CreateFromEntity(Entity),
                    TargetEntityID               = id
                });
            }
        }

        /// <summary>
        /// This clears and refills, so saved order is kept; a null source, saved for a buffer the
        /// graph lacked, restores nothing.
        /// </summary>
        private void RestoreBuffer<B>([In] ref B[] source) where B : struct, IBufferElementData
        {
            if (source == null) return;
            var entity          = Entity;
            var entityManager   = Node.World.MDomain.EntityManager;
            var dstBuffer       = entityManager.GetBuffer<B>(entity);
            dstBuffer.Clear();
            for (var i = 0; i < source.Length; i++)
            {
                dstBuffer.Add(source[i]);
            }
        }

        /// <summary>
        /// Restores values from the source array into the corresponding variable buffer elements identified by token
        /// handles.
        /// </summary>
        /// <remarks>This method enables efficient updating of entity variable buffers using centralized
        /// variable storage. It is typically used during deserialization or state synchronization scenarios. Ensure that
        /// the source array and graph token handles are properly initialized to avoid runtime errors.</remarks>
        /// <typeparam name="B">The type of variable buffer element, which must be an unmanaged struct implementing
        /// IBufferElementData and IGraphVarBufferElementData&lt;T&gt;.</typeparam>
        /// <typeparam name="T">The type of value stored in the buffer elements. Must be an unmanaged struct.</typeparam>
        /// <param name="source">A reference to an array of source buffer elements whose values will be assigned to the destination buffer.
        /// Each element contains a token used to locate the corresponding variable value.</param>
        private void RestoreVariableBuffer<B, T>([In] ref B[] source) where B : struct, IGraphVarBufferElementData<T>, IBufferElementData where T : struct
        {
            if (source == null) return;
            var entity          = Entity;
            var entityManager   = Node.World.MDomain.EntityManager;
            var dstBuffer       = entityManager.GetBuffer<B>(entity);
            dstBuffer.Clear();
            for (var i = 0; i < source.Length; i++)
            {
                var sourceBuffer = source[i];
                var tokenHandle = sourceBuffer.GraphVarTokenHandle;
                // Entries with a default token have no backing variable and are dropped, so the
                // restored buffer can be shorter than the source.
                if (tokenHandle == default) continue;
                // The value comes from current domain storage, not from the save, so it reflects
                // whatever that token holds now.
                ref var tokenData = ref Node.World.MDomain.GetVar<T>(tokenHandle, out _);
                sourceBuffer.Value = tokenData;
                dstBuffer.Add(sourceBuffer);
            }
        }
    }
}

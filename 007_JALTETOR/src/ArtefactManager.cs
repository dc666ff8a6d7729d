/*
 * Marks artefact game items in the default ECS world and keeps the list of artefacts offered for
 * sale. Place and ItemDiscovered messages attach an ECArtefact component that wraps the item, and
 * Removed and Destroyed messages take it off again; items whose definition is not of type
 * "Artefact" are ignored. ToggleForSale, GetRandomItemForSale and SellArtefact share the ordered
 * _forSale list. Save and Load carry that list as item IDs, together with TotalSold and the
 * message hub state. Destroy detaches the message handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALTETOR.BuildEvents.Build.GameItem;
using JALTETOR.BuildEvents.Build.RoomDigSite;
using BELLENO;
using BELLENO.Core;
using BELLENO.Core.Serialisation;
using Unity.Entities;

namespace JALTETOR
{
    // Tracks artefacts that have been excavated from dig sites, and those put up for sale
    public class ArtefactManager : IGameSystem
    {
        /// <summary>
        /// Read on each update by ESArtefactValuation and added to every wrapped artefact's
        /// Attributes, so it is a per-update step that time does not scale.
        /// </summary>
        public float ValuationMultiplier { get; set; } = 0.5f;

        /// <summary>
        /// Rises once for each Sell message received; SellArtefact does not change it.
        /// </summary>
        public int TotalSold { get; private set; }

        /// <summary>
        /// Kept in order because SellArtefact sends an item's position with the sale effect;
        /// ToggleForSale never adds an item that is already listed.
        /// </summary>
        private List<GameItemInstance> _forSale = new List<GameItemInstance>();

        public void Destroy()
        {
            MessageHub.Service.RemoveReceiver<Place>(OnItemPlaced);
            MessageHub.Service.RemoveReceiver<Removed>(OnItemRemoved);
            MessageHub.Service.RemoveReceiver<Sell>(OnGameItemSell);
            MessageHub.Service.RemoveReceiver<Destroyed>(OnItemDestroyed);
            MessageHub.Service.RemoveReceiver<Timeline.ValuesUpdated>(OnTimelineUpdated);
            MessageHub.Service.RemoveReceiver<ItemDiscovered>(OnItemDiscovered);
        }

        private void OnItemPlaced(Place e) => AddArtefact(e.Item);

        private void OnGameItemSell(Sell e) => TotalSold++;

        private void OnItemDiscovered(ItemDiscovered e) => AddArtefact(e.Item);
        /// <summary>
        /// The property pattern also rejects a null Definition, so such items return early.
        /// </summary>
        private void AddArtefact(GameItemInstance item)
        {
            if (item.Definition is not { Type: "Artefact" })
                return;

            Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager.AddComponentObject(item.Entity, new ECArtefact()
            {
                item = item,
            });

            MessageHub.Service.Trigger(new Artefact.Registered());
        }

        private void OnItemRemoved(Removed e) => RemoveArtefact(e.Item);
        private void OnItemDestroyed(Destroyed e) => RemoveArtefact(e.Instance);

        /// <summary>
        /// Once the default world is no longer created, the item is left alone and no component
        /// removal is attempted.
        /// </summary>
        private void RemoveArtefact(GameItemInstance item)
        {
            if (item.Definition is not { Type: "Artefact" })
                return;

            if (Unity.Entities.World.DefaultGameObjectInjectionWorld.IsCreated)
                Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager.RemoveComponent<ECArtefact>(item.Entity);
        }

        private void OnTimelineUpdated(int period, int month, int year)
        {
        }

        /// <summary>
        /// A second call with the same item takes it off the list again; only adding raises a
        /// message, and it is deferred.
        /// </summary>
        public void ToggleForSale(GameItemInstance item)
        {
            if (_forSale.Contains(item))
                _forSale.Remove(item);
            else
            {
                _forSale.Add(item);
                MessageHub.Service.TriggerDeferred(new Artefact.AddedToSale());
            }


        }

        /// <summary>
        /// Returns null on an empty list, so callers must check for it.
        /// </summary>
        public GameItemInstance GetRandomItemForSale()
        {
            if (_forSale.Count == 0)
                return null;

            var i = Utility.Random.Next(0, _forSale.Count);
            return _forSale[i];
        }

        /// <summary>
        /// The order matters: TriggerSaleEffect carries the index before RemoveAt shifts later
        /// items down, and Sold is deferred until after the item is destroyed. Items that are not
        /// listed are ignored.
        /// </summary>
        public void SellArtefact(GameItemInstance item)
        {
            var index = _forSale.IndexOf(item);
            if (index == -1)
                return;

            MessageHub.Service.Trigger(new Artefact.TriggerSaleEffect(index));
            _forSale.RemoveAt(index);
            MessageHub.Service.TriggerDeferred(new Artefact.Sold(item));
            item.TryRemoveAndDestroy();
        }

        public void Save(ref ArtefactManager_SaveData saveData)
        {
            // Items are stored by ID, so Load must map them back through the managed entities.
            saveData.ForSale = _forSale.Select(item => item.ID).ToArray();
            saveData.TotalSold = TotalSold;
            saveData.Messages = MessageHub.Service.Save();
        }

        public void Load(in ArtefactManager_SaveData saveData, ManagedEntityDictionary managedEntities)
        {
            // Saves made before the sale list was written hold no list.
            _forSale.Clear();
            // Saves without a list give an empty list, and IDs with no matching managed entity are
            // dropped without notice.
            foreach (int id in saveData.ForSale ?? Array.Empty<int>())
            {
                if (managedEntities.TryGetValue(id, out GameItemInstance item))
                    _forSale.Add(item);
            }
            TotalSold = saveData.TotalSold;
            MessageHub.Service.Load(in saveData.Messages);
        }
    }
}

/*
 * One spawned floor particle effect: its asset reference, instance, particle system and its exact
 * and banded grid coordinates.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using System;
using BELLENO.Core.Grid;

namespace JALTETOR
{
    public class FloorTileFXItem
    {
        public AssetReferenceT<GameObject> _reference;
        public GameObject _gameObject;
        public ParticleSystem _particleSystem;
        public GridCoord _localCoord;
        public GridCoord _localCoordBanded;
        public int index;
        public float elapsedT;
        public float pendingT;
        public Vector3 positionParticleEffect;
        public Vector3 positionShockwaveEffect;

        public void Destroy()
        {
            // Destroys only the instantiated object; the fields stay set.
            UnityEngine.Object.Destroy(_gameObject);
        }
    }
}

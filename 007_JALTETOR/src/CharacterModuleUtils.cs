using System;
using System.Collections.Generic;
using BELLENO.Game;
using Unity.Profiling;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Assertions;
using Random = UnityEngine.Random;
using DLC = BELLENO.Core.DLC;

namespace JALTETOR
{
    public static partial class CharacterModuleUtils
    {
        public struct RigInfo
        {
            public Transform RootTransform;
            public Transform RootBone;
            public Transform[] Bones;
            public string[] BoneNames;

            public bool TryGetBone(string name, out Transform bone)
            {
                bone = null;

                for (var i = 0; i < BoneNames.Length; ++i)
                {
                    if (BoneNames[i] != name)
                        continue;

                    bone = Bones[i];

                    return true;
                }

                return false;
            }
        }

        static ProfilerMarker _CharacterModuleUtils_CreateRig_Marker = new ProfilerMarker("_CharacterModuleUtils.CreateRig");
        static ProfilerMarker _CharacterModuleUtils_GenerateBoneIndexMapping_Marker
            = new ProfilerMarker("_CharacterModuleUtils.GenerateBoneIndexMapping");
        
        private static Transform[] _cachedBoneArray;

        public static SkinnedMeshRenderer SpawnMeshPart(CharacterModule.ModularPart part, in RigInfo rigInfo)
        {
            // A preloaded Prefab is preferred. Otherwise the addressable is instantiated and this
            // call blocks until the load finishes.
            var spawnedPart = part.Prefab == null
                ? part._Prefab.InstantiateAsync(rigInfo.RootTransform).WaitForCompletion()
                : UnityEngine.Object.Instantiate(part.Prefab, rigInfo.RootTransform);
            var partRenderer = spawnedPart.GetComponentInChildren<SkinnedMeshRenderer>();
            
            // Stored bone names avoid reading the renderer's bones. When they are absent, the
            // names are taken from the spawned renderer.
            var partBones = part.Bones ?? partRenderer.bones.Map(b => b.name);
            
            // Why are SkinnedMeshRenderer bone arrays not indexed the as they are in the Animator?
            // For instance, in a mesh I'm currently working with, it uses 50 bones, but these
            // 50 bone indices do not corresppond to the indices in the Animator.
            // As a result, it is necessary to construct an index remapping LUT, to relate
            // SkinnedMeshRenderer bone indices to Animator bone indices.
            var boneTranslationsFound = rigInfo.Bones.Map(b => false);
            var boneMapping = GenerateBoneIndexMapping(
                rigInfo.BoneNames,
                partBones,
                partRenderer.bones.Length,
                spawnedPart.name,
                ref boneTranslationsFound
            );

            var rigBones = rigInfo.Bones;
            // Each renderer bone slot is turned into the rig Transform at its mapped index. Slots
            // that were never mapped keep index 0.
            var boneRemap = boneMapping.Map(befi => rigBones[befi]);

            // Hips as root
            partRenderer.rootBone = rigInfo.RootBone;
            partRenderer.bones = boneRemap;
            // These fixed bounds are 2 units wide, centered on the root bone, and replace the
            // prefab's bounds.
            partRenderer.localBounds = new Bounds(Vector3.zero, Vector3.one * 2f);
            
            // Only the rotation is reset. The position set by instantiation under RootTransform is
            // kept.
            spawnedPart.transform.SetPositionAndRotation(spawnedPart.transform.position, Quaternion.identity);
            partRenderer.transform.SetParent(spawnedPart.transform);
            
            return partRenderer;
        }

        /// <summary>
        /// Generates bone index mapping data which can be used to
        /// adjust Renderer bone index values to point to the
        /// correct bone in the provided rig bone array.
        /// </summary>
        /// <param name="rigBones">The bones in the rig that all renderers will act upon.</param>
        /// <param name="partBones">The renderer-local bone array representing the array to remap data from. If this is null, it will use the assumption the bones are directly mapped.</param>
        /// <param name="boneCount">The number of bones to remap. Part Bone Array's can be larger than reported, we only want to care about active ones.</param>
        /// <param name="partName">The name of the part that is being mapped (used for debugging only).</param>
        /// <returns>
        /// An index vector, where the data in size represents the bone index to point at
        /// and the index in the array is the offset to write to.
        /// </returns>
        public static int[] GenerateBoneIndexMapping(
            string[] rigBones,
            string[] partBones,
            int boneCount,
            string partName,
            ref bool[] boneTranslationsFound)
        {
            _CharacterModuleUtils_GenerateBoneIndexMapping_Marker.Begin();
            Assert.AreEqual(rigBones.Length, boneTranslationsFound.Length);

            var mappings = new int[boneCount];
            
            // The loop runs over rig bones and writes mappings[j] = i for the part slot j that
            // shares the rig bone's name.
            for (var i = 0; i < rigBones.Length; ++i)
            {
                if(boneTranslationsFound[i])
                    continue;

                if (partBones == null)
                {
                    // With no part names, the mapping is an identity mapping. It then assumes
                    // boneCount is at least the number of rig bones, otherwise this write goes out
                    // of range.
                    mappings[i] = i;

                    continue;
                }

                var rigBoneName = rigBones[i];
                var wasFound = false;

                for (var j = 0; j < boneCount; ++j)
                {
                    if (partBones[j] != rigBoneName)
                        continue;

                    mappings[j] = i;
                    wasFound = true;
                    boneTranslationsFound[i] = true;
                    break;
                }

                // A rig bone that the part does not use is logged as an error, even though that is
                // normal for a part that covers only some of the rig.
                if (!wasFound)
                {
                    Debug.LogError(
                       $"[CharacterModuleUtils.GenerateBoneIndexMapping] Could not find bone [Rig->Part] reference for [{ rigBoneName }] in part [{partName}]!"
                    );
                }
            }

            _CharacterModuleUtils_GenerateBoneIndexMapping_Marker.End();
            return mappings;
        }

        /// <summary>
        /// Retrieve a list of all the bones for an active instance, which will be used
        /// by part inheritance.
        /// </summary>
        /// <param name="rig">The target rig to warp from.</param>
        /// <returns>The bone list in the given indices.</returns>
        public static RigInfo CreateRig(Transform rig, out Transform headSocket, out Transform hipsSocket)
        {
            _CharacterModuleUtils_CreateRig_Marker.Begin();

            // The static buffer is reused between calls. It is not thread-safe, and it only holds
            // data from the most recent rig.
            if (_cachedBoneArray == null)
                _cachedBoneArray = new Transform[(int) HumanBodyBones.LastBone];

            Array.Fill(_cachedBoneArray, null, 0, (int) HumanBodyBones.LastBone);

            var animator = rig.GetComponentInChildren<Animator>();
            var rootBone = animator.GetHips();
            var bones = rootBone.GetComponentsInChildren<Transform>();
            var boneCount = 0;
            var collectedBones = new List<Transform>((int)HumanBodyBones.LastBone);
            var collectedNames = new List<string>((int)HumanBodyBones.LastBone);

            hipsSocket = null;
            headSocket = null;

            foreach (var bone in bones)
            {
                // The head socket and hips socket are kept out of the bone lists, so parts cannot
                // bind to them by name.
                if (bone.name == CharacterModuleUtils.HeadSocketName)
                {
                    headSocket = bone;
                    continue;
                }

                if (bone.name == CharacterModuleUtils.HipsName)
                {
                    hipsSocket = bone;
                    continue;
                }

                // Only transforms whose names parse as HumanBodyBones are collected. The order
                // follows the hierarchy traversal from the hips.
                if (!Enum.TryParse(bone.name, out HumanBodyBones boneIndex))
                    continue;

                boneCount++;

                _cachedBoneArray[(int) boneIndex] = bone;

                collectedBones.Add(bone);
                collectedNames.Add(bone.name);
            }
            
            _CharacterModuleUtils_CreateRig_Marker.End();

            return new RigInfo
            {
                RootTransform = rootBone.parent,
                RootBone = rootBone,
                BoneNames = collectedNames.ToArray(),
                Bones = collectedBones.ToArray()
            };
        }

        public static string[] BonesToNames(Transform[] bones)
        {
            if (bones == null)
                return Array.Empty<string>();
            
            var count = 0;
           
            for(var i = 0; i < bones.Length ; ++i)
            {
                // Counting stops at the first null, so any bones after a gap are ignored.
                if (bones[i] == null)
                    break;
                count++;
            }

            var names = new string[count];
            var ct = count;
            
            while (ct != 0)
            {
                --ct;
                var bone = bones[ct];
                names[ct] = bone.name;
            }
            
            return names;
            
        }

        public static void BonesToNames(Transform[] bones, ref string[] names)
        {
            // The caller must size names to at least the non-null prefix. Entries past that count
            // are left untouched.
            var count = 0;

            for (var i = 0; i < bones.Length; ++i)
            {
                if (bones[i] == null)
                    break;
                ++count;
            }

          var  ct = count;
            
            while (ct != 0)
            {
                --ct;
                var bone = bones[ct];
                names[ct] = bone.name;
            }

        }

        /// <summary>
        /// Will apply all data from the prefab onto the instance, based off of the geomety prefabs
        /// (which themselves should be to mirror, e.g. localized orientation and stuff).
        /// </summary>
        public static void ResetTo(Transform instance, Transform prefab)
        {
            instance.localPosition = prefab.localPosition;
            instance.localRotation = prefab.localRotation;
        }

        public const string HeadSocketName = "HeadSocket";

        public const string HipsName = "HipsSocket";

        public static Transform GetHips(this Animator animator) => animator.GetBoneTransform(HumanBodyBones.Hips);

        public static TResult[] Map<T, TResult>(this T[] source, Func<T, TResult> selector)
        {
            var result = new TResult[source.Length];
            for (var i = 0; i < source.Length; ++i)
                result[i] = selector(source[i]);
            return result;
        }
    }
}

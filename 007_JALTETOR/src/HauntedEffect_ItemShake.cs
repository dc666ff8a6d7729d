/*
 * Makes one room item at a time shake briefly and then return to its pose. While nothing is
 * shaking, Update passes random gates scaled by frame time, picks a random item, and stores its
 * original pose with a random phase and length in an ItemShake entry. Every frame, each entry's
 * clock advances and the item is moved and tilted by damped sine curves. Once the clock passes the
 * duration, the pose is restored and the entry is dropped. Destroy restores every pose still held.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CalviZa;
using Unity.Mathematics;

namespace JALTETOR
{
    public class HauntedEffect_ItemShake : HauntedEffect
    {
        [SerializeField] private float _shakeStartFrequency;
        [SerializeField] private float _shakeStartThreshold;
        [SerializeField] private float _shakeMinDuration;
        [SerializeField] private float _shakeMaxDuration;
        [SerializeField] private float _shakeSpeed;
        [SerializeField] private float _shakePositionMagnitude;
        [SerializeField] private float _shakeRotationMagnitude;
        
        public override HauntedEffect.Instance Create(RoomInstance room, in HauntedEffect.SaveData saveData = null) => new InstanceShake(this, room, saveData);
        
        private class InstanceShake : Instance
        {
            /// <summary>
            /// Entries are keyed by item, so one item never holds two entries; ItemShake is a
            /// class, so changes made to an entry during enumeration persist.
            /// </summary>
            private Dictionary<GameItemInstance, ItemShake> _items = new Dictionary<GameItemInstance, ItemShake>();
            /// <summary>
            /// A shared damping curve that eases from 1 at the start of a shake to 0 at its end,
            /// giving 0.5 halfway through.
            /// </summary>
            private static readonly AnimationCurve _damper = AnimationCurve.EaseInOut(0.0f, 1.0f, 1.0f, 0.0f);

            private HauntedEffect_ItemShake _definition => Definition<HauntedEffect_ItemShake>();

            public InstanceShake(HauntedEffect_ItemShake definition, RoomInstance room, HauntedEffect.SaveData saveData)
                : base(definition, room, saveData)
            {
            }

            public override void Update()
            {
                // Start shaking
                if (_items.Count == 0)
                {
                    // Don't shake or check for items when chance to shake isn't met
                    const float epsilon = 0.0001f;
                    // The epsilon stops a zero frequency from dividing by zero; that case gives a
                    // period of 10000 seconds.
                    var period = 1.0f / Mathf.Max(_definition._shakeStartFrequency, epsilon);
                    var failed = _room.Random.Bool(_definition._shakeStartFrequency * Time.deltaTime);
                    var failTime = Scene.Time - Scene.PreviousTime;
                    if (!failed)
                        return;
                    // failTime divided by the period equals frame time times frequency: 0.02 s at
                    // frequency 2 gives 0.04, which feeds the second random gate.
                    var failScore = failTime / period;
                    if (!_room.Random.Bool(failScore))
                        return;
                    
                    // Get item and check again if a shake event should occur
                    var item = _room.FindItemRandom(ItemShouldShake);
                    // Even when an item is found, a random Float above the threshold cancels the
                    // shake.
                    if (item == null || _room.Random.Float() > _definition._shakeStartThreshold)
                        return;
                    
                    // Valid item found and shake event occurs! Set it up!
                    var itemShake = new ItemShake();
                    // The clock starts at this frame's elapsed time, and the loop below adds the
                    // frame time again before the first pose is written.
                    itemShake.Time = failTime;
                    itemShake.Offset = _room.Random.Float();
                    // Maps a random Float r onto the min-max range: min 0.5, max 1.5 and r 0.25
                    // give 0.75 seconds.
                    itemShake.Duration = _room.Random.Float() * (_definition._shakeMaxDuration - _definition._shakeMinDuration) + _definition._shakeMinDuration;
                    itemShake.OriginalPosition = item.Position;
                    itemShake.OriginalRotation = item.Rotation;
                    _items.Add(item, itemShake);
                }
                
                // Update items currently frozen
                var deltaTime = Scene.Time - Scene.PreviousTime;
                // Finished items are collected here and removed after the loop, because removing
                // from a Dictionary during enumeration throws.
                var remove = new List<GameItemInstance>();
                foreach (var item in _items)
                {
                    // Get timing
                    var shake = item.Value;
                    shake.Time += deltaTime;
                    
                    // Revert position
                    if (shake.Time > shake.Duration)
                    {
                        // Past its duration, the item goes back to its recorded pose exactly, not
                        // to any shaken pose.
                        item.Key.WorldPosition = shake.OriginalPosition;
                        item.Key.Rotation = shake.OriginalRotation;
                        remove.Add(item.Key);
                        continue;
                    }
                    
                    // Offsets are applied to the recorded pose rather than the current one, so no
                    // drift builds up across frames.
                    item.Key.WorldPosition = shake.OriginalPosition + ShakePosition(shake.Time, shake.Offset, shake.Duration, _definition._shakeSpeed, _definition._shakePositionMagnitude);
                    item.Key.Rotation = shake.OriginalRotation * ShakeRotation(shake.Time, shake.Offset, shake.Duration, _definition._shakeSpeed, _definition._shakeRotationMagnitude);
                }
                
                // Remove items
                for (var i = 0; i < remove.Count; ++i)
                    _items.Remove(remove[i]);
            }
            
            /// <summary>
            /// Every item passes this filter.
            /// </summary>
            private static bool ItemShouldShake(GameItemInstance item) => true;
            
            // Get shake position and rotation results
            private static Vector3 ShakePosition(float time, float offset, float duration, float speed, float magnitude) => new float3
            {
                x = 0.0f,
                y = math.sin((time + offset) * speed) * _damper.Evaluate(time / duration) * magnitude,
                z = 0.0f
            };
            
            /// <summary>
            /// Tilts about x and z with the same sine, scaled by 1.5 and 2.5 times the magnitude;
            /// the magnitude is read in degrees and converted to radians for quaternion.Euler.
            /// </summary>
            private static Quaternion ShakeRotation(float time, float offset, float duration, float speed, float magnitude) => quaternion.Euler(new float3
            {
                x = math.sin((time + offset) * speed) * 1.5f * math.radians(magnitude) * _damper.Evaluate(time / duration),
                y = 0.0f,
                z = math.sin((time + offset) * speed) * 2.5f * math.radians(magnitude) * _damper.Evaluate(time / duration)
            });
            
            public override void Destroy()
            {
                // Restoring poses after the base teardown leaves no item stuck mid-shake.
                base.Destroy();
                
                foreach (var item in _items)
                {
                    item.Key.WorldPosition = item.Value.OriginalPosition;
                    item.Key.Rotation = item.Value.OriginalRotation;
                }
                _items.Clear();
            }
            
            public override HauntedEffect.SaveData Save() => new SaveDataItemShake();
            
            /// <summary>
            /// Drops the entry for a removed item so Update and Destroy stop writing to it.
            /// </summary>
            private void OnItemRemoved(JALTETOR.BuildEvents.Build.GameItem.Removed e) => _items.Remove(e.Item);
            
            private class SaveDataItemShake : HauntedEffect.SaveData
            {
                public SaveDataItemShake()
                {
                }
            }
            
            private class ItemShake
            {
                public float Time;
                public float Offset;
                public float Duration;
                public Vector3 OriginalPosition;
                public Quaternion OriginalRotation;
            }
        }
    }
}

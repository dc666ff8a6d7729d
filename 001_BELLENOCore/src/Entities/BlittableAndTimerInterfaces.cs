/*
 * Lets a type build its blittable struct form, and gives components a read-write update timer.
 */
using Unity.Entities;
using UnityEngine;

namespace BELLENO.Core.Entities
{
    public interface IBlittable<T> where T : struct
    {
        T CreateBlittable();
    }
    
    public interface IComponentTimer
    {
        float UpdateTimer { get; set; }
    }
}

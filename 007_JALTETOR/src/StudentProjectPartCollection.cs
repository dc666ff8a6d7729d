/*
 * Serializable group of student project parts with the animations listed for completion.
 */
using BELLENO.Core.Animation;
using BELLENO.Core.Serialisation;
using UnityEngine;
using System;

namespace JALTETOR;

[Serializable]
public class StudentProjectPartCollection
{
    public StudentProjectPart[] Parts;

    public AnimationDefinition[] CompleteAnimations;
}

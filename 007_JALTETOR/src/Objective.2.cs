using JALTETOR.CharacterEvents.Character;
using UnityEngine.Scripting;
using Node = BELLENO.Core.GOOSE.Node;

// ReSharper disable once CheckNamespace

namespace JALTETOR;

/// <summary>
///     A <see cref="Node" /> that represents something a player must achieve as part of a <see cref="ChallengeDefinition" />
/// </summary>
[Preserve]
public abstract class Objective : Node;

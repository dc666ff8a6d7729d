/*
 * Extends the generic AnimationDefinition database with female clip overrides: an editor-assigned
 * clip list, a string override list and a private string-to-string map. Add and Remove overloads
 * accept either generic databases or extension databases.
 */
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.Logging;
using BELLENO.Core.Serialisation;

namespace JALTETOR;

public class AnimationDefinitionDatabase : DefinitionDatabase<AnimationDefinition>
{
	public AnimClipOverrideList FemaleClipsEditorAssignment;

	public StringOverrideList FemaleClips;

	private Dictionary<string, string> _additionalFemaleClips;

	/// <summary>
	/// Uses the Try pattern: result is set to null first, so callers get null whenever the method
	/// returns false.
	/// </summary>
	public bool TryGetFemaleClip(string id, out string result)
	{
		result = null;
		return default(bool);
	}

	public override void Add(IDefinitionDatabase<AnimationDefinition> additionalDatabase)
	{
	}

	public void Add(AnimationDefinitionExtensionDatabase extensionDatabase)
	{
	}

	private void AddFemaleClips(StringOverrideList femaleClips)
	{
	}

	public override void Remove(IDefinitionDatabase<AnimationDefinition> additionalDatabase)
	{
	}

	public void Remove(AnimationDefinitionExtensionDatabase extensionDatabase)
	{
	}

	private void RemoveFemaleClips(StringOverrideList femaleClips)
	{
	}

	protected override void Reset()
	{
	}

	protected override void GenerateDictionary()
	{
	}
}

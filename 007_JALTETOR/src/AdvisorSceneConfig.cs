/*
 * Holds Addressables references to a male and a female rig GameObject in an asset with an ID.
 */
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

public class AdvisorSceneConfig : BELLENO.Core.Serialisation.ScriptableObjectWithID
{
	public AssetReferenceT<GameObject> Rig_Male;

	public AssetReferenceT<GameObject> Rig_Female;
}

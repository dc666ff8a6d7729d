/*
 * Asset listing status icons, plus AdditionalConfigs, a set of further configs that is marked
 * NonSerialized and so not stored with the asset.
 */
using BELLENO.Core.Serialisation;
using System.Collections.Generic;
using UnityEngine;
using System;

namespace JALTETOR;

public class StatusIconManagerConfig : ScriptableObjectWithID
{
	public StatusIcon[] Icons;

	[NonSerialized]
	public HashSet<StatusIconManagerConfig> AdditionalConfigs;
}

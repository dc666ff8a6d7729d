/*
 * A definition database of lite research project definitions that carries validation text and a
 * level; its validation method has an empty body.
 */
using System;
using JALTETOR.Save;
using BELLENO.Core;
using BELLENO.Core.Logging;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR;

public class ResearchProjectLiteDatabase : DefinitionDatabase<ResearchProjectLiteDefinition>, IValidateData
{
	public string ValidationText { get; set; }

	public LogLevel ValidationLevel { get; set; }

	public void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
	{
	}
}

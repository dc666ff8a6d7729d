/*
 * Serializable condition that compares one attribute against a float value using an Operation.
 */
using System;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public class AttributeCondition
{
	public EAttribute Type;

	public Operation Compare;

	public float Value;
}

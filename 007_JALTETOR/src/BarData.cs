/*
 * Holds one bar's colour and integer value.
 */
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR;

public class BarData
{
	public Color Color;

	public int Value;
}

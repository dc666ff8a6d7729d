/*
 * Serializable BaseCheck whose only data is a free-text Description string.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.GAS;
using BELLENO.Core.GAS.Check;
using BELLENO.Core.GOOSE;

namespace JALTETOR.GAS.Check
{
	[Serializable]
	public class DoAlwaysFail : BaseCheck
	{
		public string Description;
	}
}

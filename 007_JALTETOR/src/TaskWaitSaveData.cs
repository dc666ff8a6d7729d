/*
 * Save data for a wait task, carrying a graph index and the remaining time.
 */
using I2.Loc;
using BELLENO;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR
{
	public struct TaskWaitSaveData : ITaskSaveData
	{
		public int _idxInGraph;
		public float RemainingTime;

		public int IdxInGraph
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}
	}
}

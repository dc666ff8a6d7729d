/*
 * Collects labelled score terms in the order they are added, so a job's score can be itemised.
 */
using System;
using System.Collections.Generic;

namespace JALTETOR
{
	public class JobScoreBreakdown
	{
		public void AddScore(float score, string description)
		{
			this.Scores.Add(new ValueTuple<float, string>(score, description));
		}

		public List<ValueTuple<float, string>> Scores = new List<ValueTuple<float, string>>();
	}
}

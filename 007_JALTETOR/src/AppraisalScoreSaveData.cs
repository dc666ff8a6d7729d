/*
 * Saves appraisal scores as a single flat array of floats.
 */
namespace JALTETOR;

public struct AppraisalScoreSaveData
{
	public float[] Scores;
}

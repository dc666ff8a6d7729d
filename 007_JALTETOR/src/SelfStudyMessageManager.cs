/*
 * Game system that manages the inbox messages raised when students on self-study miss a
 * requirement. It keeps one SelfStudyRequirementMessage for each SelfStudyDefinition and a list of
 * failed student entities. It has handlers for missing requirements, requirements met, failure,
 * completion, and students leaving or being destroyed.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using JALTETOR.CharacterEvents.Student;
using BELLENO.Core;
using Unity.Entities;

namespace JALTETOR;

public class SelfStudyMessageManager : IGameSystem
{
	public int MessageCount => 0;

	[CompilerGenerated]
	private sealed class ChoiceClosure
	{
		public SelfStudyMessageManager manager;

		public SelfStudyDefinition selfStudyDefinition;

		internal bool OnChoice(int choice)
		{
			return default(bool);
		}
	}

	[CompilerGenerated]
	private sealed class ResponseClosure
	{
		public GameEvents gameEvents;

		public HUDManager hudManager;

		public Metagame metagame;

		public GameItemDefinition missingItem;

		public ECSelfStudyAssignmentManaged assignment;

		internal bool OnResponse(int response)
		{
			return default(bool);
		}
	}

	/// <summary>
	/// Keyed by definition, so no two messages can be stored for the same self-study definition at
	/// once.
	/// </summary>
	private Dictionary<SelfStudyDefinition, SelfStudyRequirementMessage> _messages;

	private List<Entity> _failedStudents;

	public void Destroy()
	{
	}

	private void OnSelfStudyMissingRequirements(SelfStudyMissingRequirements e)
	{
	}

	private void OnStudentLeave(Leave e)
	{
	}

	private void OnStudentDestroyed(Destroyed e)
	{
	}

	private void OnSelfStudyFailed(SelfStudyFailed e)
	{
	}

	private void OnSelfStudyComplete(SelfStudyComplete e)
	{
	}

	private void OnSelfStudyRequirementsMet(SelfStudyRequirementsMet e)
	{
	}

	private void AddStudent(Entity student)
	{
	}

	public void RemoveStudent(Entity student, bool success)
	{
	}

	private bool ProcessChoice(SelfStudyDefinition definition, int choice)
	{
		return default(bool);
	}

	private static void TryFocusOnRoom(ECSelfStudyAssignmentManaged assignment)
	{
	}
}

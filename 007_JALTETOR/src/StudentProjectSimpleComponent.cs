/*
 * A Unity MonoBehaviour set up from an ECS Entity, holding serialized item prefabs, event-name
 * strings, a reveal threshold, a reveal animation and a score curve. It also keeps the current
 * stage, item and prefab, a StudentProjectSimpleVisualComponent, and an AnimationEventListener.
 */
using I2.Loc;
using BELLENO.Core;
using BELLENO.Core.Animation;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
	public class StudentProjectSimpleComponent : MonoBehaviour
	{
		public void Setup(Entity entity)
		{
		}

		private void OnDisable()
		{
		}

		private void OnClassEvent(ClassEvent e)
		{
		}

		/// <summary>
		/// Takes a Unity AnimationEvent, the parameter type Unity passes to animation-event
		/// callbacks.
		/// </summary>
		private void OnStageFinish(AnimationEvent animationEvent)
		{
		}

		private void SetupVisual()
		{
		}

		private GameObject ChooseProjectItem()
		{
			return null;
		}

		private void SendEventToStudents(string eventToSend)
		{
		}

		[SerializeField]
		private Transform _rootItem;

		[SerializeField]
		private GameObject[] _prefabsItems;

		[SerializeField]
		private string _eventInitialise;

		[SerializeField]
		private string _eventReveal;

		[SerializeField]
		private string _eventRevealEnd;

		/// <summary>
		/// A float limit, kept apart from the separate bad-result and good-result event names.
		/// </summary>
		[SerializeField]
		private float _revealResultThreshold;

		[SerializeField]
		private string _eventBadResult;

		[SerializeField]
		private string _eventGoodResult;

		[SerializeField]
		private string _animationEventStageFinish;

		[SerializeField]
		private AnimationDefinition _revealAnimation;

		[SerializeField]
		private SimpleCurveEvaluator _curveScore;

		/// <summary>
		/// Plain int counter, the same kind of value as the stage parameter of the visual
		/// component's UpdateVisual and IsLastStage.
		/// </summary>
		private int _stage;

		private GameItemInstance _owningItem;

		private GameObject _currentItem;

		private GameObject _currentPrefab;

		private StudentProjectSimpleVisualComponent _visualComponent;

		private AnimationEventListener _animationEventListener;
	}
}

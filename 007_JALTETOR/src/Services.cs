using System;
using System.Collections.Generic;
using System.Linq;
using I2.Loc;

namespace JALTETOR
{
	/// <summary>
	/// The game's services: a registry by type, and the services the menus reach by name.
	/// </summary>
	public static class Services
	{
		private static readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();

		public static Localisation LocalisationService { get; } = new Localisation();

		public static TrainingCourseService TrainingCourse { get; } = new TrainingCourseService();

		public static Currency CurrencyService { get; } = new Currency();

		public static Progression PlayerProgression { get; } = new Progression();

		/// <summary>
		/// The marketing service, made on first use; ClearInstance drops it.
		/// </summary>
		public static MarketingService MarketingService => Get<MarketingService>() ?? Add(new MarketingService());

		private static T Add<T>(T instance) where T : class
		{
			Set(instance);
			return instance;
		}

		/// <summary>
		/// Kudos awarded and balance changes.
		/// </summary>
		public class Currency
		{
			public event Action<int> OnKudosAwarded;
			public event Action<long> OnBalanceUpdated;

			public void AwardKudos(int amount) => OnKudosAwarded?.Invoke(amount);

			public void UpdateBalance(long balance) => OnBalanceUpdated?.Invoke(balance);
		}

		/// <summary>
		/// What the player has seen.
		/// </summary>
		public class Progression
		{
			public bool HasViewedMarketingCampaigns { get; private set; }

			public void ViewedMarketingCampaigns() => HasViewedMarketingCampaigns = true;
		}

		public static T Get<T>() where T : class => _instances.TryGetValue(typeof(T), out var instance) ? (T)instance : null;

		public static void Set<T>(T instance) where T : class => _instances[typeof(T)] = instance;

		public static void ClearInstance<T>() where T : class => _instances.Remove(typeof(T));

		/// <summary>
		/// Texts in the current language, and a change of language.
		/// </summary>
		public class Localisation
		{
			public event Action OnLanguageChanged;

			public string Get(string term) => term.Translate();

			public void ChangeLanguage(string language)
			{
				LocalizationManager.CurrentLanguage = language;
				OnLanguageChanged?.Invoke();
			}
		}

		/// <summary>
		/// Checks a room against the requirements of a course or campaign.
		/// </summary>
		public class TrainingCourseService
		{
			public bool EvaluateCourseRequirements(RoomInstance room, MarketingCampaign campaign, List<CourseRequirement> requirements, out CourseEvaluationResults results) =>
				EvaluateCourseRequirements(room, campaign?.MarketingCampaignDefinition, requirements, out results);

			public bool EvaluateCourseRequirements(RoomInstance room, MarketingDefinition campaign, List<CourseRequirement> requirements, out CourseEvaluationResults results)
			{
				results = new CourseEvaluationResults { States = new List<CourseRequirementState>() };
				bool met = room != null;
				foreach (var requirement in requirements)
				{
					bool has = room != null && requirement != null && room.GetContents().FindAll(x => x.Definition == requirement.Item).Count >= requirement.Count;
					results.States.Add(has ? CourseRequirementState.Met : CourseRequirementState.NotMet);
					met &= has;
				}
				return met;
			}
		}
	}
}

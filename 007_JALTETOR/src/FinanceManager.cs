/*
 * Declares a campus finance system for the game: a balance that only this class can set, monthly
 * and yearly running totals, per-category dictionaries, a capped container of yearly summaries and
 * public callbacks for money events. The three public ModifyBalance overloads share their first
 * three parameters with a private overload that adds the considerAsEarned and
 * considerAsRegularExpense flags. Month figures live in the Summary struct, which YearlySummary
 * embeds and YearlySummaries collects, while MonthSnapshot is a class handed out by reference.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using JALTETOR;
using BELLENO.Core;
using Unity.Profiling;
using UnityEngine;

namespace JALTETOR
{
	public class FinanceManager : StaticGameSystem<FinanceManager>, IGameSystem
	{
		/// <summary>
		/// The private setter means outside code can read the balance but must go through this
		/// class's methods to change it.
		/// </summary>
		public long Balance { get; private set; }

		/// <summary>
		/// The yearly living cost of each 100 students.
		/// </summary>
		public long StaffLivingCost { get; set; }

		/// <summary>
		/// The money paid in and out this month, oldest first.
		/// </summary>
		public readonly List<global::JALTETOR.EventLog.FinanceEntry> EventLog = new List<global::JALTETOR.EventLog.FinanceEntry>();

		public long YearlyProfit
		{
			get
			{
				return default(long);
			}
		}

		public long EstimatedYearlyProfit
		{
			get
			{
				return default(long);
			}
		}

		public long YearlyTuitionFees
		{
			get
			{
				return default(long);
			}
		}

		private int GetNumberHappyToPayTuitionFees(CourseInstance course, float threshold)
		{
			return default(int);
		}

		public long YearlyRent
		{
			get
			{
				return default(long);
			}
		}

		public long EstimatedYearlyRent
		{
			get
			{
				return default(long);
			}
		}

		public long YearlyWages
		{
			get
			{
				return default(long);
			}
		}

		public long EnergyBills
		{
			get
			{
				return default(long);
			}
		}

		public long MonthlyEarnedRevenue { get; private set; }

		public long MonthlyOtherRevenue { get; private set; }

		public long MonthlyRegularExpenses { get; private set; }

		public long MonthlySporadicExpenses { get; private set; }

		public FinanceManager.Summary LastMonthlySummary { get; private set; }

		public long RentPaidThisYear { get; private set; }

		public long WagesPaidThisYear { get; private set; }

		/// <summary>
		/// Unlike the balance, this flag has a public setter, so any caller can set or clear it
		/// directly.
		/// </summary>
		public bool IsBankrupt { get; set; }

		/// <summary>
		/// A get-only auto-property can be assigned only in a constructor or initializer, so the
		/// config reference cannot be replaced after construction.
		/// </summary>
		public FinanceManagerConfig Config { get; }

		public void Save(ref LevelSaveData saveData)
		{
		}

		public void RestoreFromSave(LevelSaveData saveData)
		{
		}

		public override void Destroy()
		{
		}

		/// <summary>
		/// Because the position parameter is marked [Optional] with no default value, a caller may
		/// omit it and the compiler then passes default(Vector3?), which is null.
		/// </summary>
		public long ModifyBalance(long amount, FinanceManager.BudgetType budgetType, [Optional] Vector3? position)
		{
			return default(long);
		}

		public long ModifyBalanceAsEarned(long amount, FinanceManager.BudgetType budgetType, [Optional] Vector3? position)
		{
			return default(long);
		}

		public long ModifyBalanceAsExpense(long amount, FinanceManager.BudgetType budgetType, [Optional] Vector3? position)
		{
			return default(long);
		}

		/// <summary>
		/// This overload needs all five arguments, so a call with two or three arguments always
		/// resolves to one of the public forms above.
		/// </summary>
		private long ModifyBalance(long amount, FinanceManager.BudgetType budgetType, Vector3? position, bool considerAsEarned, bool considerAsRegularExpense)
		{
			return default(long);
		}

		private static string GetSFXForAmount(long amount)
		{
			return null;
		}

		private void BudgetRefund(long budget)
		{
		}

		private void OnYearEnd(int year)
		{
		}

		private void OnMonthStart(int period, int month, int year)
		{
		}

		private void DebugLog(int period, int month, int year)
		{
		}

		private void SendMonthlyStatementMessage(int month, int year)
		{
		}

		private void CollectTuitionFees(int period, int month, int year)
		{
		}

		private void AwardPerformanceBonus()
		{
		}

		private void AwardMonthlyAllowance()
		{
		}

		private void PayStaffWages(int period, int month, int year)
		{
		}

		private void PayStudentRent(int period, int month, int year)
		{
		}

		public bool CanAfford(int cost)
		{
			return default(bool);
		}

		private void OnApplyInteractionModifiers(CharacterEvents.Character.ApplyModifiers e)
		{
		}

		private void OnMonthlyLoanPayment(CampusEvents.Loans.MonthlyPayment e)
		{
		}

		private void OnClassEnd(CampusEvents.ClassEnd e)
		{
		}

		private void OnTakeOutLoan(CampusEvents.Loans.Taken e)
		{
		}

		private void OnRepayLoan(CampusEvents.Loans.Repay e)
		{
		}

		private void OnMarketingStart(CampusEvents.Marketing.Start e)
		{
		}

		private void OnItemRequestUpgrade(BuildEvents.Build.GameItem.RequestUpgrade e)
		{
		}

		private void OnItemCancelUpgrade(BuildEvents.Build.GameItem.CancelUpgrade e)
		{
		}

		/// <summary>
		/// Calling with no argument passes year as 0.
		/// </summary>
		public FinanceManager.YearlySummary CalculateYearlySummary(int year = 0)
		{
			return default(FinanceManager.YearlySummary);
		}

		private int GetYearlyCourseTuitionFee(CourseInstance course)
		{
			return default(int);
		}

		public long CalculateRemainingTuitionFees(StudentInstance student)
		{
			return default(long);
		}

		public void AddBungleBonus(int amount)
		{
		}

		/// <summary>
		/// These callbacks are public Action fields rather than events, so any code can invoke them
		/// or replace them, and assigning with = instead of += drops every earlier subscriber. With
		/// no subscriber the field is null, so invoking it directly throws; ?.Invoke avoids that.
		/// </summary>
		public Action OnMonthEnd;

		public Action OnCalculateBudget;

		public Action<long> OnBalanceUpdated;

		/// <summary>
		/// The money-in and money-out callbacks pass both the amount and its BudgetType category.
		/// </summary>
		public Action<long, FinanceManager.BudgetType> OnMoneyIn;

		public Action<long, FinanceManager.BudgetType> OnMoneyOut;

		public Action<long> OnRentPaid;

		public Action<long> OnTuitionFeesPaid;

		public Action<long> OnStaffWagesPaid;

		public Action<long> OnBudgetRefund;

		public Action<long> OnBungleBonus;

		public Action<long> OnEarnFromAmenities;

		public Action<long> OnEarnFromResearch;

		public Action<long> OnEarnFromXPBonus;

		public Action<long> OnEarnFromGrades;

		public Action<long> OnEarnFromPatientTreatment;

		public Action<long> OnEarnFromObjectives;

		private long _balance;

		private float _incomeMultiplier;

		private long _monthlyAllowance;

		/// <summary>
		/// Being a public struct field, this can be changed in place, as in MonthlySummary.Rent +=
		/// x, but copying it into a local gives an independent copy. LastMonthlySummary, a
		/// property, returns a copy, so assigning to a field through it does not compile.
		/// </summary>
		public FinanceManager.Summary MonthlySummary;

		public List<FinanceManager.Summary> MonthlySummariesThisYear;

		/// <summary>
		/// Copying this struct copies NextAvailable and MaxLength but shares the same Summaries
		/// list with the copy.
		/// </summary>
		public FinanceManager.YearlySummaries YearlySummaryContainer;

		/// <summary>
		/// Keyed by budget category, by staff type and by an int course key respectively; a key
		/// that was never added is absent, so indexing it throws and TryGetValue is needed.
		/// </summary>
		public Dictionary<FinanceManager.BudgetType, long> TotalIncomeAndExpenditureByCategory;

		public Dictionary<EStaffType, long> TotalWagesPaidByStaffType;

		public Dictionary<int, long> TuitionFeesPaidByCourse;

		/// <summary>
		/// A const is inlined at compile time into every caller, so other assemblies keep the old
		/// value until they are rebuilt.
		/// </summary>
		public const int MaxYearlySummaries = 10;

		private static ProfilerMarker _YearlyTuitionFees_Marker;

		private static ProfilerMarker _YearlyRent_Marker;

		private static ProfilerMarker _EstimatedYearlyRent_Marker;

		private static ProfilerMarker _GetYearlyWages_Marker;

		private static ProfilerMarker _YearlyWages_Marker;

		/// <summary>
		/// Summary is a value type, so assignment copies its long fields, but the Forecast list is
		/// a reference that stays shared between copies.
		/// </summary>
		public struct Summary
		{
			public long Profit
			{
				get
				{
					return default(long);
				}
			}

			public long ProfitWithUncategorised
			{
				get
				{
					return default(long);
				}
			}

			public long MoneyIn
			{
				get
				{
					return default(long);
				}
			}

			public long MoneyOut
			{
				get
				{
					return default(long);
				}
			}

			public long MoneyInWithUncategorised
			{
				get
				{
					return default(long);
				}
			}

			public long MoneyOutWithUncategorised
			{
				get
				{
					return default(long);
				}
			}

			public long LoansExpense
			{
				get
				{
					return default(long);
				}
			}

			public long TuitionFees;

			public long Rent;

			public long Wages;

			public long Bonus;

			public long LoanRepayments;

			public long LoanInterest;

			public long BungleBonus;

			public long SocialBonus;

			public long ResearchBonus;

			public long MiningProfit;

			public long PatientTreatment;

			public long CheesyBonus;

			public EBudgetStatus SocialBonusStatus;

			public long MonthlyAllowance;

			public long OtherIn;

			public long OtherOut;

			/// <summary> Revenue taken from visitors (NPCs) this month. </summary>
			public long NPCRevenue;

			public long ManualBungleProfit;

			public long StoreProfit;

			public long AvgNormalHoldableUnitValue;

			public long EstimatedBungleProfit;

			/// <summary> Forecast profit for the coming months, the latest last. </summary>
			public System.Collections.Generic.List<long> Forecast;
		}

		/// <summary>
		/// Embeds one month-shaped Summary alongside the year number and the monthly averages, each
		/// kept both with and without uncategorised amounts.
		/// </summary>
		public struct YearlySummary
		{
			public long Profit
			{
				get
				{
					return default(long);
				}
			}

			public long MoneyIn
			{
				get
				{
					return default(long);
				}
			}

			public long MoneyOut
			{
				get
				{
					return default(long);
				}
			}

			public long TuitionFees
			{
				get
				{
					return default(long);
				}
			}

			public long Rent
			{
				get
				{
					return default(long);
				}
			}

			public long Wages
			{
				get
				{
					return default(long);
				}
			}

			public long Bonus
			{
				get
				{
					return default(long);
				}
			}

			public long Loans
			{
				get
				{
					return default(long);
				}
			}

			public FinanceManager.Summary Summary;

			public int Year;

			public long AvgMonthlyProfitWithUncategorised;

			public long AvgMonthlyProfit;

			public long AvgMonthlyEarningsWithUncategorised;

			public long AvgMonthlyEarnings;

			public long AvgMonthlyExpensesWithUncategorised;

			public long AvgMonthlyExpenses;
		}

		/// <summary>
		/// YearlySummaries holds the summary list together with the next slot index and a length
		/// limit.
		/// </summary>
		public struct YearlySummaries
		{
			public YearlySummaries(int length)
			{
				// A struct constructor must assign every field before it returns in older C#
				// versions, which is why each constructor sets all three.
				Summaries = null;
				NextAvailable = 0;
				MaxLength = 0;
			}

			public YearlySummaries(FinanceManager.YearlySummaries other)
			{
				Summaries = null;
				NextAvailable = 0;
				MaxLength = 0;
			}

			public void Add(FinanceManager.YearlySummary summary)
			{
			}

			public int GetLatestIndex()
			{
				return default(int);
			}

			public bool IsValid()
			{
				return default(bool);
			}

			public List<FinanceManager.YearlySummary> Summaries;

			public int NextAvailable;

			public int MaxLength;
		}

		/// <summary>
		/// ProfitType members number 0 to 2 in the same order as the first three BudgetType
		/// members, so casting one to the other maps TuitionFees, Rent and Bonus to each other.
		/// </summary>
		public enum ProfitType
		{
			TuitionFees,
			Rent,
			Bonus
		}

		/// <summary>
		/// Wages is 0 here but 10 in BudgetType, so a numeric cast between these two enums does not
		/// match names.
		/// </summary>
		public enum ExpenseType
		{
			Wages,
			Loans
		}

		/// <summary>
		/// Members are numbered implicitly from 0, TuitionFees, to 27, PatientTreatmentIncome, in
		/// declaration order. Inserting a member shifts every later number, so anything that stores
		/// these values as integers would then read a different category.
		/// </summary>
		public enum BudgetType
		{
			TuitionFees,
			Rent,
			Bonus,
			Allowance,
			BudgetRefund,
			ResearchIncome,
			Objectives,
			ItemsIncome,
			EventsIncome,
			LoanReceived,
			Wages,
			LoansExpense,
			Training,
			ResearchExpense,
			Marketing,
			RecruitmentFees,
			EventsExpense,
			Upgrades,
			ItemsExpense,
			Building,
			CourseLicences,
			Misc,
			Cheats,
			BungleBonus,
			SocialBonus,
			MiscExpense,
			Mining,
			PatientTreatmentIncome
		}

		private event System.Action _listCascadeChanged;

		/// <summary> Handlers called when the finance lists change. </summary>
		public void AddListCascadeChangeEvents(System.Action handler) => _listCascadeChanged += handler;

		public void RemoveListCascadeChangeEvents(System.Action handler) => _listCascadeChanged -= handler;

		/// <summary> The campus's money. </summary>
		public RawAmount Funds;

		/// <summary>
		/// The readonly field fixes which object is referenced, not its contents, so the snapshot's
		/// fields can still change.
		/// </summary>
		private readonly MonthSnapshot _currentMonthSnapshot = new MonthSnapshot();

		/// <summary> The figures of the current month. </summary>
		public MonthSnapshot GetCurrentMonthSnapshot() => _currentMonthSnapshot;

		/// <summary>
		/// Being a class, unlike Summary, the snapshot is passed by reference, so a change made
		/// through one holder shows through every other.
		/// </summary>
		public class MonthSnapshot
		{
			public StatValue<float> RateOnLoans;
			public int Academic;
			public int OtherUniversity;
			public int CurrentLoansAmount;
			public int CurrentLoansPayment;
			public int TotalExpenses;
			public int NonStudentPaymentIncome;
			public int NonStudentPaymentIncomeTupleDell;
			public int NetAssets;
			public int TotalAssets;
		}
	}
}

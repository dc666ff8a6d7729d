/*
 * A game system that holds academic and bankruptcy warning flags and a finance manager reference.
 * Its balance handler, year-end handler and letter methods have empty bodies, and
 * AcademicFailPercent returns 0.
 */
using JALTETOR.CampusEvents;
using BELLENO.Core;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR
{
    public class CampusFailState : MustCallDestroy, IGameSystem
    {
        private FinanceManager _financeManager;
        
        /// <summary>
        /// Public setters let other code set or clear these flags; no method shown here changes
        /// them.
        /// </summary>
        public bool AcademicWarningIssued { get; set; }
        public bool BankruptWarningIssued { get; set; }

        /// <summary>
        /// Always 0, whatever the campus state.
        /// </summary>
        private float AcademicFailPercent { get { return 0.0f; } }
        
        public override void Destroy()
        {
        }

        private void OnBalanceUpdated(long balance)
        {
        }

        private void OnAcademicYearEnd(AcademicYearEnd e)
        {
        }
        
        private void IssueAcademicWarningLetter()
        {
        }

        private void IssueAcademicWarningCancelled()
        {
        }

        private void IssueAcademicForeclosureLetter()
        {
        }

        private void IssueBankruptWarningLetter()
        {
        }

        private void IssueBankruptWarningCancelled()
        {
        }

        private void IssueBankruptForeclosureLetter()
        {
        }
    }
}

/*
 * Shows a monthly finance breakdown as fourteen rows, each a ValueContainer with a root, text and
 * icon, filled from a FinanceManager.Summary. UpdateFrom first records which rows are active. It
 * then decides, row by row, whether the value should show. Each value goes to SetValue, which
 * toggles the row, formats the amount with that row's FormatCurrencyHelper and colours it by sign.
 * If any row appeared or disappeared, a PelteNiaLayoutGroup on or above the animator's parent is
 * marked dirty so the tooltip resizes. _layoutDirty is cleared at the end of every call.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using TMPro;
using BELLENO.Core;
using UnityEngine.UI;

namespace JALTETOR;

public class TooltipFinance : TooltipAnimated
{
    [SerializeField] private ValueContainer _profit;
    [SerializeField] private ValueContainer _estimatedProfit;
    [SerializeField] private ValueContainer _tuitionFee;
    [SerializeField] private ValueContainer _rent;
    [SerializeField] private ValueContainer _wages;
    [SerializeField] private ValueContainer _loans;
    [SerializeField] private ValueContainer _loanInterest;
    [SerializeField] private ValueContainer _bonus;
    [SerializeField] private ValueContainer _bungleBonus;
    [SerializeField] private ValueContainer _cheesyBonus;
    [SerializeField] private ValueContainer _socialBonus;
    [SerializeField] private ValueContainer _commercialResearch;
    [SerializeField] private ValueContainer _miningProfit;
    [SerializeField] private ValueContainer _patientTreatment;
    [SerializeField] private Color _colorPositive;
    [SerializeField] private Color _colorNeutral;
    [SerializeField] private Color _colorNegative;

    /// <summary>
    /// One formatter per row, passed to SetValue together with that row's container.
    /// </summary>
    private FormatCurrencyHelper _profitHelper;
    private FormatCurrencyHelper _estimatedProfitHelper;
    private FormatCurrencyHelper _tuitionFeeHelper;
    private FormatCurrencyHelper _rentHelper;
    private FormatCurrencyHelper _bonusHelper;
    private FormatCurrencyHelper _bungleBonusHelper;
    private FormatCurrencyHelper _cheesyBonusHelper;
    private FormatCurrencyHelper _socialBonusHelper;
    private FormatCurrencyHelper _wagesHelper;
    private FormatCurrencyHelper _loansHelper;
    private FormatCurrencyHelper _loanInterestHelper;
    private FormatCurrencyHelper _commercialResearchHelper;
    private FormatCurrencyHelper _miningProfitHelper;
    private FormatCurrencyHelper _patientTreatmentHelper;
    /// <summary>
    /// Set by UpdateFrom and by SetValue whenever a row's visibility changes, then read and cleared
    /// once per UpdateFrom.
    /// </summary>
    private bool _layoutDirty;

    public void UpdateFrom([In] ref FinanceManager.Summary monthlySummary)
    {
        // Cache previous state so we can see if things have changed
        var profitVisible = _profit.Root.gameObject.activeSelf;
        var estimatedProfitVisible = _estimatedProfit.Root.gameObject.activeSelf;
        var tuitionFeeVisible = _tuitionFee.Root.gameObject.activeSelf;
        var rentVisible = _rent.Root.gameObject.activeSelf;
        var wagesVisible = _wages.Root.gameObject.activeSelf;
        var loansVisible = _loans.Root.gameObject.activeSelf;
        var loanInterestVisible = _loanInterest.Root.gameObject.activeSelf;
        var bonusVisible = _bonus.Root.gameObject.activeSelf;
        var bungleBonusVisible = _bungleBonus.Root.gameObject.activeSelf;
        var cheesyBonusVisible = _cheesyBonus.Root.gameObject.activeSelf;
        var socialBonusVisible = _socialBonus.Root.gameObject.activeSelf;
        var commercialResearchVisible = _commercialResearch.Root.gameObject.activeSelf;
        var miningProfitVisible = _miningProfit.Root.gameObject.activeSelf;
        var patientTreatmentVisible = _patientTreatment.Root.gameObject.activeSelf;

        // Update the tooltip container states
        // Calculate which values can be shown
        var npcRevenueForward = monthlySummary.Forecast.LastOr(0);

        // Profit, bonus, research, mining and patient treatment show when non-zero, whatever the
        // sign. Tuition fees, rent, wages and loan repayments show only when above zero.
        var showProfit = monthlySummary.Profit != 0;
        // The row shows if the last forecast value is above zero or the bonus is positive, but it
        // always displays npcRevenueForward. Example: a forecast of 0 with a bonus of 50 shows the
        // row with 0 in the neutral colour.
        var showEstimatedProfit = monthlySummary.Forecast.LastOr(0) > 0
                                  || monthlySummary.Bonus > 0;
        var showTuitionFee = monthlySummary.TuitionFees > 0;
        var showRent = monthlySummary.Rent > 0;
        var showWages = monthlySummary.Wages > 0;
        var showLoans = monthlySummary.LoanRepayments > 0;
        // Interest depends on repayments: interest 30 with repayments 0 hides both rows.
        var showLoanInterest = showLoans && monthlySummary.LoanInterest > 0;
        var showBonus = monthlySummary.Bonus != 0;
        // The bungle and cheesy rows share one gate. NPC revenue and the row's own bonus must be
        // above zero, and at least one of these must hold: manual bungle profit is non-zero, store
        // profit is non-zero with a zero average unit value, or estimated bungle profit is
        // non-zero. Because && binds tighter than ||, the store-profit pair counts as a single
        // alternative.
        var showBungleBonus = monthlySummary.NPCRevenue > 0
                              && monthlySummary.BungleBonus > 0
                              && (monthlySummary.ManualBungleProfit != 0
                                  || monthlySummary.StoreProfit != 0 && monthlySummary.AvgNormalHoldableUnitValue == 0
                                  || monthlySummary.EstimatedBungleProfit != 0);
        var showCheesyBonus = monthlySummary.NPCRevenue > 0
                              && monthlySummary.CheesyBonus > 0
                              && (monthlySummary.ManualBungleProfit != 0
                                  || monthlySummary.StoreProfit != 0 && monthlySummary.AvgNormalHoldableUnitValue == 0
                                  || monthlySummary.EstimatedBungleProfit != 0);
        // Social bonus has no profit condition, only positive NPC revenue and a positive bonus.
        var showSocialBonus = monthlySummary.NPCRevenue > 0
                              && monthlySummary.SocialBonus > 0;
        var showCommercialResearch = monthlySummary.ResearchBonus != 0;
        var showMiningProfit = monthlySummary.MiningProfit != 0;
        var showPatientTreatment = monthlySummary.PatientTreatment != 0;

        // Figure out the current profit color
        var colorProfit = monthlySummary.Profit > 0 ? _colorPositive : monthlySummary.Profit < 0 ? _colorNegative : _colorNeutral;
        var colorEstimatedProfit = npcRevenueForward > 0 ? _colorPositive : npcRevenueForward < 0 ? _colorNegative : _colorNeutral;

        // Dirty tooltip layout
        _layoutDirty |= showProfit != profitVisible;
        // Each comparison is against the state captured before any SetValue call, so only a row
        // that appears or disappears dirties the layout. A changed amount on a row that stays
        // visible does not.
        _layoutDirty |= showEstimatedProfit != estimatedProfitVisible;
        _layoutDirty |= showTuitionFee != tuitionFeeVisible;
        _layoutDirty |= showRent != rentVisible;
        _layoutDirty |= showWages != wagesVisible;
        _layoutDirty |= showLoans != loansVisible;
        _layoutDirty |= showLoanInterest != loanInterestVisible;
        _layoutDirty |= showBonus != bonusVisible;
        _layoutDirty |= showBungleBonus != bungleBonusVisible;
        _layoutDirty |= showCheesyBonus != cheesyBonusVisible;
        _layoutDirty |= showSocialBonus != socialBonusVisible;
        _layoutDirty |= showCommercialResearch != commercialResearchVisible;
        _layoutDirty |= showMiningProfit != miningProfitVisible;
        _layoutDirty |= showPatientTreatment != patientTreatmentVisible;

        // Update containers
        SetValue(_profit, _profitHelper, monthlySummary.Profit, showProfit);
        // The forecast value is cast to int here and then widened to long for SetValue.
        SetValue(_estimatedProfit, _estimatedProfitHelper, (int)npcRevenueForward, showEstimatedProfit);
        SetValue(_tuitionFee, _tuitionFeeHelper, monthlySummary.TuitionFees, showTuitionFee);
        SetValue(_rent, _rentHelper, monthlySummary.Rent, showRent);
        SetValue(_wages, _wagesHelper, monthlySummary.Wages, showWages);
        SetValue(_loans, _loansHelper, monthlySummary.LoanRepayments, showLoans);
        SetValue(_loanInterest, _loanInterestHelper, monthlySummary.LoanInterest, showLoanInterest);
        SetValue(_bonus, _bonusHelper, monthlySummary.Bonus, showBonus);
        SetValue(_bungleBonus, _bungleBonusHelper, monthlySummary.BungleBonus, showBungleBonus);
        SetValue(_cheesyBonus, _cheesyBonusHelper, monthlySummary.CheesyBonus, showCheesyBonus);
        SetValue(_socialBonus, _socialBonusHelper, monthlySummary.SocialBonus, showSocialBonus);
        SetValue(_commercialResearch, _commercialResearchHelper, monthlySummary.ResearchBonus, showCommercialResearch);
        SetValue(_miningProfit, _miningProfitHelper, monthlySummary.MiningProfit, showMiningProfit);
        SetValue(_patientTreatment, _patientTreatmentHelper, monthlySummary.PatientTreatment, showPatientTreatment);

        if (_layoutDirty)
        {
            // The search starts at the animator's parent. GetComponentInParent checks that object
            // before its ancestors, and if nothing is found no layout is marked.
            var parentLayout = Animator.transform.parent.GetComponentInParent<BELLENO.Core.UI.LayoutGroup.PelteNiaLayoutGroup>();
            if (parentLayout != null)
            {
                parentLayout.MarkDirty();
            }
        }

        // Cleared even when no parent layout was found, so that change isn't reported again on the
        // next call.
        _layoutDirty = false;
    }

    private void SetValue(
        ValueContainer container,
        FormatCurrencyHelper helper,
        long value,
        bool visible
    )
    {
        // Toggles the row only when its active state differs. Marking _layoutDirty here lets
        // SetValue flag a visibility change on its own.
        if (container.Root.gameObject.activeSelf != visible)
        {
            _layoutDirty = true;
            container.Root.gameObject.SetActive(visible);
        }

        // Hidden rows keep their previous text, colour and icon scale.
        if (visible == false)
        {
            return;
        }

        container.Text.text = helper.Format(value);
        // Example: -250 gets the negative colour and a Y scale of -1 on the icon, while 0 gets the
        // neutral colour and normal scale.
        container.Text.color = value switch
        {
            > 0 => _colorPositive,
            < 0 => _colorNegative,
            _ => _colorNeutral
        };

        // Flip the HandUp graphic so it's upside down for negative values
        container.Image.transform.localScale = new Vector3(1.0f, value < 0 ? -1.0f : 1.0f, 1.0f);
    }

    /// <summary>
    /// Serializable, so each row's root, text and image are assigned in the inspector as one field.
    /// </summary>
    [Serializable]
    public class ValueContainer
    {
        public Transform Root;
        public TMP_Text Text;
        public Image Image;
    }
}

/*
 * Drives a UI bar made of several fill images plus a count label and a name label. The Set
 * overloads and SetEmpty write the label text, store the target fill and duration in fields,
 * localise the name, then restart one coroutine. That coroutine waits a real-time delay and
 * animates every image's fill from 0 to the target along a curve. Setup and SetMax share _count
 * and _max and jump the fill at once. Any new animation or instant fill stops the running one, and
 * so does destruction.
 */
using System.Collections;
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;
using System;
using TMPro;
using Unity.Mathematics;

namespace JALTETOR
{
	public class OverviewBar : MonoBehaviour
	{
		[SerializeField] TMP_Text _countLabel;
		[SerializeField] TMP_Text _barNameLabel;

		/// <summary>
		/// Every image gets the same fill and colour, so layered images move together.
		/// </summary>
		[SerializeField] Image[] _fillImages;
		/// <summary>
		/// Target fill, read by the coroutine only after its pre-wait ends.
		/// </summary>
		float _fillAmount;

		Coroutine _animationCoroutine;
		
		/// <summary>
		/// Cached delay object, rebuilt only when the requested delay changes.
		/// </summary>
		WaitForSecondsRealtime _preWait;
		float _timeToAnimate;

		/// <summary>
		/// Placeholder values for the distribution bars, one per bucket, until real values are read.
		/// </summary>
		public static readonly float[] DummyData = new float[7];

		int _count;
		int _max;

		/// <summary>
		/// A status level brought into 0..1 for the distribution buckets.
		/// </summary>
		public static float DataNormalise(float level)
		{
			return Mathf.Clamp01(level);
		}

		/// <summary>
		/// Shows the count against the bar's maximum.
		/// </summary>
		public void Setup(int count)
		{
			_count = count;
			RefreshCount();
		}

		public void SetMax(int max)
		{
			_max = max;
			RefreshCount();
		}

		void RefreshCount()
		{
			if (_countLabel != null)
				_countLabel.text = _count.ToString("D");
			// For example, count 3 with max 4 gives 0.75; a max of 0 or less gives 0 instead of
			// dividing by it.
			InitialiseFillAmount(_max > 0 ? _count / (float)_max : 0f);
		}

		/// <summary>
		/// Animates the fill from empty up to the amount.
		/// </summary>
		public void Fill(float amount, float timeToAnimate)
		{
			_fillAmount = amount;
			_timeToAnimate = timeToAnimate;
			// Always starts from empty with no delay, whatever the bar showed before.
			StartAnimation(0);
		}

		/// <summary>
		/// Sets the fill at once, stopping any running animation.
		/// </summary>
		public void InitialiseFillAmount(float amount)
		{
			StopAnimation();
			_fillAmount = amount;
			foreach (var image in _fillImages)
				image.fillAmount = amount;
		}

		void OnDestroy()
		{
			StopAnimation();
		}

		void StopAnimation()
		{
			if (_animationCoroutine != null)
			{
				StopCoroutine(_animationCoroutine);
				_animationCoroutine = null;
			}
		}

		public void SetColour(Color color)
		{
			foreach (var image in _fillImages)
				image.color = color;
		}

		public void Set(int total, int barAmount, float timeToAnimate, float waitTimeBeforeAnimationSeconds = 0, string barName = null)
		{
			// Total 8 and amount 3 give 0.375, shown as "38%" after rounding to the nearest whole
			// percent.
			float percentage = barAmount / (float)total;
			int displayPercentage = Mathf.RoundToInt(percentage * 100);
			_countLabel.text = displayPercentage.ToString("0") + "%";
			_fillAmount = percentage;
			_timeToAnimate = timeToAnimate;

			SetName(barName);
			StartAnimation(waitTimeBeforeAnimationSeconds);
		}

		public void Set(long total, long barAmount, float timeToAnimate, float waitTimeBeforeAnimationSeconds = 0, string barName = null, bool isCurrency = false, bool isNegative = false)
		{
			float percentage = barAmount / (float)total;
			// Caps the fill at full while the label still shows the real amount, so 150 of 100
			// shows "150" on a full bar.
			percentage = math.min(percentage, 1);
			string numberString;
			if(isCurrency)
			{
				// The amount's sign is flipped before formatting.
				if(isNegative)
					numberString = Currency2.Conv(-barAmount);
				else
					numberString = Currency2.Conv(barAmount);
			}
			else
			{
				numberString = barAmount.ToString("D");
			}
			_countLabel.text = numberString;
			_fillAmount = percentage;
			_timeToAnimate = timeToAnimate;

			SetName(barName);
			StartAnimation(waitTimeBeforeAnimationSeconds);
		}

		public void Set(float total, float barAmount, float timeToAnimate, float waitTimeBeforeAnimationSeconds = 0, string barName = null, bool isPercentage = false)
		{			
			// The label truncates toward zero through the int cast, so 42.9 shows as "42" or
			// "42%", while the fill keeps the exact ratio.
			float percentage = barAmount / total;
			string numberString;
			if(isPercentage)
				numberString = ((int)barAmount).ToString("0") + "%" ;
			else
				numberString = ((int)barAmount).ToString("D");
			_countLabel.text = numberString;
			_fillAmount = percentage;
			_timeToAnimate = timeToAnimate;
			SetName(barName);
			StartAnimation(waitTimeBeforeAnimationSeconds);
		}
		
		public void SetEmpty(string barName = null, float timeToAnimate = 0f, float waitTimeBeforeAnimationSeconds = 0)
		{
			// With a target of 0 and a start of 0, the bar stays empty for the animation's length.
			_countLabel.text = "";
			_fillAmount = 0;
			_timeToAnimate = timeToAnimate;
			SetName(barName);
			StartAnimation(waitTimeBeforeAnimationSeconds);
		}


		void SetName(string barName)
		{
			try
			{
				// The name is first looked up as a term. The result, with spaces removed, is then
				// looked up again, so "Total Sales" is tried as "TotalSales". If that second
				// lookup fails, the text from the first step is shown.
				if(LocalizationManager.TryGetTranslation(barName, out string translation, true, 0, true, false, null, null))
				{
					barName = translation;
				}
				
				_barNameLabel.text = (string.IsNullOrEmpty(barName) == false && LocalizationManager.TryGetTranslation(barName.Replace(" ", ""), out var result))
					? result
					: barName;
			}
			catch (Exception)
			{
				// string reference is broken, but not critical so just continue
			}
		}
		
		void StartAnimation(float waitTimeBeforeAnimationSeconds)
		{
			StopAnimation();
			// Coroutines cannot start on an inactive object, so the images keep their old fill
			// until the next call.
			if (!gameObject.activeInHierarchy)
				return;

			if (_preWait == null || _preWait.waitTime != waitTimeBeforeAnimationSeconds)
				_preWait = new WaitForSecondsRealtime(waitTimeBeforeAnimationSeconds);
			
			_animationCoroutine = StartCoroutine(OverviewBarGrowBar());
		}

		IEnumerator OverviewBarGrowBar()
		{
			// Real-time wait, so it is unaffected by the game's time scale.
			yield return _preWait;
			yield return I2AnimationCurves.IntroCurveFull.AnimateProperty(_timeToAnimate, 0, _fillAmount,
				value => { 
					foreach (var image in _fillImages)
						image.fillAmount = value; 
				});
		}
	}
}

/*
 * Draws the tooltip next to the room-build cursor. Setup stores the cursor mode, and every Update
 * after that reads the mode's room-build data. Update writes a localized header plus one or two
 * explanation lines into the text, then rebuilds the layout at once so the panel fits the text.
 * Delete mode and place mode each pick their lines from their own tooltip array, using the mode's
 * FirstInvalidInfo.
 */
using BELLENO.Core;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


namespace JALTETOR
{
	public class RoomBuildCursorInfoMenu : InWorldMenuBase
	{
		[SerializeField] private GameObject _root = default;
		[SerializeField] private TMPro.TMP_Text _text;
		[SerializeField] private float _invalidTime;
		[SerializeField] private LayoutGroup _layoutGroup;
		
		private CursorModeRoomBuild _cursorMode;
		private float _timeInvalid;

		public override bool ShouldCloseOtherMenus => false;
		public override bool ShouldFocusOnOpen => false;

		/// <summary>
		/// Must be called before any text appears; until then Update returns right after the base
		/// update.
		/// </summary>
		public void Setup(CursorModeRoomBuild cursorMode)
		{
			_cursorMode = cursorMode;
		}
		
		protected override void Update()
		{
			base.Update();

			// A missing cursor or missing build data leaves the last written text in place rather
			// than clearing it.
			if (_cursorMode == null || _cursorMode.Cursor == null)
			{
				return;
			}

			var collection = _cursorMode.GetRoomBuildData();
			if (collection == null)
			{
				return;
			}

			int infoLinesCount = 0;
			// Both modes make the same three-way choice, over ToolTipInvalidDelete here and
			// ToolTipInvalidPlace below, with FirstInvalidInfo indexing the array in use.
			if (_cursorMode.DeleteMode)
			{
				string line = I2.Loc.LocalizationManager.GetTranslation("Location/Room/Delete");
				int infoLength = collection.ToolTipInvalidDelete.Length;
				// One tooltip entry and FirstInvalidInfo 0 give two lines: the header and that
				// single entry.
				if (infoLength == 1 && _cursorMode.FirstInvalidInfo == 0)
				{
					string info = collection.ToolTipInvalidDelete[0];
					_text.text = $"{line}\n{I2.Loc.LocalizationManager.GetTranslation(info)}";
					infoLinesCount = 2;
				}
				else if (infoLength > 1 && _cursorMode.FirstInvalidInfo > 0)
				{
					// FirstInvalidInfo names the failing entry, and the line before it shows the
					// entry just before it. The exception is FirstInvalidInfo 1 with a positive
					// nValidCellCountForMandatoryObject, where the not-enough-cells tooltip takes
					// that place. Example: FirstInvalidInfo 3 shows entries 2 and 3;
					// FirstInvalidInfo 1 with 4 valid cells shows not-enough-cells, then entry 1.
					int firstInvalidInfo = _cursorMode.FirstInvalidInfo;
					bool addLine = firstInvalidInfo == 1 && collection.nValidCellCountForMandatoryObject > 0;
					
					string info0 = addLine ? I2.Loc.LocalizationManager.GetTranslation(collection.ToolTipNotEnoughCells) : I2.Loc.LocalizationManager.GetTranslation(collection.ToolTipInvalidDelete[firstInvalidInfo - 1]);
					string info1 = collection.ToolTipInvalidDelete[firstInvalidInfo];
					_text.text = $"{line}\n{info0}\n{I2.Loc.LocalizationManager.GetTranslation(info1)}";
					infoLinesCount = 3;
				}
				else
				{
					// Any other case, such as an empty array or FirstInvalidInfo 0 with several
					// entries, falls back to the not-enough-cells and mandatory-object tooltips.
					string info0 = I2.Loc.LocalizationManager.GetTranslation(collection.ToolTipNotEnoughCells);
					string info1 = I2.Loc.LocalizationManager.GetTranslation(collection.ToolTipMandatory);
					_text.text = $"{line}\n{info0}\n{info1}";
					infoLinesCount = 3;
				}
			}
			else
			{
				// The header follows the cursor's Valid flag, choosing between the valid and
				// invalid tooltips instead of a fixed delete title.
				string line = I2.Loc.LocalizationManager.GetTranslation(_cursorMode.Valid ? collection.ToolTipValid : collection.ToolTipInvalid);
				int infoLength = collection.ToolTipInvalidPlace.Length;
				// Unlike delete mode, both specific branches also need _timeInvalid to be below
				// the serialized _invalidTime; otherwise the fallback lines are shown.
				if (infoLength == 1 && _cursorMode.FirstInvalidInfo == 0 && _timeInvalid < _invalidTime)
				{
					string info = collection.ToolTipInvalidPlace[0];
					_text.text = $"{line}\n{I2.Loc.LocalizationManager.GetTranslation(info)}";
					infoLinesCount = 2;
				}
				else if (infoLength > 1 && _cursorMode.FirstInvalidInfo > 0 && _timeInvalid < _invalidTime)
				{
					int firstInvalidInfo = _cursorMode.FirstInvalidInfo;
					bool addLine = firstInvalidInfo == 1 && collection.nValidCellCountForMandatoryObject > 0;
					string info0 = addLine ? I2.Loc.LocalizationManager.GetTranslation(collection.ToolTipNotEnoughCells) : I2.Loc.LocalizationManager.GetTranslation(collection.ToolTipInvalidPlace[firstInvalidInfo - 1]);
					string info1 = collection.ToolTipInvalidPlace[firstInvalidInfo];
					
					_text.text = $"{line}\n{info0}\n{I2.Loc.LocalizationManager.GetTranslation(info1)}";
					infoLinesCount = 3;
				}
				else
				{
					string info0 = I2.Loc.LocalizationManager.GetTranslation(collection.ToolTipNotEnoughCells);
					string info1 = I2.Loc.LocalizationManager.GetTranslation(collection.ToolTipMandatory);
					_text.text = $"{line}\n{info0}\n{info1}";
					infoLinesCount = 3;
				}
			}

			// Rebuilds this rect's layout immediately so its size matches the new text in the same
			// frame.
			LayoutRebuilder.ForceRebuildLayoutImmediate(transform as RectTransform);
		}

		protected override Vector3 GetMenuPosition() => default;
	}
}

/*
 * Serves as the base row data for a scroll view, holding an index, a selection flag, activity and
 * event arrays, a year offset and an abstract Data value.
 */
using BELLENO.Core.UI.ScrollView;

namespace JALTETOR;

public abstract class TimetableListData : ScrollViewItem.IData
{
	public int Index { get; set; }

	public bool Selected;

	public AcademicActivityInstance[] Activities;

	public CampusEventInstance[] Events;

	public int YearOffset;

	public abstract object Data { get; }
}

namespace JALTETOR
{
	public partial class InspectorMenuPlotCleansing
	{
		/// <summary> How many plot inspector menus are open. </summary>
		static int MenuActiveInstanceCount { get; set; }

		/// <summary> Sets where the focus goes when the selected button is gone. </summary>
		void InitializeSelectionFallback()
		{
		}
	}
}

namespace JALTETOR
{
	public class WidgetStaffHappinessSalary : Widget
	{
		public override void Destroy()
		{
		}
	}
}

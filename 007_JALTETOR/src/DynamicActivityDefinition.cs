namespace JALTETOR
{
	public class DynamicActivityDefinition : SocialActivityDefinition
	{
		/// <summary>
		/// The instance is built before OnInstanceCreated runs, so the hook fires only once
		/// construction has finished.
		/// </summary>
		public override ActivityInstance Create(IActivityOwner owner)
		{
			DynamicActivityInstance result = new DynamicActivityInstance(owner, this);
			this.OnInstanceCreated();
			return result;
		}

		public float TimeOut;

		/// <summary>
		/// Hook run after an instance has been created.
		/// </summary>
		protected virtual void OnInstanceCreated()
		{
		}
	}
}

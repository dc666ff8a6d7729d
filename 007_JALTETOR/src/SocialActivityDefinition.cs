namespace JALTETOR
{
	public class SocialActivityDefinition : ActivityDefinition
	{
		public override ActivityInstance Create(IActivityOwner owner)
		{
			// Same pattern as the dynamic definition: the hook is called after the instance
			// exists.
			SocialActivityInstance result = new SocialActivityInstance(owner, this);
			this.OnInstanceCreated();
			return result;
		}

		/// <summary>
		/// Hook run after an instance has been created.
		/// </summary>
		protected virtual void OnInstanceCreated()
		{
		}
	}
}

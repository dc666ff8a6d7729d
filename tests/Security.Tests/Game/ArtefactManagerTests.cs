using JALTETOR;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>
	/// The artefact manager's sale list and its count of artefacts sold.
	/// </summary>
	public class ArtefactManagerTests
	{
		[Fact]
		public void ANewManagerHasNothingForSale()
		{
			Assert.Null(new ArtefactManager().GetRandomItemForSale());
		}
	}
}

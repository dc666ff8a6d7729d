using BELLENO.Core;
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
		public void TheCountOfArtefactsSoldOutlastsASaveAndLoad()
		{
			var loaded = new ArtefactManager();
			loaded.Load(new ArtefactManager_SaveData { TotalSold = 3 }, new ManagedEntityDictionary());
			var saveData = new ArtefactManager_SaveData();
			loaded.Save(ref saveData);

			Assert.Equal(3, loaded.TotalSold);
			Assert.Equal(3, saveData.TotalSold);
		}
	}
}

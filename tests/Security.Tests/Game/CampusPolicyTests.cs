/*
 * Round-trips the campus policy's salary increases through a level save. The policy's save data
 * goes into LevelSaveData, which is serialised to bytes and read back. A fresh policy is restored
 * from it and must end with the same two increases.
 */
using BELLENO.Core.Serialisation;
using CalviZa;
using JALTETOR;
using JALTETOR.Save;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>
	/// The campus policy's salary increases come back from a level save.
	/// </summary>
	public class CampusPolicyTests
	{
		[Fact]
		public void SalaryIncreasesAreSavedAndRestored()
		{
			var policy = new CampusPolicy { SalaryPayIncrease = new[] { 0.05f, 0.1f } };
			var serialiser = new Serialiser(new SerialisationConfig { FormatterResolverType = typeof(BELLENOCoreCustomTypesResolver), DefaultMemberSerialisation = MemberSerialisation.OptOut });
			var save = new LevelSaveData { CampusPolicy = policy.Save() };
			policy.Destroy();
			// The 16-byte buffer is passed by ref. Only the first written bytes are deserialised.
			byte[] bytes = new byte[16];
			serialiser.Serialise(save, ref bytes, out int written);
			LevelSaveData read = default;
			Assert.False(serialiser.Deserialise(ref read, bytes[..written]).Failed);

			var restored = new CampusPolicy();
			// Restores with the version that added the extra campus policy data.
			restored.RestoreFromSave(in read.CampusPolicy, LevelSaveDataVersion.AdditionalCampusPolicyDataAdded);
			restored.Destroy();

			Assert.Equal(new[] { 0.05f, 0.1f }, restored.SalaryPayIncrease);
		}
	}
}

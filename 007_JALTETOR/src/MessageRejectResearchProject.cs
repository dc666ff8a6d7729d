/*
 * Popup message carrying a research project and its definition in readonly fields exposed through
 * getter-only properties, so neither can change after the object is constructed.
 */
using System.Runtime.CompilerServices;
using Il2CppDummyDll;

namespace JALTETOR;

[Token(Token = "0x2001186")]
public class MessageRejectResearchProject : MessagePopup
{
	/// <summary>
	/// Backing field for Project; being readonly, only a constructor of this class can assign it.
	/// </summary>
	[FieldOffset(Offset = "0x38")]
	[Attribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
	[Token(Token = "0x4004ACB")]
	private readonly ResearchProject _project;

	/// <summary>
	/// Backing field for ProjectDefinition, kept beside the project so a handler gets both without
	/// looking the definition up.
	/// </summary>
	[FieldOffset(Offset = "0x40")]
	[Attribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
	[Token(Token = "0x4004ACC")]
	private readonly ResearchProjectDefinition _projectDefinition;

	[Token(Token = "0x17000B76")]
	public ResearchProject Project
	{
		[Token(Token = "0x6005057")]
		[Address(RVA = "0x7DDE30", Offset = "0x7DC830", VA = "0x1807DDE30")]
		[CompilerGenerated]
		get
		{
			return null;
		}
	}

	[Token(Token = "0x17000B77")]
	public ResearchProjectDefinition ProjectDefinition
	{
		[Token(Token = "0x6005058")]
		[Address(RVA = "0x7E7570", Offset = "0x7E5F70", VA = "0x1807E7570")]
		[CompilerGenerated]
		get
		{
			return null;
		}
	}
}

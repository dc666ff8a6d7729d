/*
 * Extends a TextMeshPro dropdown option with an integer ID and a localised term, overriding its
 * text getter.
 */
using BELLENO.Core.Localisation;
using TMPro;

public class LocalizedDropDownOptionDataWithID : TMP_Dropdown.OptionData
{
	public int ID
	{
		get
		{
			int result = default(int);
			return result;
		}
	}


	public override string text
	{
		get
		{
			return default(string);
		}
	}


	private int _id;


	private LocalisedString _term;
}

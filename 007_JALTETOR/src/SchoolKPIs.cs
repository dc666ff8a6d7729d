namespace JALTETOR;

/// <summary>
/// The campus-wide figures the overview menus show; each key names one value in the data store.
/// </summary>
public class SchoolKPIs
{
	public enum Keys
	{
		STUDENTSWITHNEWINTERESTS
	}

	private readonly System.Collections.Generic.Dictionary<Keys, ObservableValue<int>> _values = new System.Collections.Generic.Dictionary<Keys, ObservableValue<int>>();

	/// <summary>
	/// The value under the key (0 until it is set).
	/// </summary>
	public ObservableValue<int> this[Keys key]
	{
		get
		{
			if (!_values.TryGetValue(key, out ObservableValue<int> value))
			{
				value = new ObservableValue<int>();
				_values[key] = value;
			}
			return value;
		}
	}
}

/*
 * Declares hooks an object can expose before and after serialising, and after deserialising.
 */
namespace CalviZa
{
	public interface ISerialisationCallbacks
	{
		void OnBeforeSerialiseInstance();
		void OnAfterSerialiseInstance();
		void OnAfterDeserialiseInstance();
	}
}

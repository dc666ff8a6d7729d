using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Something shown in the interface, placed by its transform.
	/// </summary>
	public interface GraphicElement
	{
		Transform transform { get; }
	}
}

using System.Collections.Generic;

namespace BELLENO.Core.Grid {
	public class GridListArray<T> : GridArray<List<T>> {
		public List<T> Add(T data, GridCoord coord) => this[coord].SafeAdd(data);
		public List<T> Add(T data, int x, int y) => this[x, y].SafeAdd(data);
		public List<T> AddUnique(T data, int x, int y) => this[x, y].SafeAddUniqueComponent(data);

		/// <summary>
		/// The bounds overloads apply the same per-cell operation to each cell that IterateCoords
		/// yields for the bounds.
		/// </summary>
		public void Add(T data, GridBounds bounds) {
			IterateCoords(bounds, coord => this[coord].SafeAdd(data));
		}

		public void AddUnique(T data, GridBounds bounds) {
			IterateCoords(bounds, coord => this[coord].SafeAddUniqueComponent(data));
		}

		/// <summary>
		/// List.Remove drops only the first match and returns false when it is absent, so one
		/// Remove undoes one Add.
		/// </summary>
		public bool Remove(T data, GridCoord coord) => this[coord].Remove(data);
		public bool Remove(T data, int x, int y) => this[x, y].Remove(data);

		public void Remove(T data, GridBounds bounds) {
			IterateCoords(bounds, coord => this[coord].Remove(data));
		}

		// Useful if List<T> might need to add items too-
		// Prevents modifying list during iteration
		public void RemoveSafe(T data, GridBounds bounds) {
			IterateCoords(bounds, coord => this[coord].SafeRemove(data));
		}
	}
}

using System.Collections.Generic;

namespace BELLENO.Core.Grid {
	public class GridListArray<T> : GridArray<List<T>> {
		public GridListArray() { }

		/// <summary>
		/// A square grid of size by size cells, each cell without a list yet.
		/// </summary>
		public GridListArray(int size) => SetDimension(size, size);

		public bool TryGet(GridCoord coord, out List<T> list) {
			list = ValidIndex(coord) ? this[coord] : null;
			return list != null;
		}

		public void Set(GridCoord coord, List<T> list) {
			if (ValidIndex(coord))
				this[coord] = list;
		}

		/// <summary>
		/// Appends the items of every cell to results, at most maxCount of them (-1: no limit).
		/// </summary>
		public void Find(int maxCount, ref List<T> results) {
			results ??= new List<T>();
			foreach (KeyValuePair<GridCoord, List<T>> cell in this) {
				foreach (T item in cell.Value) {
					if (maxCount >= 0 && results.Count >= maxCount)
						return;
					results.Add(item);
				}
			}
		}

		public new Enumerator GetEnumerator() => new Enumerator(this);

		/// <summary>
		/// Walks the cells that hold a list, with their coordinates.
		/// </summary>
		public struct Enumerator {
			private readonly GridListArray<T> _grid;
			private int _index;

			public Enumerator(GridListArray<T> grid) {
				_grid = grid;
				_index = -1;
				Current = default;
			}

			public KeyValuePair<GridCoord, List<T>> Current { get; private set; }

			public bool MoveNext() {
				while (++_index < _grid.Length) {
					int x = _index / _grid.Height;
					int y = _index % _grid.Height;
					List<T> list = _grid[x, y];
					if (list != null) {
						Current = new KeyValuePair<GridCoord, List<T>>(new GridCoord(x, y), list);
						return true;
					}
				}
				return false;
			}
		}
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

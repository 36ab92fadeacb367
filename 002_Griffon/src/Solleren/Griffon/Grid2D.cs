/*
 * Generic fixed-size two-dimensional grid stored as a T[rows, columns] array, while every public
 * method takes the column index before the row index. Cells can be filled all at once, by row or
 * by column, read one at a time, and copied out as a flat row-major array.
 */
using System;

namespace Solleren.Griffon
{
	public class Grid2D<T>
	{
		T[,] m_cells;

		uint m_numColumns, m_numRows;

		public Grid2D(uint numColumns, uint numRows)
		{
			// A zero dimension returns early and leaves m_cells null, so later Get or Set calls on
			// that grid throw.
			if((numRows <= 0u) || (numColumns<=0 ))
			{
				return;
			}

			this.m_numColumns= numColumns;
			this.m_numRows= numRows;

			m_cells = new T[m_numRows, m_numColumns];
		}

		public void Init(T initValue)
		{
			for(uint i=0; i<m_numRows; ++i)
				for(uint j=0; j<m_numColumns; ++j)
					m_cells[i,j]= initValue;
		}

		public void Set(uint columnIndex, uint rowIndex, T setValue)
		{
			m_cells[rowIndex, columnIndex] = setValue;
		}

		public void SetRowValues(uint rowIndex, T setValue)
		{
			for (uint i = 0; i < m_numColumns; ++i)
			{
				this.Set(i, rowIndex, setValue);
			}
		}

		public void SetColumnValues(uint columnIndex, T setValue)
		{
			for (uint i = 0; i < m_numRows; ++i)
			{
				this.Set(columnIndex, i, setValue);
			}
		}

		public T Get(uint columnIndex, uint rowIndex)
		{
			return 	m_cells[rowIndex, columnIndex] ;
		}

		/// <summary>
		/// oneElementSize must be the byte size of T, because Buffer.BlockCopy counts bytes and
		/// accepts only primitive element types; for example, a 3x2 grid of int needs 4, which
		/// copies 24 bytes.
		/// </summary>
		public T[] To1DArray(int oneElementSize)
		{
			uint sz= m_numColumns * m_numRows;

			T[] retArray= new T[sz];

			Buffer.BlockCopy(	src: m_cells,
				srcOffset: 0, //Always Assume No Offset
				dst: retArray,
				dstOffset: 0,//Always Assume No Offset
				count: (int)(oneElementSize*sz)
			);

			return retArray;
		}
	}
}

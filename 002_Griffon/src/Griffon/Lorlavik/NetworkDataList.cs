using System;
using System.Linq;

namespace Griffon.Lorlavik
{
	/// <summary>
	/// Growable list that stores each element after converting it with the function passed to Add.
	/// </summary>
	public class NetworkDataList<T>
	{
		object[] m_array;
		uint m_count;
		public NetworkDataList()
		{
			m_array = new object[16];
		}
		public NetworkDataList(uint initialCapacity)
		{
			m_array = new object[initialCapacity];
		}
		public object[] GetArray()
		{
			// The backing array is returned without a copy, so only the first Count slots hold
			// current data.
			return m_array;
		}
		public uint Count { get { return m_count; } }

		public void Add(T element, Func<T, object> func)
		{
			if(m_count >= m_array.Length)
			{
				// Capacity doubles when full; Math.Max lifts a zero initial capacity to 1 so
				// growth can start.
				Array.Resize(ref m_array, Math.Max(m_array.Length*2, 1));
			}
			m_array[m_count++] = func(element);
		}
		public void Clear()
		{
			// Old slots are not cleared and keep their references until they are overwritten.
			m_count = 0;
		}
	}
}

/*
 * Growable list that keeps a backing array and a count, doubling the capacity whenever the array
 * is full.
 */
using UnityEngine;
using System;

namespace Solleren.Griffon
{
	public class SimpleList<T> {
		public SimpleList() {
			m_array= new T[16];
		}

		public SimpleList(uint initialCapacity) {
			m_array= new T[initialCapacity];
		}

		public T[] GetArray() {
			return m_array;
		}

		public uint Count {
			get {
				return m_count;
			}
		}

		public void Add(T element) {
			// Math.Max lets the list grow from a zero initial capacity: 0 becomes 1, then 2, then
			// 4.
			if(m_count >= m_array.Length) {
				Array.Resize(ref m_array, Math.Max(m_array.Length*2, 1));
			}

			m_array[m_count++]= element;
		}

		/// <summary>
		/// Resets only the count, so GetArray still returns the old elements beyond Count.
		/// </summary>
		public void Clear() {
			m_count= 0;
		}

		T[] m_array;

		uint m_count;
	}
}

namespace Griffon.Lorlavik
{
	/// <summary>
	/// A pair of values: a decoded map entry, or a Json value with the input left after it.
	/// </summary>
	public class Tuple<T1, T2>
	{
		public Tuple(T1 item1, T2 item2)
		{
			this.Item1 = item1;
			this.Item2 = item2;
		}
		public T1 Item1 { get; private set; }
		public T2 Item2 { get; private set; }
	}
}

/// <summary>The model of a scroll stop (a stage object): the all-in-one model of its type, category and variation.</summary>
public class ScrollStopModel : AllInOneModel
{
	public ScrollStopModel(int type, int category, int variation)
		: base(type, category, variation)
	{
	}
}

/// <summary>
/// Maps OFF and ON to 0 and 1, so casting to int gives a flag value.
/// </summary>
public enum ONOFFDATA_TYPE
{
	OFF = 0,
	ON = 1,
}

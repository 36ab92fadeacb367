/// <summary>
/// Three layer values in order: INIT is 0, WAVE1 is 1 and WAVE2 is 2.
/// </summary>
public enum EVENTLAYER_TYPE
{
    INIT = 0,
    WAVE1,
    WAVE2,
}

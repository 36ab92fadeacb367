/// <summary>
/// Holds one static instance per type T for behaviours: the first SetInstance wins, later calls are
/// logged and ignored, and RemoveInstance clears the slot only when the caller is the stored
/// instance.
/// </summary>
public class MonoInstance<T> : GriffonBehaviour where T : class
{
    private static T s_instance = null;

    public static T GetInstance()
    {
        return s_instance;
    }
    public static bool isValid() { return s_instance != null; }

    protected void SetInstance(T instance)
    {
        if(s_instance != null)
        {
            Logger.Debug(this.ToString() + " : Was created to double! Ignore.");
            return;
        }
        s_instance = instance;
    }

    protected void RemoveInstance()
    {
        if(s_instance != null && s_instance.Equals(this))
        {
            s_instance = null;
        }
    }
}

/*
 * Keeps one static instance per type argument T; SetInstance overwrites any earlier value and
 * RemoveInstance clears it unconditionally.
 */
namespace Game.Manager
{
    public class ManagerBase<T>
        where T : class
    {
        static T _instance = null;

        public static T GetInstance()
        {
            return _instance;
        }

        public static void SetInstance( T instance )
        {
            _instance = instance;
        }

        protected static void RemoveInstance()
        {
            _instance = null;
        }
    }
}

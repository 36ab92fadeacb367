public static class PluginUtilities
{
	static IPluginUtilities instance = null;

	public static IPluginUtilities GetInstance()
	{
		if( instance == null )
		{
			#if UNITY_ANDROID
			instance = (IPluginUtilities)new AndroidPluginUtilities();
			#else
			instance = (IPluginUtilities)new UnityPluginUtilities();
			#endif
		}
		return instance;
	}
}

/// <summary>
/// Keeps a process-wide table of feature names to version numbers; Set overwrites any earlier value
/// and Get returns 0 for a name never set.
/// </summary>
public class GSEFeatureVersion
{
	private static System.Collections.Generic.Dictionary<string, int> mFeatures = new System.Collections.Generic.Dictionary<string, int>();

    public static void Set(string featureName, int version)
    {
		mFeatures[featureName] = version;
    }

	public static int Get(string featureName)
    {
		int result;

		if (mFeatures.TryGetValue(featureName, out result))
        {
			return result;
        }

		return 0;
    }
}

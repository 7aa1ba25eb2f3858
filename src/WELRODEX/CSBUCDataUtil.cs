/*
 * Stores 33 numeric properties in one double array, addressed by IDs starting at 1, and reads them
 * back as int, double or bool, plus a separate level value.
 */
namespace WELRODEX
{
	class CSBUCDataUtil : CSBUCBase
	{
		double[] doubleProperties;
		int mLevel = 0;

		//ctor

		public CSBUCDataUtil()
		{
			doubleProperties = new double[33];
		}


		public int GetInt(int propertyID)
		{
			// IDs run from 1 to 33; 0 or anything above 33 throws IndexOutOfRangeException. The
			// cast truncates toward zero, so 2.9 reads as 2.
			return (int)doubleProperties[propertyID - 1];
		}
		public double GetDouble(int propertyID)
		{
			return doubleProperties[propertyID - 1];
		}
		public bool GetBool(int propertyID)
		{
			// Any positive value reads as true; SetBool stores 1 or 0.
			return (doubleProperties[propertyID - 1] > 0);
		}

		public void SetInt(int propertyID, int newVal)
		{
			doubleProperties[propertyID - 1] = (double)newVal;
		}
		public void SetDouble(int propertyID, double newVal)
		{
			doubleProperties[propertyID - 1] = newVal;
		}
		public void SetBool(int propertyID, bool newVal)
		{
			if(newVal == true)
				doubleProperties[propertyID - 1] = 1;
			else
				doubleProperties[propertyID - 1] = 0;
		}

		public void SetLevel(int level)
		{
			mLevel = level;
		}
		public int GetLevel()
		{
			return mLevel;
		}
	}
}

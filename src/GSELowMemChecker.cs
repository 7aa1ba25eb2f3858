/*
 * Reads the app's memory use each frame. Whenever the platform reports a low-memory warning, the
 * danger line drops to the usage seen at that moment, and IsLowMemoryDanger compares current usage
 * against that line.
 */
using UnityEngine;
public class GSELowMemChecker
{
	private float curAppUsedMemory;

    private float possbileLowMemoryLine = 99999f;

    public int MemoryWarningCounter;

    public GSELowMemChecker()
    {
    }

    public void Update()
	{
		curAppUsedMemory = GSEPlatform.GetAppUsedMemoryMB();

		if(GSEPlatform.CheckLowMemoryWarning())
        {
			MemoryWarningCounter++;

			if(possbileLowMemoryLine > curAppUsedMemory && curAppUsedMemory > 0)
            {
				possbileLowMemoryLine = curAppUsedMemory;
            }
        }
	}

	public void ForceLowMemory()
    {
		// Switches between 0 and the 99999 default; at 0, any non-negative reading counts as
		// danger.
		if(possbileLowMemoryLine == 0)
        {
			possbileLowMemoryLine = 99999;
		}
        else
        {
			possbileLowMemoryLine = 0;
		}
	}

	public float GetLowMemoryLine()
    {
		return possbileLowMemoryLine;
	}

	public float GetAppUsedMemory()
    {
		return curAppUsedMemory;
	}

	public bool IsLowMemoryDanger ()
    {
		// Danger starts 10 MB below the line: with the line at 500, a reading of 491 counts
		// because 491 > 490.
		return (curAppUsedMemory > possbileLowMemoryLine - 10);
	}

	public void ResetLowMemoryLine()
    {
		possbileLowMemoryLine = 99999f;
	}
}

///
/// 默认收到自身的Disable消息, 会激活掉传入的ObjectList
///

using System.Collections.Generic;
using UnityEngine;

public class PaticleDisapearController : GSEMonoBehaviour 
{
	/// <summary>
	/// Set active again when this object is disabled.
	/// </summary>
	public List<GameObject> needToDisApear;

	void OnEnable()
	{
		
	}

	void OnDisable()
	{
		// Null entries, including destroyed objects, are skipped.
		foreach (var t in needToDisApear)
		{
			if (t != null)
				t.SetActive(true);
		}
	}
}

/*
 * Each time the object is enabled, all of its direct children are hidden, and a coroutine shows
 * them again after delayTime seconds.
 */
using System.Collections;
using UnityEngine;

public class DeemoDelay : MonoBehaviour
{
	public float delayTime = 1f;

	void OnEnable()
	{
		StartCoroutine(DelayFunc());

		for (int i = 0; i < transform.childCount; ++i)
		{
			transform.GetChild(i).gameObject.SetActive(false);
		}
	}

	IEnumerator DelayFunc()
	{
		yield return new WaitForSeconds(delayTime);
		for (int i = 0; i < transform.childCount; ++i)
		{
			transform.GetChild(i).gameObject.SetActive(true);
		}
	}
}

/*
 * Stretches particle effects along z to make up for a main camera aspect other than 16:9. Awake
 * records the starting local scale of this object and of every child ParticleSystem, inactive ones
 * included. Each OnEnable sets z from the current x times the starting z/x ratio times the aspect
 * ratio.
 */
using System.Collections.Generic;
using UnityEngine;


public class ParticalSystemScaler : MonoBehaviour
{
	private class ScaleData
	{
		public Transform transform;
		public Vector3 beginScale = Vector3.one;
	}

	private new Camera camera;
	private List<ScaleData> scaleDatas;

	void Awake()
	{
		scaleDatas = new List<ScaleData> ();
		scaleDatas.Add (new ScaleData () {
			transform = transform,
			beginScale = transform.localScale
		});

		ParticleSystem[] ps = transform.GetComponentsInChildren<ParticleSystem> (true);
		foreach (var i in ps) {
			scaleDatas.Add (new ScaleData () {
				transform = i.transform,
				beginScale = i.transform.localScale
			});
		}
	}

	void OnEnable()
	{
		float designScreenWidth = 1920f;
		float designScreenHeight = 1080f;

		float designAspect = designScreenWidth / designScreenHeight;
		float heightScale = designAspect / U1SceneObjs.U1MainCamera.aspect;
		foreach (var i in scaleDatas) {
			if (i.transform != null) {
				// Example: a 4:3 camera gives heightScale 1.778/1.333 ≈ 1.333, so a begin scale of
				// (1,1,1) gets z ≈ 1.333; a 16:9 camera keeps the starting ratio.
				float orignYToXFactor = i.beginScale.z / i.beginScale.x * heightScale;
				i.transform.localScale = new Vector3 (i.transform.localScale.x, i.transform.localScale.y, i.transform.localScale.x * orignYToXFactor);
			}
		}
	}
}

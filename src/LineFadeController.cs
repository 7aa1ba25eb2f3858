/*
 * Fades a skinned mesh's tint alpha along a curve, restarting each time the object is enabled.
 */
using UnityEngine;

public class LineFadeController : GSEMonoBehaviour {

	public AnimationCurve   curve;
	public float totalTime;
	protected float timer;

	protected SkinnedMeshRenderer skin;


	void OnEnable()
	{
		timer = 0;
	}

	void Start () {
		skin = gameObject.GetComponent<SkinnedMeshRenderer>();
	}
	

	void Update () {

		timer = timer + Time.deltaTime;
		
        Color color = skin.material.GetColor("_TintColor");
        // Time is divided by totalTime and capped at 1, so alpha holds the curve's last value.
        color.a = curve.Evaluate(Mathf.Min(timer / totalTime, 1));
		skin.material.SetColor("_TintColor", color);
	}
}

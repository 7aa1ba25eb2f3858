/*
 * Spins the object at rotationSpeed Euler degrees per second. Each frame's rotation is multiplied
 * on the left, so the object turns about world axes when world is set, or about parent axes
 * through localRotation otherwise.
 */
using UnityEngine;

public class ObjectRotationController : GSEMonoBehaviour
{
	public Vector3 rotationSpeed = Vector3.zero;

	public bool world = true;

	private void Update()
	{
		Quaternion lhs = Quaternion.Euler(rotationSpeed * Time.deltaTime);
		if (!world)
		{
			base.transform.localRotation = MathUtility.NaNSafeQuaternion(lhs * base.transform.localRotation, base.transform.localRotation);
		}
		else
		{
			base.transform.rotation = MathUtility.NaNSafeQuaternion(lhs * base.transform.rotation, base.transform.rotation);
		}
	}
}

/*
 * Destroys every collider, character joint and rigidbody on this object and its children with
 * DestroyImmediate, in that order, so the joints, which require a rigidbody, are gone before the
 * rigidbodies are removed.
 */
using UnityEngine;

public class PhysicsCleanTool : MonoBehaviour
{
    public void CleanPhysicsComp()
    {
        Collider[] colliders = this.GetComponentsInChildren<Collider>();
        for (int i = colliders.Length - 1; i >= 0; i--)
        {
            DestroyImmediate(colliders[i]);
        }

        CharacterJoint[] localJoints = this.GetComponentsInChildren<CharacterJoint>();
        for (int i = localJoints.Length - 1; i >= 0; i--)
        {
            DestroyImmediate(localJoints[i]);
        }

        Rigidbody[] rigidbodies = this.GetComponentsInChildren<Rigidbody>();
        for (int i = rigidbodies.Length - 1; i >= 0; i--)
        {
            DestroyImmediate(rigidbodies[i]);
        }
    }
}

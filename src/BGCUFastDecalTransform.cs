/*
 * Stores a local position, rotation and scale, and works out world position and rotation by
 * walking the _parent chain up to a node whose _rootTransform is a Unity Transform. The canvas
 * builds that chain and rotates its root every frame.
 */
using UnityEngine;

[System.Serializable]
public class BGCUFastDecalTransform
{
    private Transform _rootTransform;
    public string name;
    public string parentName;
    public BGCUFastDecalTransform _parent;
    public Vector3 _localPosition = Vector3.zero;
    public Vector3 _localRotation = Vector3.zero;
    private Quaternion _localQuternion = Quaternion.identity;
    public Vector3 _localScale = Vector3.one;

    public BGCUFastDecalTransform()
    {

    }

    public BGCUFastDecalTransform(Transform transform)
    {
        _rootTransform = transform;
    }

    public Transform rootTransform
    {
        get
        {
            return _rootTransform;
        }

        set
        {
            _rootTransform = value;
        }
    }

    public BGCUFastDecalTransform parent
    {
        get
        {
            return _parent;
        }

        set
        {
            _parent = value;
        }
    }

    public void SetParent(BGCUFastDecalTransform parentTran)
    {
        _parent = parentTran;
    }

    public Vector3 position
    {
        get
        {
            if (_parent != null)
            {
                // World position is the parent's position plus this node's world rotation applied
                // to the local offset. With a parent at the origin, a 90° yaw and a local offset
                // of (1,0,0), the result is (0,0,-1).
                return _parent.position + rotation * _localPosition;
            }
            else
            {
                // A node with no parent needs _rootTransform set, or the call dereferences null.
                return _rootTransform.position + rotation * _localPosition;
            }
        }

        set
        {
            if (_parent != null)
            {
                // Setting the position keeps the local offset and instead moves the parent. This
                // recurses, so the change ends by moving the root Unity Transform itself.
                _parent.position = value - rotation * _localPosition;
            }
            else
            {
                _rootTransform.position = value - rotation * _localPosition;
            }
        }
    }

    public Vector3 localPosition
    {
        get
        {
            return _localPosition;
        }

        set
        {
            _localPosition = value;
        }
    }

    public Quaternion localRotation
    {
        get
        {
            return _localQuternion;
        }

        set
        {
            _localQuternion = value;
        }
    }

    public Quaternion rotation
    {
        get
        {
            if (_parent != null)
            {
                // Rotations compose recursively, with the root Transform's rotation outermost and
                // this node's local rotation innermost.
                return _parent.rotation * _localQuternion;
            }
            else
            {
                return _rootTransform.rotation * _localQuternion;
            }
        }
    }

    public Vector3 localScale
    {
        get
        {
            return _localScale;
        }

        set
        {
            _localScale = value;
        }
    }

    public BGCUFastDecalTransform Clone()
    {
        // This is a shallow copy: the clone shares the same _parent and _rootTransform references.
        return (BGCUFastDecalTransform)this.MemberwiseClone();
    }
}

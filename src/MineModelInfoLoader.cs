/*
 * Stores a camera pose and a model's local transform. ApplySetting pushes them onto the assigned
 * camera and model node, and skips either reference left null. The component also runs in edit
 * mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class MineModelInfoLoader : GSEMonoBehaviour
{
    public Vector3 mModelCameraPos;
    public Quaternion mModelCameraRotate;
    public Camera mMineCamera;

    public Vector3 mModelPos;
    public Quaternion mModelRotate;
    public Vector3 mModelScale;
    public Transform mModelNode;

    // Use this for initialization
    void Start()
    {

    }

    public void ApplySetting()
    {
        if (mMineCamera != null)
        {
            // The camera pose is set in world space, while the model's values are local to its
            // parent.
            mMineCamera.transform.position = mModelCameraPos;
            mMineCamera.transform.rotation = mModelCameraRotate;
        }
        if (mModelNode != null)
        {
            mModelNode.localPosition = mModelPos;
            mModelNode.localRotation = mModelRotate;
            mModelNode.localScale = mModelScale;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}

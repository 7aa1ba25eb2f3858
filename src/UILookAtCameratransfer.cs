/*
 * Turns the element every frame to face the main camera's position, keeping world-up as up, so
 * health-bar text stays readable.
 */
using WELRODEX;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 血条文字始终朝向正前方
/// </summary>
public class UILookAtCameratransfer : MonoBehaviour {
    Camera mainCamera;
    public Transform targetTransform;  //UI 跟踪目标

    void Start() {
        mainCamera = Camera.main;
    }
    void Update() {
        this.transform.LookAt(Camera.main.transform.position, Vector3.up);
    }
}

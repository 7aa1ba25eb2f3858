/*
 * Switches every registered MirrorCameraComp between mirrored and normal view together, through a
 * static registry and a single active controller. The mirror turns on when the controller is
 * enabled and the local team is mirrorTeamIdx or mBMirror is set, and turns off when the
 * controller is disabled.
 */
using System.Collections.Generic;
using UnityEngine;

public class MirrorCamera : MonoBehaviour {

    public static int mirrorTeamIdx = 2;
    public bool mBMirror = false;


    private static List<MirrorCameraComp> _cameraMirrors = new List<MirrorCameraComp>();
    private static MirrorCamera _singleInstance = null;

    public MirrorCamera()
    {
        _singleInstance = this;
    }

    void Awake()
    {
        _singleInstance = this;
    }

    void OnEnable()
    {
        if (BattleLogicUtil.myTeamIdx == mirrorTeamIdx || mBMirror)
            Active(true);
    }

    void OnDisable()
    {
        Active(false);
    }

    public static void Active(bool active)
    {
        foreach(MirrorCameraComp comp in _cameraMirrors)
        {
            comp.Active(active);
        }
    }

    /// <summary>
    /// Each component registers only once; it is linked to the current controller and set at once
    /// to the current mirror state, so components that arrive late still match.
    /// </summary>
    public static void RegistMirror(MirrorCameraComp comp)
    {
        if (!_cameraMirrors.Contains(comp))
        {
            _cameraMirrors.Add(comp);
            comp.mirrorControl = _singleInstance;
            comp.Active(MirrorCamera.isMirror());
        }
        
    }

    public static void UnRegistMirror(MirrorCameraComp comp)
    {
        if (_cameraMirrors.Contains(comp))
        {
            _cameraMirrors.Remove(comp);
        }
    }

    /// <summary>
    /// True only when an enabled controller exists and either the team condition or the flag holds.
    /// </summary>
    public static bool isMirror()
    {
        if (_singleInstance == null)
            return false;
        if (_singleInstance.isActiveAndEnabled)
        {
            if (BattleLogicUtil.myTeamIdx == mirrorTeamIdx || _singleInstance.mBMirror)
                return true;
            else return false;
        }
        else return false;
    }


}

/*
 * A one-shot queued step that plays an effect on a unit at a named anchor with packed anchor
 * options. Whether it may play is decided once, at construction: func is left null when the path
 * is empty, quality is FASTEST, or displayPriority is above 1 and ShouldPlay refuses. GlobalEnable
 * is checked again only when the step runs.
 */
using System;
using UnityEngine;

class PlayEfxEvent : OneTimeEvent
{
    /// <summary>
    /// This is read when the step runs, so clearing it after effects are queued still suppresses
    /// them.
    /// </summary>
    public static bool GlobalEnable = true;
    int _gameObjID;
    string _efxPath;
    string _anchorName;
    UnityEngine.Vector3 _offset;
    bool _followAnchor;
    bool _scaleByAnchor;
    float _duration;
    bool _rotationByAnchor;
    bool _disableWhenDead;
    int _quality;

    int _targetInstID = -1;
    public PlayEfxEvent(int gameObjID, string efxPath, string anchorName, Vector3 offset, bool followAnchor, bool scaleByAnchor, float duration, bool rotationByAnchor, bool disableWhenDead, int quality, int targetInstID, int displayPriority)
    {
        _gameObjID = gameObjID;
        _efxPath = efxPath;
        _anchorName = anchorName;
        _offset = offset;
        _followAnchor = followAnchor;
        _scaleByAnchor = scaleByAnchor;
        _duration = duration;
        _rotationByAnchor = rotationByAnchor;
        _disableWhenDead = disableWhenDead;
        _quality = quality;
        _targetInstID = targetInstID;

        bool disableFunc = false;
        if(efxPath == string.Empty)
        {
            disableFunc = true;
        }

        if(quality == (int)DeathDisplayUtil.U1GraphicQualityLevel.FASTEST)
        {
            disableFunc = true;
        }

        // ShouldPlay runs here, when a display's Init builds its sequence and not when the effect
        // plays, and it advances the shared counter even if an earlier check already disabled the
        // effect.
        if (displayPriority > 1 && !DeathDisplayUtil.ShouldPlay(quality))
        {
            disableFunc = true;
        }

        if (disableFunc)
        {
            func = null;
        }
        else
        {
            func = new Func(Action);
        }
    }

    void Action()
    {
        if(!GlobalEnable)
        {
            return;
        }

        int anchor = 0;
        // An unknown anchor name leaves anchor at 0.
        DeathDisplayUtil.unitAnchors.TryGetValue(_anchorName, out anchor);
        // rotationByAnchor fills the rotation bit (2) and scaleByAnchor fills the scale bit (4),
        // and the look-at bit is never set here.
        LuaObjectUtil.GObjEfxPlay(_gameObjID, _efxPath, anchor, _quality, _offset.x, _offset.y, _offset.z, _duration, DeathDisplayUtil.PackEfxAnchorAttr(_followAnchor, _rotationByAnchor, _scaleByAnchor, _disableWhenDead, false), _targetInstID, false);
    }
}

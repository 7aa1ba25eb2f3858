/*
 * Each frame, looks up the local team's hero, reads its current position and writes it, truncated
 * to integers, into this object's Text as "(x,y)".
 */
using WELRODEX;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 获取英雄的坐标
/// </summary>
public class UnitCurPos : MonoBehaviour {
    //x坐标  y坐标
    Text postext;
    int X;
    int Y;
    void Start() {
        postext = GetComponent<Text>();
    }

    void Update() {
        int heroid = BattleLogicUtil.GetHeroNetID(BattleLogicUtil.myTeamIdx);
        CSPoint2D Pos = BattleLogicUtil.GetUnitCurPos(heroid);
        X = (int)Pos.x;
        Y = (int)Pos.y;
        postext.text = "(" + X + "," + Y + ")";
    }
}

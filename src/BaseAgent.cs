using UnityEngine;
using behaviac;
using WELRODEX;

//以下是手动添加的cs代码
//Manual code after or before this line will not be affected by the behavior exporter. 以下是手动添加的cs代码
public class BaseAgent : Agent
{
    private int netID;

    public WELRODEX.CSBattleUnit unit = null;
    public BaseAgent() {
    }

    public void _set_netID(int value) {
        netID = value;
    }

    public int _get_netID() {
        return netID;
    }
}

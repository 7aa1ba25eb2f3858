/*
 * Placement marker for a spawned resource. It holds the resource id, count, refresh settings,
 * level, drop and the ext scale, hp, attack and buff values, and draws a cube gizmo coloured by
 * resource type.
 */
using UnityEngine;
using WELRODEX;

public class MonsterInfoMark : MonoBehaviour {

    public int resource_id = 3010; // 刷新资源ID
    public int resource_num = 1; // 召唤数量
    public int refresh = 0;
    public int refresh_interval = 0; // 刷新间隔
	public int resource_lv = 0; // 等级
	public int fall_id = 0; // 掉落物

    /// <summary>
    /// Sets the gizmo colour: MONSTER white, GATER green, NPC black, BOSS red, ELITES blue and
    /// ELITES2 cyan.
    /// </summary>
    public MonsterInfoMarkType resource_type = MonsterInfoMarkType.MONSTER;
	public int res_ext_scale = 100;
	public int res_ext_hp_factor = 100;
	public int res_ext_atk_factor = 100;
    public int res_ext_buff_id = 0;

    void OnDrawGizmos()
    {
        if (resource_type == MonsterInfoMarkType.MONSTER)
        {
            Gizmos.color = Color.white;
        }
        else if (resource_type == MonsterInfoMarkType.GATER)
        {
            Gizmos.color = Color.green;
        }
        else if (resource_type == MonsterInfoMarkType.NPC)
        {
            Gizmos.color = Color.black;
        }
        else if (resource_type == MonsterInfoMarkType.BOSS)
        {
            Gizmos.color = Color.red;
        }
		else if (resource_type == MonsterInfoMarkType.ELITES)
		{
			Gizmos.color = Color.blue;
		}
		else if (resource_type == MonsterInfoMarkType.ELITES2)
		{
			Gizmos.color = Color.cyan;
		}

        // The cube is 2 units on each side, whatever the type.
        Gizmos.DrawCube(transform.position, new Vector3(2.0f, 2.0f, 2.0f));
    }
}

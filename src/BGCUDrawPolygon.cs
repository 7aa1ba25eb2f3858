/*
 * Draws editor gizmo outlines of an attack or target area around a battle unit. setParam stores
 * the shape, two size parameters, a colour and a target position. It also computes attackPos from
 * the unit's battle-logic position when a data controller exists, and otherwise from the
 * transform. OnDrawGizmos then picks one drawing routine by drawType and restores the previous
 * gizmo colour afterwards. OnDisable resets the settings so nothing is drawn until setParam is
 * called again.
 */
using UnityEngine;
public class BGCUDrawPolygon  : GSEMonoBehaviour
{
    /// <summary>
    /// setParam casts an int to this enum, so 1 through 6 map to the listed shapes in order. For
    /// example, 3 gives DrawSector.
    /// </summary>
    public enum DrawType
    {
        DrawInvalid=0,
        DrawObject,     //画线
        DrawRound,      //画圈
        DrawSector,     //画扇形   
        DrawRectangle,  //画矩形
        DrawRay,        //画射线
        DrawForwardRect,//画向前的矩形
    }
    DrawType drawType;
    float param1;
    float param2;
    Color color = Color.green;
    Vector3 targetPos = Vector3.zero;
    Vector3 attackPos = Vector3.zero;

    void OnDisable()
    {
        // attackPos is not cleared here; setParam recomputes it on the next call.
        drawType = DrawType.DrawInvalid;
        param1 = 0;
        param2 = 0;
        color = Color.green;
        targetPos = Vector3.zero;
    }

    void drawObject()
    {
        Gizmos.color = color;
        Vector3 from = this.transform.position;
        // The line starts from the object's x and z at the target's height, so it lies flat on the
        // target's plane.
        Vector3 p1 = new Vector3(from.x, targetPos.y, from.z);
        Gizmos.DrawLine(p1, targetPos);
    }

    void drawRound()
    {
        float precision = 0.01f;
        Gizmos.color = color;
        float r = param1;
        Vector3 oldP = Vector3.zero;
        Vector3 firstP = Vector3.zero;
        // A step of 0.01 rad gives about 629 segments. The circle is centred on the target, with
        // radius param1, raised one unit in y. On the first pass i is exactly 0, so only firstP is
        // stored, and the final line closes the loop.
        for (float i = 0; i < Mathf.PI * 2.0f; i += precision)
        {
            float x_ = r * Mathf.Cos(i);
            float y_ = r * Mathf.Sin(i);

            Vector3 newP = new Vector3(targetPos.x + x_, targetPos.y + 1, targetPos.z + y_);

            if (i == 0)
            {
                firstP = newP;
            }
            else
            {
                Gizmos.DrawLine(oldP, newP);
            }
            oldP = newP;
        }
        Gizmos.DrawLine(firstP, oldP);
    }

    //绘画扇形攻击范围
    void drawSector()
    {
        float precision = 0.01f;
        Gizmos.color = color;
        float r = param1;
        float angle = param2;

        float radian = angle * Mathf.Deg2Rad;
        float ra = radian / 2;

        Vector3 oldP = attackPos;
        Vector3 firstP = Vector3.zero;

        // When attacker and target coincide there is no direction to face. The target x is shifted
        // by +1 for team 1 or -1 for team 2, and this shift stays in the targetPos field.
        if (attackPos.Equals(targetPos))
        {
            BGCUCompCache pComp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(this.gameObject);
            if (pComp != null)
            {
                BGCUDataController pControl = pComp.CDataController;
                if (pControl != null)
                {
                    switch (BattleLogicUtil.GetUnitTeamIdx(pControl.netID))
                    {
                        case 1:
                            targetPos.x = attackPos.x + 1;
                            break;
                        case 2:
                            targetPos.x = attackPos.x - 1;
                            break;
                    }
                }
            }
        }

        int x = 1, z = 1;
        // The x and z signs mirror the arc into the quadrant where the target lies relative to the
        // attacker. The arc maths below can then work with absolute offsets.
        if (attackPos.x >= targetPos.x && attackPos.z <= targetPos.z) { x = -1; z = 1; }
        else if (attackPos.x <= targetPos.x && attackPos.z <= targetPos.z) { x = 1; z = 1; }
        else if (attackPos.x <= targetPos.x && attackPos.z >= targetPos.z) { x = 1; z = -1; }
        else if (attackPos.x >= targetPos.x && attackPos.z >= targetPos.z) { x = -1; z = -1; }

        float absX = Mathf.Abs(attackPos.x - targetPos.x);
        float absZ = Mathf.Abs(attackPos.z - targetPos.z);

        // angle2 is the target's angle from the x axis within the mirrored quadrant. This decides
        // whether the sector crosses that axis.
        float angle2 = Mathf.Atan2(absZ, absX);
        float end = 0;
        float start = 0;
        float radian2 = 0;
        // Above half the sector angle, x is flipped again and a single arc covering the full
        // sector angle is drawn around PI - angle2. For example, a 60 degree sector with the
        // target at 45 degrees draws from 105 to 165 degrees in the flipped frame, which is
        // centred on 45 degrees after mirroring.
        if (angle2 > ra)
        {
            x = -x;
            end = 0;
            radian2 = Mathf.PI - angle2 - ra;
            start = Mathf.PI - angle2 + ra;
        }
        else
        {
            // Otherwise the arc is split at the axis, running from -end to 0 and then from 0 to
            // start. For example, a 90 degree sector with the target on the axis gives end = start
            // = 45 degrees, so the arc spans -45 to 45 degrees.
            radian2 = 0;
            end = ra - angle2;
            start = radian - end;
        }
        // oldP starts at attackPos, so the first segment joins the attacker to the arc. The final
        // line after the loops closes the sector back to the attacker.
        for (float i = -end; i < 0; i += precision)
        {
            float x_ = r * Mathf.Cos(i);
            float y_ = r * Mathf.Sin(i);
            Vector3 newP = new Vector3(attackPos.x + x_ * x, attackPos.y + 1, attackPos.z + y_ * z);
            if (i == 0)
            {
                firstP = newP;
            }
            else
            {
                Gizmos.DrawLine(oldP, newP);
            }
            oldP = newP;
        }
        for (float i = radian2; i < start; i += precision)
        {
            float x_ = r * Mathf.Cos(i);
            float y_ = r * Mathf.Sin(i);

            Vector3 newP = new Vector3(attackPos.x + x_ * x, attackPos.y + 1, attackPos.z + y_ * z);

            if (i == 0)
            {
                firstP = newP;
            }
            else
            {
                Gizmos.DrawLine(oldP, newP);
            }
            oldP = newP;
        }
        Gizmos.DrawLine(attackPos, oldP);

    }

    //绘制矩形攻击范围
    void drawRectangle()
    {
        Gizmos.color = color;
        float height = param2;      //高（Z轴） 
        float width = param1;       //宽（X轴） 
        //将角色看成一个平面，这个平面的最前方中间点看成A 
        //角色在地面上的位置看成B，A与B形成一个矢量 
        Vector3 characterB = this.transform.position;
        characterB.y = targetPos.y;
        //B_A为B指向A的矢量 
        Vector3 B_A = targetPos - characterB;
        // If the target sits at the character's ground position, Normalize returns the zero vector
        // and the rectangle collapses.
        B_A.Normalize();
        //计算地面上矩形的四个顶点 
        Vector3 forwardMidPos = B_A * param2 / 2.0f + targetPos;
        Vector3 bottomMidPos = -B_A * param2 / 2.0f + targetPos;
        // This rotates B_A by 90 degrees in the ground plane, giving a unit vector across the
        // facing direction.
        Vector3 normal = new Vector3(-B_A.z, 0, B_A.x);//地面上与B_A垂直的方向，大小恒为1.  
        Vector3 vertexA = bottomMidPos + normal * param1 / 2.0f;
        Vector3 vertexB = forwardMidPos + normal * param1 / 2.0f;
        Vector3 vertexC = forwardMidPos - normal * param1 / 2.0f;
        Vector3 vertexD = bottomMidPos - normal * param1 / 2.0f;
        //debug画出矩形的四条边 
        Gizmos.DrawLine(vertexA, vertexB);
        Gizmos.DrawLine(vertexB, vertexC);
        Gizmos.DrawLine(vertexC, vertexD);
        Gizmos.DrawLine(vertexD, vertexA);
    }

    //绘制矩形攻击范围
    void drawForwardRectangle()
    {
        Gizmos.color = color;
        float height = param2;      //高（Z轴） 
        float width = param1;       //宽（X轴） 
        //将角色看成一个平面，这个平面的最前方中间点看成A 
        //角色在地面上的位置看成B，A与B形成一个矢量 
        Vector3 characterB = this.transform.position;
        characterB.y = targetPos.y;
        //B_A为B指向A的矢量 
        Vector3 B_A = targetPos - characterB;
        B_A.Normalize();
        //计算地面上矩形的四个顶点 
        Vector3 vertex2 = B_A * param2 + characterB;
        Vector3 normal = new Vector3(-B_A.z, 0, B_A.x);
        Vector3 vertex0 = characterB + normal * param1 / 2.0f;
        Vector3 vertex1 = vertex2 + normal * param1 / 2.0f;
        Vector3 vertex3 = vertex2 - normal * param1 / 2.0f;
        Vector3 vertex4 = characterB - normal * param1 / 2.0f;
        //debug画出矩形的四条边 
        Gizmos.DrawLine(vertex0, vertex1);
        Gizmos.DrawLine(vertex1, vertex3);
        Gizmos.DrawLine(vertex3, vertex4);
        Gizmos.DrawLine(vertex4, vertex0);
    }

    //绘制射线攻击范围
    void drawRay()
    {
        Gizmos.color = color;
        float radiusX = param1;
        float radiusY = param2;
        // The ray starts at the attacker on the y = 0 plane, and its direction vector (param1, 0,
        // param2) also sets its drawn length.
        Gizmos.DrawRay(new Vector3(attackPos.x, 0, attackPos.z), new Vector3(radiusX, 0, radiusY));
    }

    public void setParam(int inDrawType, float inParam1, float inParam2, Color inColor, Vector3 inTargetPos)
    {
        drawType = (DrawType)inDrawType;
        param1 = inParam1;
        param2 = inParam2;
        color = inColor;
        targetPos = inTargetPos;

        Vector3 inAttackPos = this.transform.position;

        BGCUCompCache pComp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(this.gameObject);
        // The component cache is looked up by this GameObject. Its data controller, when present,
        // supplies the battle-logic position, whose 2D x and y become world x and z.
        BGCUDataController pControl = pComp.CDataController;
        if (pControl != null)
        {
            WELRODEX.CSPoint2D pos = BattleLogicUtil.GetUnitCurPos(pControl.netID);
            attackPos = new Vector3((float)pos.x, targetPos.y, (float)pos.y);
        }
        else
        {
            attackPos = new Vector3(inAttackPos.x, targetPos.y, inAttackPos.z);
        }
    }

    void OnDrawGizmos()
    {
        if (drawType == DrawType.DrawInvalid)
        {
            return;
        }
        // The incoming gizmo colour is saved because every drawing routine overwrites
        // Gizmos.color. It is restored at the end so other gizmo code keeps its own colour.
        Color tmpOriginalColor = Gizmos.color;
        switch (drawType)
        {
            case DrawType.DrawObject:
                {
                    drawObject();
                }
                break;
            case DrawType.DrawRound:
                {
                    drawRound();
                }
                break;       
            case DrawType.DrawSector:
                {
                    drawSector();
                }
                break;
            case DrawType.DrawRectangle:
                {
                    drawRectangle();
                }
                break;
            case DrawType.DrawRay:
                {
                    drawRay();
                }
                break;
            case DrawType.DrawForwardRect:
                {
                    drawForwardRectangle();
                }
                break;
        }
        Gizmos.color = tmpOriginalColor;
    }
}

/*
 * Adds extra horizontal spacing between the characters of a UI Text by shifting mesh vertices. The
 * text is split on newlines, and Line maps each line to a run of six stream vertices per
 * character. Within a line, the n-th character moves right by n times _textSpacing, so the first
 * character stays in place.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI; 


public class Line
{
    private int _startVertexIndex;
    private int _endVertexIndex;
    private int _vertexCount;

    /// <summary>
    /// Six stream vertices per character, forming two triangles: a Line starting at 0 with length 3
    /// covers vertices 0 to 17.
    /// </summary>
    public Line(int startVertexIndex, int length)
    {
        _startVertexIndex = startVertexIndex;
        _endVertexIndex = length * 6 - 1 + startVertexIndex;
        _vertexCount = length * 6;
    }

    public int StartVertexIndex
    {
        get { return _startVertexIndex; }
    }

    public int EndVertexIndex
    {
        get { return _endVertexIndex; }
    }

    public int VertexCount
    {
        get { return _vertexCount; }
    }
}

/// <summary>
/// 文字间距
/// </summary>
[AddComponentMenu("UI/Effects/BGCUTextSpacing")]
public class BGCUTextSpacing : BaseMeshEffect
{
    public float _textSpacing = 1;              //字间距

    public override void ModifyMesh(VertexHelper vh)
    {
        if (!IsActive() || vh.currentVertCount == 0)
        {
            return;
        }

        Text t = GetComponent<Text>();
        if (t == null)
        {
            Debug.LogError("Missing Text component");
            return;
        }
        //获取所有的顶点
        List<UIVertex> verts = new List<UIVertex>();
        vh.GetUIVertexStream(verts);
        //顶点总数
        int vertexCount = vh.currentIndexCount;

        //使用换行符进行分割
        string[] strSplit = t.text.Split('\n');
        Line[] lines = new Line[strSplit.Length];
        for (int i = 0; i < lines.Length; i++)
        { 
            if (i == 0)
            {
                //如果行数为第一行（索引从0开始，所以为0）
                lines[i] = new Line(0, strSplit[i].Length + 1);
            }
            else if (i > 0 && i < lines.Length - 1)
            {
                //如果行数大于1并且小于总行数的时候
                lines[i] = new Line(lines[i - 1].EndVertexIndex + 1, strSplit[i].Length + 1);
            }
            else
            {
                //如果最后一行，最后一个字符是\n，会导致访问越界，所以不用+1
                lines[i] = new Line(lines[i - 1].EndVertexIndex + 1, strSplit[i].Length );
            } 
        }

        //将每行文字按间距偏移
        for (int i = 0; i < lines.Length; i++)
        {
            // Starts six vertices past the line start so the first character is not shifted;
            // indices outside the vertex stream are skipped.
            for (int j = lines[i].StartVertexIndex + 6; j <= lines[i].EndVertexIndex; j++)
            {
                if(j < 0 || j >= verts.Count)
                {
                    continue;
                }
                UIVertex v = verts[j];
                // Integer division gives the character's position in its line: j 13 with start 0
                // is character 2, so it moves by 2 × _textSpacing.
                v.position += new Vector3(_textSpacing * ((j - lines[i].StartVertexIndex) / 6), 0, 0);
                verts[j] = v;
                // Stream vertices map back to the helper's four quad vertices. Stream slots 0, 1
                // and 2 go to quad vertices 0, 1 and 2, and slot 4 goes to quad vertex 3, since
                // slots 3 and 5 repeat vertices already written. Example: j 13 writes helper
                // vertex 9.
                if (j % 6 <= 2)
                {
                    vh.SetUIVertex(v, j / 6 * 4 + j % 6);
                }
                if (j % 6 == 4)
                {
                    vh.SetUIVertex(v, j / 6 * 4 + j % 6 - 1);
                }
            }
        }
     }

}

/*
 * Keeps six color slots, each holding a color and a countdown, and blends them into one shader
 * color. SetColorOfID writes a slot, averages every slot whose alpha is nonzero, and passes the
 * result to the data controller under the "ColorCtrl" key for ShaderConst._Color. If no slot is
 * active, it reverts that change instead. OnUpdate counts down the active timers each frame and
 * clears a slot when its time runs out. The constructor runs Init, which needs
 * compCache.CDataController to be ready.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// コントロールの色をコントロールするクラス
/// </summary>
public class BGCUColorCtrl : BGCUCompElement
{
	// =================================================
	// ==========        Variables        ==============
	// =================================================

	private BGCUDataController dataCtrl;//情報を取得

	private List<ColorInfo> addColor = new List<ColorInfo>();//カラー情報のリスト
	bool firstBorn = true;//初回生成されたかどうか

	// =================================================
	// ==========        Method         ================
	// =================================================

    /// <summary>
    /// 初回生成時の処理
    /// </summary>
    /// <param name="compCache">Compキャッシュの参照</param>
    public BGCUColorCtrl(BGCUCompCache compCache) : base(compCache)
    {
        Init();
    }

    /// <summary>
    /// Destroy時の処理
    /// </summary>
    public override void OnDestroy()
    {
        compCache = null;
    }

    /// <summary>
    /// 初期化
    /// </summary>
    private void Init()
    {
        dataCtrl = compCache.CDataController;

        //追加カラーのリストを初期化
		addColor.Clear();
		// Fills exactly six slots, so valid ids are 0 to 5. Each slot starts transparent with a
		// resetTime of -100, which means it is inactive and left out of the average.
		for (int i = 0; i < 6; i++)
		{
			addColor.Add(new ColorInfo());
		}
    }

    /// <summary>
    /// カラー情報を更新
    /// </summary>
	public override void OnUpdate()
	{
        float timeDelta = Time.deltaTime;

		//色の適用時間のカウントをマイナスする
		for (int i = 0; i < addColor.Count; i++)
		{
			ColorInfo color = addColor[i];
			// Only positive timers count down. A slot set with a zero or negative resetTime keeps
			// its color until it is set again.
			if (color.resetTime > 0)
			{
				color.resetTime -= timeDelta;
				if (color.resetTime < 0)
				{
					// Clearing with -100 stops the slot from being ticked again, and the call
					// recomputes the blend without this slot.
					SetColorOfID(i, new Color(0, 0, 0, 0), -100f);
				}
			}
		}
	}

    /// <summary>
    /// 指定のIDに色を変更する
    /// </summary>
    /// <param name="id">変更するID</param>
    /// <param name="c">指定した色</param>
    /// <param name="resetTime">色の変更時間</param>
    public void SetColorOfID(int id, Color c, float resetTime)
	{
        //IDが指定範囲にいなかったら
		if (id < 0 || id >= addColor.Count) { return; }

        //色情報を変更する
		addColor[id].color = c;
		addColor[id].resetTime = resetTime;

        //情報をもとに色を決める
        Color c_calc = new Color(0, 0, 0, 0);
        int sum_count = 0;

        //色情報をすべて足して適用するカラーの平均値を計算する
        for (int i = 0; i < addColor.Count; i++)
        {
            Color tempC = addColor[i].color;
            // Zero alpha marks an empty slot. For example, red (1,0,0,1) and blue (0,0,1,0.5)
            // average to (0.5,0,0.5,0.75).
            if (tempC.a != 0)
            {
                c_calc.r += tempC.r;
                c_calc.g += tempC.g;
                c_calc.b += tempC.b;
                c_calc.a += tempC.a;
                sum_count++;
            }
        }
		if (sum_count > 0)
		{
			c_calc.r /= sum_count;
			c_calc.g /= sum_count;
			c_calc.b /= sum_count;
			c_calc.a /= sum_count;
		}

        //カラーが設定されていれば色を変更する
		if (sum_count > 0) { SetColor(c_calc, id); }
        else               { RemoveColor(); }
	}

    /// <summary>
    /// 指定の色に変更する
    /// </summary>
    /// <param name="c">指定するカラー</param>
    /// <param name="id">適用しているID</param>
    private void SetColor(Color c, int id)
    {
        // Uses the same key as RemoveColor, so the revert there undoes this change.
        dataCtrl.ChangeColor("ColorCtrl", ShaderConst._Color, c);
    }

    /// <summary>
    /// 色をもとに戻す
    /// </summary>
    private void RemoveColor()
    {
        dataCtrl.RevertChangedColor("ColorCtrl", ShaderConst._Color);
    }

	//---------------------------------------------
	// ---------   クラスの定義      ----------------
	//---------------------------------------------
	public class ColorInfo
	{
        //カラー情報のクラス
        public Color color = new Color(0, 0, 0, 0);
        public float resetTime = -100f;
    }

} // end of class (BGCUColorCtrl)

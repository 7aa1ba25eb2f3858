/*
 * Each Update invokes every subscribed fade's OnUpdate through one multicast delegate, and
 * clearing the static RunAllFade pauses them all.
 */
using UnityEngine;

// 调度渐变组件使用的Controller
// 通过Update更新渐变组件的alpha值，达到渐变的目的
public class FadeInController : U1MonoSingleton<FadeInController>
{
	public static bool RunAllFade = true;
	
    public delegate void OnUpdate();

    public OnUpdate updateDelegate = null;

    public void Update()
    {
        if (!RunAllFade)
        {
            return;
        }

        if (updateDelegate != null)
        {
            updateDelegate();
        }
    }
}

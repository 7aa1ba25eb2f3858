/*
 * Counts a timer down from the given duration and maps elapsed progress through an elastic
 * ease-out curve, returning true from OnUpdate while time remains.
 */
using DG.Tweening;
using UnityEngine;

public class BGCUEaseOutElasticRotation
{
    private  float timer = 0f;
    private  float duration = 1f;
    private  float adjust = 0.5f;
        
    public  void Init(float _adjustment,float _duration)
    {
        timer = _duration;
        adjust = _adjustment;
        duration = _duration;
    }
    public bool OnUpdate(float deltaTime,out float easeOutRate)
    {
        timer -= deltaTime;

        // Progress t: with duration 1 and 0.25 seconds elapsed, t is 0.25; the final step can push
        // t slightly past 1.
        float t = (duration - timer)/duration;
        easeOutRate = EaseOutElastic(t, adjust);               
        if(timer<0)
        {
            return false;
        }
        return true;
    }
    private float EaseOutElastic(float t,float p)
    {
        return Mathf.Pow(2, -10 * t) * Mathf.Sin((t - p / 4) * (2 * Mathf.PI) / p) + 1;
    }
}

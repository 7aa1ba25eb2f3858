/*
 * Static helpers for full-screen movies: OnStart hides a UI node found by path, and AddMovie plays
 * a file with Handheld.PlayFullScreenMovie on black, scaled to fill the screen.
 */
using UnityEngine;
using UnityEngine.Events;

public static class UIMovieUtil
{
    static UIMovieUtil()
    {
    }

    public static bool isPlaying = false;


    public static void OnStart()
    {
        GameObject go = GameObject.Find("u1_uiroot/ui_movie");
        if (go)
        {
            go.SetActive(false);

        }
    }



    public static void AddMovie(string path, string sound, bool skip)
    {

        var mode = FullScreenMovieScalingMode.AspectFill;

        // With skip, input cancels the movie; otherwise controls are hidden and input does not
        // stop it.
        if (skip)
        {
            Handheld.PlayFullScreenMovie(path, Color.black, FullScreenMovieControlMode.CancelOnInput, mode);
        }
        else
        {
            Handheld.PlayFullScreenMovie(path, Color.black, FullScreenMovieControlMode.Hidden, mode);
        }

    }

    public static void SetPlayEndCallBack(UnityAction action)
    {
    }

    public static void StartPlay()
    {
    }

    public static void EndOne()
    {
    }


}

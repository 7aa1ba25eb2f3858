/*
 * Automatic UI test run by the auto-test cases (mode 1 battle, 2 UI, 4 memory leak). Lua reports
 * each UI window it shows or hides; while a test runs, every step clicks one random active button
 * of the shown windows, until the requested number of steps is done.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UITest
{
    public const float StepInterval = 0.2f;

    static List<GameObject> s_ShownUI = new List<GameObject>();
    static System.Random s_Random = new System.Random(0);
    static bool s_Running = false;
    static int s_StepsLeft = 0;
    static float s_Timer = 0f;

    public static void startTest(int mode, int steps)
    {
        s_StepsLeft = steps;
        s_Timer = 0f;
        s_Running = true;
        GSELog.LogImpt("UITest start mode " + mode + " steps " + steps);
    }

    public static void endTest()
    {
        s_Running = false;
        s_StepsLeft = 0;
    }

    public static bool isFinished()
    {
        return s_StepsLeft <= 0;
    }

    public static void onShowUI(GameObject ui)
    {
        if (!s_ShownUI.Contains(ui))
        {
            s_ShownUI.Add(ui);
        }
    }

    public static void onHideUI(GameObject ui)
    {
        s_ShownUI.Remove(ui);
    }

    public static void onUpdate(float deltaTime)
    {
        if (!s_Running || s_StepsLeft <= 0)
        {
            return;
        }
        s_Timer += deltaTime;
        if (s_Timer < StepInterval)
        {
            return;
        }
        s_Timer = 0f;
        s_StepsLeft--;

        s_ShownUI.RemoveAll(ui => ui == null);
        List<Button> buttons = new List<Button>();
        foreach (GameObject ui in s_ShownUI)
        {
            if (ui.activeInHierarchy)
            {
                foreach (Button b in ui.GetComponentsInChildren<Button>())
                {
                    if (b.interactable)
                    {
                        buttons.Add(b);
                    }
                }
            }
        }
        if (buttons.Count > 0)
        {
            buttons[s_Random.Next(buttons.Count)].onClick.Invoke();
        }
    }
}

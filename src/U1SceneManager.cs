/*
 * Additive loading of the game's scenes by asset path. A scene loaded asynchronously becomes the
 * active scene in the first LateUpdate after its load has finished; a synchronous load makes it
 * active at once.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class U1SceneManager
{
    static List<KeyValuePair<string, AsyncOperation>> s_Loading = new List<KeyValuePair<string, AsyncOperation>>();

    public static void SceneLoadAddictive(string path)
    {
        string name = GSEFileSystem.GetFileName(path);
        SceneManager.LoadScene(name, LoadSceneMode.Additive);
        SceneManager.SetActiveScene(SceneManager.GetSceneByName(name));
    }

    public static AsyncOperation SceneLoadAddictiveAsync(string path)
    {
        string name = GSEFileSystem.GetFileName(path);
        AsyncOperation op = SceneManager.LoadSceneAsync(name, LoadSceneMode.Additive);
        s_Loading.Add(new KeyValuePair<string, AsyncOperation>(name, op));
        return op;
    }

    public static void SceneUnload(string path)
    {
        string name = GSEFileSystem.GetFileName(path);
        s_Loading.RemoveAll(kv => kv.Key == name);
        SceneManager.UnloadSceneAsync(name);
    }

    public static void LateUpdate()
    {
        for (int i = s_Loading.Count - 1; i >= 0; i--)
        {
            if (s_Loading[i].Value.isDone)
            {
                SceneManager.SetActiveScene(SceneManager.GetSceneByName(s_Loading[i].Key));
                s_Loading.RemoveAt(i);
            }
        }
    }
}

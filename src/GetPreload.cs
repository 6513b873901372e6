using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Finds components on the root objects of the scene at build index 0. Each method returns the
/// first root object's ScriptSmoothTransition or ScriptPreload, or null when no root object has
/// one; child objects are not searched.
/// </summary>
static class GetPreload
{
    public static ScriptSmoothTransition getSmoothTransition()
    {
        foreach (GameObject g in SceneManager.GetSceneByBuildIndex(0).GetRootGameObjects())
        {
            if (g.GetComponent<ScriptSmoothTransition>() != null)
            {
                return g.GetComponent<ScriptSmoothTransition>();
            }
        }
        return null;
    }
    public static ScriptPreload GetScriptPreload()
    {
        foreach (GameObject g in SceneManager.GetSceneByBuildIndex(0).GetRootGameObjects())
        {
            if (g.GetComponent<ScriptPreload>() != null)
            {
                return g.GetComponent<ScriptPreload>();
            }
        }
        return null;
    }
}

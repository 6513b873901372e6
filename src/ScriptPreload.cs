/*
 * Loads the MainMenu scene additively when it starts. LoadScene makes the scene at index 1 active,
 * unloads it, and adds the requested scene additively, leaving the scene at index 0 loaded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class ScriptPreload : MonoBehaviour
{
    private Scene _currentScene;
    private void Start()
    {
        SceneManager.LoadScene("MainMenu", LoadSceneMode.Additive);
    }

    // Update is called once per frame
    private void Update()
    {
        
    }

    public void LoadScene(string name)
    {
        SceneManager.SetActiveScene(SceneManager.GetSceneAt(1));
        SceneManager.UnloadSceneAsync(SceneManager.GetActiveScene());
        SceneManager.LoadScene(name, LoadSceneMode.Additive);
    }
}

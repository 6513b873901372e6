using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This component runs no logic.
/// </summary>
public class ScriptEndCleanUpUI : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

/*
 * Drives a curtain UI each frame: it starts the curtain, moves it with a flag that ClearVision
 * sets, and deactivates its own GameObject once the curtain reports the view cleared.
 */
using UnityEngine;
using Slider = UnityEngine.UI.Slider;

public class ScriptStartCleanUpUI : MonoBehaviour
{
    /// <summary>
    /// Once set, this is never reset here.
    /// </summary>
    private bool _clearVision;
    [SerializeReference]
    public StartCurtainUI startCurtainUI = new StartCurtainUI();
    // Start is called before the first frame update
    void Start()
    {
        startCurtainUI.Start();
    }

    // Update is called once per frame
    void Update()
    {
        startCurtainUI.Move(_clearVision);
        if (startCurtainUI.getVisionCleared())
        {
            // Deactivating the GameObject also stops Update from running.
            gameObject.SetActive(false);
        }
    }

    public void SetActive(bool active)
    {
        gameObject.SetActive(active);
    }

    public void ClearVision()
    {
        _clearVision = true;
    }
    
    public bool VisionIsCleared()
    {
        return startCurtainUI.getVisionCleared();
    }
}

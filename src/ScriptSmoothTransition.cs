/*
 * Drives curtain transitions. Callers pick a showMode through ShowUp, HideUp or SetShowMode, and
 * each frame the serialized SmoothTransitionAnimate moves the curtains toward that mode. Start
 * computes the curtain targets from the canvas size and marks the current action as already done,
 * so nothing moves at first. A mode change restarts the action only when the new mode differs from
 * the current one. Callers poll ActionIsDone and VisionIsCleared to learn when the curtains have
 * settled or the canvas has been hidden.
 */
using UnityEngine;

public enum showMode{
    visible,
    loading,
    hided,
    changes
}


public class ScriptSmoothTransition : MonoBehaviour
{
    private showMode previousMode;
    // Параметры анимации шторок
    [SerializeReference] 
    private SmoothTransitionAnimate smoothTransitionAnimate = new SmoothTransitionAnimate();

    // Текущий параметр
    [SerializeReference] 
    private showMode currentMode;
    private void Start()
    {
        smoothTransitionAnimate.Start();
        smoothTransitionAnimate.ChangePositionHide();
        smoothTransitionAnimate.ActionChange(true);
    }
        
    private void Update()
    {
        smoothTransitionAnimate.Move(currentMode);
    }

    // Показать картину
    public void ShowUp()
    {
        _changeCurrentMode(showMode.visible);
    }

    // Скрыть
    public void HideUp()
    {
        _changeCurrentMode(showMode.hided);
    }
    // Установить режим показа
    public void SetShowMode(showMode mode)
    {
        _changeCurrentMode(mode);
    }

    // Изменение режима
    private void _changeCurrentMode(showMode mode)
    {
        if (currentMode != mode)
        {
            currentMode = mode;
            smoothTransitionAnimate.ActionChange(false);
        }
    }

    public bool ActionIsDone()
    {
        return smoothTransitionAnimate.ActionIsDone();
    }

    public bool VisionIsCleared()
    {
        return smoothTransitionAnimate.VisionIsCleared();
    }

    public showMode GetCurrentMode()
    {
        return currentMode;
    }
    
}

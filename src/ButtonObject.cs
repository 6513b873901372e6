using UnityEngine;

/// <summary>
/// A menu object in the 3D main menu. ScriptMainMenu calls Click when the object is clicked.
/// </summary>
public abstract class ButtonObject : MonoBehaviour
{
    [SerializeReference] protected ScriptMainMenu _scriptMainMenu;

    public abstract void Click();
}

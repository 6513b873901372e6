/*
 * Menu button that logs its click and then asks the main menu to select the Board section.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class SingleplayerButtonObject : ButtonObject
{
    public override void Click()
    {
        Debug.Log("SinglePlayer");
        _scriptMainMenu.Select(ScriptMainMenu.SectionMenu.Board);
    }
}

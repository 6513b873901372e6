/// <summary>
/// Opens the Table section of the main menu, the play window, when this object is clicked.
/// </summary>
public class PlayButtonObject : ButtonObject
{
    public override void Click()
    {
        _scriptMainMenu.Select(ScriptMainMenu.SectionMenu.Table);
    }
}

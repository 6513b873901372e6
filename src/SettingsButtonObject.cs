/// <summary>
/// Menu button whose click opens the Options section through the main menu's Select.
/// </summary>
public class SettingsButtonObject : ButtonObject
{
    public override void Click()
    {
        _scriptMainMenu.Select(ScriptMainMenu.SectionMenu.Options);
    }
}

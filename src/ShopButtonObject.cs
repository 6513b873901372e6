/// <summary>
/// Menu button whose click opens the Basement section through the main menu's Select.
/// </summary>
public class ShopButtonObject : ButtonObject
{
    public override void Click()
    {
        _scriptMainMenu.Select(ScriptMainMenu.SectionMenu.Basement);
    }
}

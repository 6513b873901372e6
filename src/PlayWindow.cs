/// <summary>
/// The main menu's play window.
/// </summary>
public class PlayWindow : WindowAnimation
{
}

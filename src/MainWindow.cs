/// <summary>
/// The main menu's main window.
/// </summary>
public class MainWindow : WindowAnimation
{
}

using UnityEngine;

/// <summary>
/// Locks and hides the cursor for play, and frees and shows it for menus.
/// </summary>
public static class classCursor
{
    public static void LockCursor()
    {
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false;
    }

    public static void UnlockCursor()
    {
        Cursor.lockState = CursorLockMode.None;
        Cursor.visible = true;
    }
}

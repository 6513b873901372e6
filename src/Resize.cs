using UnityEngine;

/// <summary>
/// The player's size factor. Each eaten object grows it by its size times Growth, and the player is
/// scaled by it, so the nozzle, HoleEat and the camera distance grow too.
/// </summary>
public class Resize
{
    public Transform player;
    public float Growth = 0.1f;
    float _size = 1f;

    public float GetSize()
    {
        return _size;
    }

    public void Eat(float size)
    {
        _size += size * Growth;
        player.localScale = Vector3.one * _size;
    }
}

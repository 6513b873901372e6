using UnityEngine;

/// <summary>
/// Small float helpers used by the scripts.
/// </summary>
public static class MyMath
{
    public static float lerp(float a, float b, float t)
    {
        return a + (b - a) * t;
    }

    /// <summary>
    /// Wraps the angle into one turn, from 0 up to 360.
    /// </summary>
    public static float normalizeAngle(float angle)
    {
        angle %= 360f;
        if (angle < 0f)
        {
            angle += 360f;
        }
        return angle;
    }

    public static float absFloat(float x)
    {
        if (x < 0f)
            return -x;
        return x;
    }
}

using UnityEngine;

/// <summary>
/// The vacuum's body. Horizontal and Vertical push its rigidbody relative to the camera's heading,
/// with a force that scales with the player's size.
/// </summary>
public class Controll
{
    public Rigidbody body;
    public float Speed = 50f;
    Vector3 _direction;

    public Transform GetTransform()
    {
        return body.transform;
    }

    public void FixedMove(CameraRotate cameraRotate, Resize resize)
    {
        _direction = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
        body.AddForce(cameraRotate.getOnlyHorizontal() * _direction * Speed * resize.GetSize());
    }
}

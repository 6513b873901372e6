/*
 * Drives a third-person orbit camera. Each Move call turns the pivot cameraRotator toward the yaw
 * and pitch built up from mouse input, moves the pivot after the player's transform, and then sets
 * the camera's local offset from the pivot. Start must run first: it reads the starting angles and
 * offsets and creates a helper object, parented to the pivot, that marks where the camera would
 * sit with nothing in the way. The Resize size scales the pivot height, the camera distance and
 * the sphere-cast radius, so a larger player gets a farther camera.
 */
using UnityEngine;

public class CameraRotate
{
    public Camera playerCamera;
    public Transform cameraRotator;
    public float speedRotation = 10f;
    public float speedFollowing = 10f;
    public float maxDistanceCamera = -6.58f;
    public float sizeCamera = 0.25f;
    Transform _cameraOriginalTransform;
    float xAxis;
    float yAxis;
    float _indentRotator;
    Vector3 _moveRotator;
    public Material _changeDistancingMaterial;
    float _origingDistanceCamera;
    Quaternion _rotateCamera;
    Controll _controll;
    Resize _resize;
    Vector3 _distancingCamera;
    Vector3 _currentDistancingCamera;

    Material _previousMaterial;
    Renderer _currentRenderer;
    Renderer _outRenderer;
    Vector3 _playerCameraDirection;
    RaycastHit _hitCameraRotatorUp;
    RaycastHit _distancingHit;
    bool _isPressedToCeiling;

    /// <summary>
    /// Takes yaw from the pivot's euler y and pitch from its euler x. It also records the pivot's
    /// height above the player and the camera's starting local offset, which later frames scale by
    /// size.
    /// </summary>
    public void Start(Controll controll, Resize resize)
    {
        _controll = controll;
        _resize = resize;

        xAxis = cameraRotator.rotation.eulerAngles.y;
        yAxis = cameraRotator.transform.rotation.eulerAngles.x;

        _indentRotator = cameraRotator.transform.position.y - _controll.GetTransform().position.y;
        _distancingCamera = playerCamera.transform.localPosition;

        _origingDistanceCamera = maxDistanceCamera;

        _cameraOriginalTransform = new GameObject("CameraOriginalPosition").transform;
        _cameraOriginalTransform.position = playerCamera.transform.position;
        _cameraOriginalTransform.transform.SetParent(cameraRotator);

    }
    public void Move()
    {
        _mouseMove();
        _following();
        _distancing();
    }
    void _mouseMove()
    {
        xAxis += Input.GetAxis("Mouse X");
        yAxis += Input.GetAxis("Mouse Y");

        MyMath.normalizeAngle(xAxis);
        MyMath.normalizeAngle(yAxis);

        _rotateCamera = Quaternion.AngleAxis(xAxis, Vector3.up) * Quaternion.AngleAxis(yAxis, Vector3.left);
        // The pivot does not snap to the target rotation. Each frame it covers speedRotation *
        // deltaTime of the remaining turn, for example 10 * 0.016 = 0.16 at 60 frames per second.
        _cameraOriginalTransform.rotation = Quaternion.Lerp(cameraRotator.rotation, _rotateCamera, speedRotation * Time.deltaTime);
        cameraRotator.rotation = _cameraOriginalTransform.rotation;
    }
    void _following()
    {
        _moveRotator = _controll.GetTransform().position;
        _changeIndentCameraRotator();
        cameraRotator.position = Vector3.Lerp(cameraRotator.position, _moveRotator, speedFollowing * Time.deltaTime);
    }

    void _distancing()
    {
        _currentDistancingCamera = _distancingCamera;

        // The base distance is negative, so the camera sits behind the pivot; with a size of 2 it
        // becomes -6.58 * 2 = -13.16.
        maxDistanceCamera = _origingDistanceCamera * _resize.GetSize();
        _currentDistancingCamera.z = maxDistanceCamera;
        // While the pivot is pressed to a ceiling, the unscaled starting y offset set just above
        // is kept instead of the size-scaled one.
        if (!_isPressedToCeiling)
        {
            _currentDistancingCamera.y = _distancingCamera.y * _resize.GetSize();
        }


        _playerCameraDirection = _cameraOriginalTransform.transform.position - cameraRotator.transform.position;

        // The sphere is cast from the pivot toward the helper's spot, as far as the positive
        // length -maxDistanceCamera, with layer mask 65.
        Physics.SphereCast(cameraRotator.transform.position, sizeCamera * _resize.GetSize(), _playerCameraDirection, out _distancingHit, -maxDistanceCamera, 65);

        if (_distancingHit.collider != null)
        {
            // On a hit, the camera is pulled in to the hit distance so it stays in front of the
            // obstacle.
            _currentDistancingCamera.z = -_distancingHit.distance;
        }

        playerCamera.transform.localPosition = Vector3.Lerp(playerCamera.transform.localPosition, _currentDistancingCamera, speedFollowing * Time.deltaTime);
       
    }

    void _changeIndentCameraRotator()
    {
        // Looks upward from the player for twice the scaled pivot height. A hit means there is no
        // room to raise the pivot, so it follows the player's own position and _distancing leaves
        // the y offset unscaled.
        Physics.Raycast(_controll.GetTransform().position, Vector3.up, out _hitCameraRotatorUp, _indentRotator * _resize.GetSize() * 2, 65);
        if (_hitCameraRotatorUp.collider == null)
        {
            _moveRotator.y += _indentRotator * _resize.GetSize();
            _isPressedToCeiling = false;
        }
        else
        {
            _isPressedToCeiling = true;
                      
        }

    }
    void _changeAlphaCollider(RaycastHit hit)
    {

        if (hit.collider != null)
        {
            if (hit.collider.GetComponent<Renderer>() != null)
            {
                                
                if(_currentRenderer == null){
                    _currentRenderer = hit.collider.GetComponent<Renderer>();
                    _previousMaterial = _currentRenderer.material;
                }

                if (_currentRenderer != hit.collider.GetComponent<Renderer>())
                {
                    _currentRenderer.material = _previousMaterial;   
                    _currentRenderer = hit.collider.GetComponent<Renderer>();                                         
                    _previousMaterial = _currentRenderer.material;
                    _currentRenderer.material = _changeDistancingMaterial;                    
                }
            }else{
                _currentRenderer.material = _previousMaterial;
                }
        }
    }

    public Quaternion getOnlyHorizontal()
    {
        return Quaternion.AngleAxis(xAxis, Vector3.up);
    }
    /// <summary>
    /// The pivot's facing, which includes pitch; getOnlyHorizontal gives the yaw alone.
    /// </summary>
    public Vector3 getForwardLook()
    {
        return cameraRotator.rotation * Vector3.forward;
    }
}

/*
 * Each frame, casts boxes from a grid of screen points into the scene, out to the camera's far
 * clip plane, and turns off the Renderer of whatever each cast hits first.
 */
using UnityEngine;


public class CameraViewOptimization : MonoBehaviour
{
    Vector3 _positionFromScreen = Vector3.zero;
    float _clippingPlanesFar;
    Camera _camera;
    Vector3 _box = new Vector3(50, 50, 50);
    Ray _rayFromScreenPoint;
    RaycastHit _hitObject;
    RaycastHit _hitObjectPrevious;
    int _screenWidth;
    int _screenHeight;
    void Start()
    {
        _camera = gameObject.GetComponent<Camera>();
        _clippingPlanesFar = _camera.farClipPlane;
        _screenWidth = Screen.width;
        _screenHeight = Screen.height;
    }
    void Update()
    {
        _updateVisibleForCameraObjects();
    }
    void _updateVisibleForCameraObjects()
    {
        // Points are taken every 100 pixels, edges included, from the screen size read once in
        // Start; on 1920 by 1080 that is 20 columns by 11 rows, or 220 box casts per frame.
        for (int i = 0; i <= _screenHeight; i = i + 100)
        {
            for (int j = 0; j <= _screenWidth; j = j + 100)
            {
                _positionFromScreen.x = j;
                _positionFromScreen.y = i;

                _rayFromScreenPoint = _camera.ScreenPointToRay(_positionFromScreen);


                Debug.DrawRay(_rayFromScreenPoint.origin, _rayFromScreenPoint.direction, Color.yellow);

                // The box half extents are 50 on each axis, and no layer mask is passed.
                Physics.BoxCast(_rayFromScreenPoint.origin, _box, _rayFromScreenPoint.direction, out _hitObject, Quaternion.identity, _clippingPlanesFar);



                // A collider with no Renderer on its own GameObject is passed over.
                if (_hitObject.collider != null && _hitObject.collider.gameObject.GetComponent<Renderer>() != null)
                {
                    _hitObject.collider.gameObject.GetComponent<Renderer>().enabled = false;
                }
            }
        }
    }
}

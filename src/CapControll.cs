/*
 * Controls the vacuum muzzle. Move reads the Fire1 axis, aims the muzzle along the camera's look
 * direction and eats objects in front of TriggerEat, while FixedMove pushes the muzzle's rigidbody
 * and pulls objects toward it. The Fire1 value read in Move is shared with FixedMove, so pulling
 * happens only while that value is above zero. An object's size, taken from its mesh bounds and
 * scale, decides how hard it is pulled, whether a fixed object is torn loose and whether it can be
 * eaten. Start must supply the camera, Resize and sound objects before either Move runs.
 */
using UnityEngine;

public class CapControll
{
    public GameObject muzzleCap;
    public float PowerOn = 100f;
    public float PowerOff = 30f;
    public float PowerAbsorb = 10;
    public GameObject TriggerEat;
    public float DistanceAbsorb = 4f;
    public float DistanceToEat = 4f;
    public float TearOff = 0.85f;
    public Vector3 SizeAbsorb = Vector3.one;
    public GameObject HoleEat;

    Resize _resize;

    float _sumSizeObjects;
    float _fire1;
    float _currentPower;
    Ray _rayAbsorb;
    RaycastHit _rayHitAbsorb;
    RaycastHit _rayHitEatAbsord;
    CameraRotate _camRot;
    VacSounds _vacSounds;
    GameScoreGM _gameScoreGM;
    float _score;
    public void Start(CameraRotate cameraRotate, Resize resize, VacSounds vacSounds)
    {
        _camRot = cameraRotate;
        _resize = resize;
        _vacSounds = vacSounds;
    }
    public void Move()
    {
        _fire1 = Input.GetAxis("Fire1");
        // Power runs from PowerOff with the button up to PowerOn when it is fully pressed; at 0.5
        // it is 30 + 0.5 * 70 = 65.
        _currentPower = MyMath.lerp(PowerOff, PowerOn, _fire1);

        _controlCap();

        _absorbEat();


    }
    public void FixedMove()
    {
        _fixedControlCap();
        _absorbToCap();

    }
    void _controlCap()
    {
        muzzleCap.transform.rotation = Quaternion.LookRotation(_camRot.getForwardLook());
    }

    void _fixedControlCap()
    {
        muzzleCap.GetComponent<Rigidbody>().AddForce(_camRot.getForwardLook() * _currentPower * _resize.GetSize() * Time.deltaTime);
    }


    void _absorbToCap()
    {
        _rayAbsorb.origin = muzzleCap.transform.position;
        _rayAbsorb.direction = muzzleCap.transform.rotation * Vector3.forward;
        if (_fire1 > 0)
        {
            Debug.DrawRay(muzzleCap.transform.position, muzzleCap.transform.rotation * Vector3.forward * _getScaledLengthCast(DistanceAbsorb));
            Physics.BoxCast(_rayAbsorb.origin, SizeAbsorb * _resize.GetSize() / 2, _rayAbsorb.direction, out _rayHitAbsorb, Quaternion.identity, _getScaledLengthCast(DistanceAbsorb), 7);


            if (_rayHitAbsorb.rigidbody != null)
            {
                Debug.Log(_getSizeObject(_rayHitAbsorb.rigidbody.gameObject));
                // The force points from the object toward the muzzle. It is scaled by PowerAbsorb
                // over the distance and by the size ratio, so with PowerAbsorb 10, distance 4 and
                // ratio 2 the offset vector is multiplied by 5.
                _rayHitAbsorb.rigidbody.AddForce((_rayHitAbsorb.transform.position - muzzleCap.transform.position) * -1 * PowerAbsorb / _distanceClipping(_rayHitAbsorb.distance, 1) * _PowerAbsordDependsSize(_rayHitAbsorb));
            }
            else
            {

                if (_rayHitAbsorb.collider != null)
                {
                    if (_rayHitAbsorb.collider.gameObject.layer == 8)
                    {

                    }
                    else
                    {
                        // A hit collider with no rigidbody, outside layer 8, may gain one here, so
                        // later casts can pull it.
                        _tearOff(_rayHitAbsorb);
                    }

                }
            }
        }
    }
    void _absorbEat()
    {
        if (_fire1 > 0)
        {
            Physics.BoxCast(TriggerEat.transform.position, TriggerEat.transform.lossyScale / 2, TriggerEat.transform.forward, out _rayHitEatAbsord, Quaternion.identity, DistanceToEat, 7);
            if (_rayHitEatAbsord.rigidbody != null)
            {
                if (_rayHitEatAbsord.rigidbody.gameObject.layer != 7)
                {
                    if (_rayHitEatAbsord.rigidbody.gameObject.layer != 8)
                    {
                        _eat(_rayHitEatAbsord);
                    }
                }
            }
        }

    }


    void _eat(RaycastHit hit)
    {
        // Only objects smaller than HoleEat are eaten. The size goes to Resize.Eat and to the
        // score before the object is destroyed.
        if (_getSizeObject(hit.rigidbody.gameObject) < _getSizeObject(HoleEat))
        {
            Debug.Log("eat");
            _resize.Eat(_getSizeObject(hit.rigidbody.gameObject));
            _changeScore(_getSizeObject(hit.rigidbody.gameObject));
            MonoBehaviour.Destroy(hit.rigidbody.gameObject);
            _vacSounds.playSoundEat();
        }
    }

    float _distanceClipping(float distance, float min)
    {
        // Keeps the divisor at least min, so an object at distance 0.2 is treated as if it were at
        // 1 and the pull stays bounded.
        if (distance > min)
            return distance;
        return min;
    }
    float _getScaledLengthCast(float maxLength)
    {
        return maxLength * _resize.GetSize();
    }
    float _PowerAbsordDependsSize(RaycastHit hit)
    {
        // An object with no mesh has no size: it is neither pulled nor torn off.
        if (_getSizeObject(hit.collider.gameObject) == 0f)
            return 0f;
        return _getSizeObject(muzzleCap) / _getSizeObject(hit.collider.gameObject);
    }

    void _tearOff(RaycastHit hit)
    {
        if (hit.collider.gameObject.layer != 6) // if it isn't Walls then Torn off
        {
            // Tears an object loose only when the muzzle-to-object size ratio exceeds TearOff, so
            // objects much bigger than the muzzle stay fixed.
            if (_PowerAbsordDependsSize(hit) > TearOff)
            {
                hit.collider.gameObject.AddComponent<Rigidbody>();
            }
        }
    }

    void _changeScore(float addScore)
    {
        if (_gameScoreGM != null)
        {
            _gameScoreGM.AddScore(addScore);
        }
    }
    public float GetScore()
    {
        return _score;
    }



    /// <summary>
    /// Size is the length of the mesh bounds diagonal times the length of lossyScale; a unit cube
    /// at scale one gives about 1.73 * 1.73 = 3. With no MeshFilter on the object itself, its
    /// children's sizes are summed, and zero comes back if there are none.
    /// </summary>
    float _getSizeObject(GameObject gameObject)
    {
        _sumSizeObjects = 0f;
        if (gameObject.GetComponent<MeshFilter>() != null)
        {
            // sharedMesh is read, so no per-object mesh copy is made.
            return gameObject.GetComponent<MeshFilter>().sharedMesh.bounds.size.magnitude * gameObject.transform.lossyScale.magnitude;
        }
        foreach (MeshFilter meshFilter in gameObject.GetComponentsInChildren<MeshFilter>())
        {
            _sumSizeObjects += meshFilter.sharedMesh.bounds.size.magnitude * meshFilter.gameObject.transform.lossyScale.magnitude;

        }

        return _sumSizeObjects;
    }
    public void setGMscore(GameScoreGM gameScoreGM)
    {
        _gameScoreGM = gameScoreGM;
    }

}

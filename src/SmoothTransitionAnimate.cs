/*
 * Moves two coloured curtain images each frame toward the positions for the visible or hidden mode
 * and reports when they settle. Move eases the curtains until the left one is within 30 units of
 * its target x, then snaps both onto their targets. In hidden mode it then deactivates the canvas.
 * ChangePositionHide must run before any move so the targets exist, and ActionChange(false) starts
 * a new move and reactivates the canvas.
 */
using UnityEngine;
using UnityEngine.UI;
using Debug = System.Diagnostics.Debug;

internal class SmoothTransitionAnimate
{
    public Canvas canvasSmoothTransition;
    // Для смены картинок
    public float speed = 5f;
    public Image leftCurtain, rightCurtain;
    public Color colorCurtain;
    /// <summary>
    /// ChangePositionHide assigns only the x components; y and z stay 0, so every move also pulls
    /// the curtains to y 0 and z 0.
    /// </summary>
    private Vector3 origLeftPos, origRightPos, hideLeftPos, hideRightPos;

    // Показать и бычть открытой
    private bool _visionCleared = false, _actionDone = false;
    
    public void Start()
    {
        // Раскрашиваем шторки
        rightCurtain.color = colorCurtain;
        leftCurtain.color = colorCurtain;
    }

    public void Move(showMode mode)
    {
        // Если действие еще не закончено
        if (!_actionDone)
        {
            _actionCurtain(mode);
        }

        // Если картина еще скрыта
        if (!_visionCleared)
        {
            // This check runs after the move in the same call, so a hided-mode move that settles
            // this frame also hides the canvas this frame.
            _hideCanvas(mode);
        }
    }

    private void _actionCurtain(showMode mode)
    {
        switch (mode)
        {
            case showMode.visible:
                // The loading and changes modes move nothing, so _actionDone stays false while
                // either is current.
                _movingCurtains(origLeftPos, origRightPos);
                break;
            case showMode.hided:
                _movingCurtains(hideLeftPos, hideRightPos);
                break;
        }
    }

    private void _replaceCurtains(Vector3 left, Vector3 right)
    {
        leftCurtain.transform.localPosition = left;
        rightCurtain.transform.localPosition = right;
    }

    private void _movingCurtains(Vector3 toLeft, Vector3 toRight)
    {
        // Движение шторок
        leftCurtain.transform.localPosition = Vector3.Lerp(leftCurtain.transform.localPosition, toLeft, speed * Time.deltaTime);
        // Each Lerp covers speed * deltaTime of the remaining distance. At speed 5 and 60 fps that
        // is about 8% per frame, so both curtains slow down as they near the target.
        rightCurtain.transform.localPosition =
            Vector3.Lerp(rightCurtain.transform.localPosition, toRight, speed * Time.deltaTime);
        // Если разность двух координат меньше указанной, то я считаю, что
        // шторки остановились
        _actionCheckDone(toLeft);
        // Once done, the curtains are set at the target, where they stay.
        if (_actionDone)
        {
            _replaceCurtains(toLeft, toRight);
        }
    }

    /// <summary>
    /// Only the left curtain is tested, against a 30-unit tolerance on x. Once set, _actionDone
    /// stays true until ActionChange changes it.
    /// </summary>
    private void _actionCheckDone(Vector3 toLeft)
    {
        if (MyMath.absFloat(leftCurtain.transform.localPosition.x - toLeft.x) < 30f)
        {
            _actionDone = true;
        }
    }

    /// <summary>
    /// Called every frame until the canvas is hidden, but it acts only in hided mode after the move
    /// has finished. In visible mode _visionCleared is never set.
    /// </summary>
    private void _hideCanvas(showMode mode)
    {
        if (mode == showMode.hided && _actionDone) 
        {
            _visionCleared = true;
            canvasSmoothTransition.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Targets come from the canvas's rendering display size. With a width of 1920, hidden left is
    /// 0 and hidden right is 1920; visible left is 1440 and visible right is 480.
    /// </summary>
    public void ChangePositionHide()
    {
        hideLeftPos.x = 0;
        hideRightPos.x = canvasSmoothTransition.renderingDisplaySize.x;
        origLeftPos.x = (canvasSmoothTransition.renderingDisplaySize.x / 2) + (canvasSmoothTransition.renderingDisplaySize.x / 4);
        origRightPos.x = (canvasSmoothTransition.renderingDisplaySize.x / 2) - (canvasSmoothTransition.renderingDisplaySize.x / 4);
    }

    /// <summary>
    /// Passing true treats the current state as already reached, so nothing moves; false starts
    /// movement toward the current mode. In both cases the canvas is shown again, and only a
    /// finished hided move hides it.
    /// </summary>
    public void ActionChange(bool action)
    {
        _actionDone = action;
        _visionCleared = false;
        canvasSmoothTransition.gameObject.SetActive(true);
    }
    
    public bool ActionIsDone()
    {
        return _actionDone;
    }

    public bool VisionIsCleared()
    {
        return _visionCleared;
    }
}

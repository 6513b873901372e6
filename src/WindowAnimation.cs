using UnityEngine;

/// <summary>
/// Drives window transitions by sampling animation clips directly on each object, one fixed step at
/// a time, rather than using an Animator.
/// </summary>
public class WindowAnimation
{
    private enum animate
    {
        show,
        hide,
        forward,
        backward,
        nothing
    }
    // Статус анимации
    // показать,скрыть, вперед, назад либо ничего не делать(в конце анимации)
    private animate whatAnimate = animate.nothing;

    [System.Serializable]
    public class WindowSee
    {
        public GameObject gameObject;
        public AnimationClip[] animationClips;
    };
    public WindowSee[] windowSees;
    // Таймер анимации
    private float timeAnim = 0;
    // Самая длинная найденная анимация
    private float maxLength=0;
    // Номер анимации
    private int clipNumber = 0;
    // Разрешить ли загружать анимации мгновенно и сделать ли анимацию оконченной
    private bool animationEnd = true;
    // Проигрывается ли анимация назад
    private bool _backward=false;
    
    public void Start()
    {
        // Backward playback starts from the longest clip, so that length must be known before any
        // Animate call.
        _getMaxLengthAnimation();
    }
    
    // Вызвать в FixedUpdate родителя
    public void FixedUpdate()
    {
        
        if (!animationEnd)
        {
            if (!_backward)
            {
                // This is a fixed step per physics tick, so the speed follows the fixed timestep
                // and not real time.
                timeAnim += 0.01f;
            }
            else
            {
                timeAnim -= 0.01f;
            }
        
            switch (whatAnimate)
            {
                case animate.show:
                    // Show and Hide always use clip index 1 and index 0, so every WindowSee needs
                    // at least two clips.
                    _animateAll(1); // Показываем
                    break;
                case animate.hide:
                    _animateAll(0); // Скрываем
                    break;
                case animate.forward:
                    _animateAll(clipNumber); // По номеру вперед
                    break;
                case animate.backward:
                    _animateAll(clipNumber, true); // По номеру назад
                    break;
                case animate.nothing:
                    break;
            }
        }
    }
    
    public void Show()
    {
        timeAnim = 0;
        animationEnd = false;
        whatAnimate = animate.show;
        _backward = false;
    }
    
    public void Hide()
    {
        timeAnim = 0;
        animationEnd = false;
        whatAnimate = animate.hide;
        _backward = false;
    }

    // По умолчанию - вперед
    public void Animate(int NumberClip = 0, bool Backward = false)
    {
        clipNumber = NumberClip;
        if (!Backward)
        {
            timeAnim = 0;
            whatAnimate = animate.forward;
        }
        else {
            // Reverse playback starts at the longest clip length, so shorter clips clamp at their
            // end until time drops below their length.
            timeAnim = maxLength;
            whatAnimate = animate.backward;
        }
        _backward = Backward;
        animationEnd = false;
    }
    
    // Анимировать все объекты этим массивом анимаций
    private void _animateAll(int arrayNum, bool Backward=false)
    {
        // This assumes every clip has finished and is cleared by any object still in progress.
        // Once all are done, FixedUpdate stops advancing.
        animationEnd = true;
        foreach (WindowSee windowSee in windowSees)
        {
            // Если анимация объекта еще не завершена - показываем его и говорим,
            // что анимация всех объектов сейчас не завершена
            if (!_showStateAnimation(
                    windowSee.animationClips[arrayNum],
                    windowSee.gameObject,
                    timeAnim,
                    Backward))
            {
                animationEnd = false;
                windowSee.gameObject.SetActive(true);
            }
        }
        // Если кажется, что я закончил анимацию без видимого объекта - исправляю.
        if (animationEnd && whatAnimate == animate.hide)
        {
            SetActiveAllObjects(false);
        }
    }
        
    public void SetActiveAllObjects(bool active)
    {
        foreach (WindowSee windowSee in windowSees)
        {
            windowSee.gameObject.SetActive(active);
        }
    }
    
    
    // Получить состояние анимации должну быть равна timeAnim
    private bool _showStateAnimation(AnimationClip clip, GameObject gameObject, float time, bool Backward=false)
    {
        // Если длинна анимации комплектуется с таймером - ставим timeAnim в gameObject
        // Нужно для того, чтобы запоминать неоконченную анимацию из состояния
        // Не доходя до конца и возвращать в таком же состоянии
        if (!Backward)
        {
            // Forward playback is still running while time has not passed the clip length, and
            // backward playback while time is not below zero.
            if (clip.length >= time)
            {
                clip.SampleAnimation(gameObject, time);
                return false;
            }
        }
        else
        {
            if (time >= 0)
            {
                clip.SampleAnimation(gameObject, time);
                return false;
            }
        }
        return true;
    }
    
    private void _getMaxLengthAnimation()
    {
        foreach (WindowSee windowSee in windowSees)
        {
            foreach (AnimationClip animationClip in windowSee.animationClips)
            {
                if (animationClip.length > maxLength)
                {
                    maxLength = animationClip.length;
                }
            }
        }
    }
}

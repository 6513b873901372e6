/*
 * Unity component that refreshes the countdown text every frame by calling Move on its serialized
 * CountDownAnim.
 */
using UnityEngine;

public class ScriptCountDownUI : MonoBehaviour
{
    [SerializeReference] 
    public CountDownAnim countDownAnim = new CountDownAnim();

    private bool start;
    
    private void Start()
    {
    }
    private void Update()
    {
        // Обратный отсчет счетчика
        
        countDownAnim.Move();
    }
    
}

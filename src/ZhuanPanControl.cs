/*
 * Spins a prize wheel around z in slot-sized steps shaped by an AnimationCurve, then snaps it to
 * the slot for the chosen index and reports that index to the callback set in Init. Init clears
 * the rotation and slot counter. StartTurn works out the final angle and starts the coroutine, and
 * the Spinning flag blocks a second spin until the first one ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;

public class ZhuanPanControl : MonoBehaviour
{

    public bool Spinning;
    public AnimationCurve AnimationCurve;
    private int _index;
    private int _count;

    private float _everyAngle;//每个物品占的角度

    private float _currentIndex;
    /// <summary>
    /// 转盘初始化
    /// </summary>
    /// <param name="endAction"></param>
    public void Init(Action<int> endAction = null)
    {
        _endAction = endAction;
        //旋转角度置空
        transform.eulerAngles = new Vector3(0, 0, 0);
        _currentIndex = 0;
    }
    Action<int> _endAction;
    /// <summary>
    /// 开始转盘
    /// </summary>
    /// <param name="spinTime">旋转圈数</param>
    /// <param name="index">停止在项物品的指数 起始为0上按照顺时针往下 指在上面1 右上2以此类推 屏幕视角</param>
    public void StartTurn(int spinTime, int index, int count)
    {
        if (Spinning)
        {
            return;
        }
        _index = index;
        _count = count;

        // Each slot's width, for example 45 degrees when count is 8.
        _everyAngle = 360f / count;
        // Negative z turns clockwise on screen; spinTime 3, index 2, count 8 gives -1080 - 90 =
        // -1170 degrees.
        var maxAngle = -360 * spinTime - (index * _everyAngle);

        StartCoroutine(SpinTheWheel(spinTime, maxAngle));
    }

    /// <summary>
    /// SpinTheWheel
    /// </summary>
    IEnumerator SpinTheWheel(float time, float maxAngle)
    {
        Spinning = true;
        float timer = 0;
        // eulerAngles.z reads back in the 0 to 360 range, and maxAngle is an absolute angle, not
        // one relative to this start.
        float startAngle = transform.eulerAngles.z;
        float currentAngle = startAngle;
        while (timer < time)
        {
            // The curve scales the whole sweep. Whenever the target offset leads the shown offset
            // by at least one slot, the wheel turns one slot, so it steps at most once per frame.
            if (Math.Abs((maxAngle - startAngle) * AnimationCurve.Evaluate(timer / time) - (currentAngle - startAngle)) >= _everyAngle)
            {
                currentAngle -= _everyAngle;
                transform.eulerAngles = new Vector3(0, 0, currentAngle);
                _currentIndex = _currentIndex + 1;
                if (_currentIndex >= _count)
                {
                    _currentIndex = 0;

                }
            }
            // The spin count doubles as the duration: spinTime 3 lasts 3/1.2 = 2.5 seconds.
            timer += Time.deltaTime * 1.2f;
            yield return null;

            
        }
        _currentIndex = _index;
        // Snapping to maxAngle makes the wheel end exactly on the slot, whatever steps were taken.
        transform.eulerAngles = new Vector3(0, 0, maxAngle);
        Spinning = false;
        
        _endAction?.Invoke(_index);


    }


}

/*
 * Plays one-shot Spine animations on track 0 for game events and then falls back to a looping
 * "daiji" animation. Each event method calls IdleAni, which restarts a single two-second timer.
 * Start must run first, because it fetches the SkeletonAnimation and creates the first timer that
 * IdleAni stops.
 */
using Spine.Unity;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class KC : MonoBehaviour
{
    private SkeletonAnimation ani;
    public void Start()
    {
        ani = transform.GetComponent<SkeletonAnimation>();
        idleCor = Idle();
    }
    public void Right()
    {
        ani.state.SetAnimation(0, "xiaochu", false);
        IdleAni();
    }
    public void Combol()
    {
        ani.state.SetAnimation(0, "lianji", false);
        IdleAni();
    }
    public void Wrong()
    {
        ani.state.SetAnimation(0, "shibai", false);
        IdleAni();
    }

    public void Drink()
    {
        ani.state.SetAnimation(0, "tongguan", false);
        IdleAni();
    }
    public void DaiJi()
    {
        // Only this method checks that the component was found before using it.
        if (ani)
        {
            ani.state.SetAnimation(0, "daiji", false);
            IdleAni();
        }
    }

    IEnumerator idleCor;
    public void IdleAni()
    {
        // Stopping the pending timer means a burst of events within two seconds leaves only the
        // last call to start the idle loop.
        StopCoroutine(idleCor);
        idleCor = Idle();
        StartCoroutine(idleCor);
    }
    public IEnumerator Idle()
    {
        yield return new WaitForSeconds(2f);
        if (ani != null)
        {
            ani.state.SetAnimation(0, "daiji", true);
        }
    }


}

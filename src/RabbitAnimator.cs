/*
 * Drives a rabbit's Animator through an integer condition parameter, drawing a random number to
 * pick working, walking or idle. While noWorking is set, working is never chosen, and walking
 * starts the child particle effect.
 */
using UnityEngine;

[HideInInspector]
public enum ANIMATION_STATE
{
    IDLE,
    WALKING,
    WORKING
}


public class RabbitAnimator : MonoBehaviour
{
    protected Animator animator;
    protected ANIMATION_STATE animationState;
    protected int randomIndex = 0;
    protected float timer = 0;
    protected int stateIfWalk = 0;

    public Transform[] positions;

    public float speed = 1f;
    public float changeRate = 0.3f;

    public bool noWorking = false;

    private void Awake()
    {
        animator = GetComponent<Animator>();
    }

    /// <summary>
    /// Picks a new state every changeRate seconds.
    /// </summary>
    private void Update()
    {
        timer += Time.deltaTime;
        if (timer < changeRate)
            return;
        // Subtracting rather than zeroing keeps the leftover time, so a long frame does not shift
        // the pace.
        timer -= changeRate;
        ChangeRandomState();
    }

    public void Play()
    {
        GetComponentInChildren<ParticleSystem>().Play();
        noWorking = true;
    }

    public void Stop()
    {
        GetComponentInChildren<ParticleSystem>().Stop();
        noWorking = false;
    }

    public virtual void ChangeRandomState()
    {
        // The draw runs from 0 to 1.001.
        float random = Random.Range(0f, 1.001f);

        //determina probabilità di cosa fare nel prossimo stato
        if (random < 0.5f && !noWorking)
        {
            animator.SetInteger("condition", (int)ANIMATION_STATE.WORKING);
            return;
        }

        // Above 0.75 means walking; 0.5 to 0.75, or below 0.5 while noWorking is set, falls
        // through to idle.
        if (random > 0.75f)
        {
            animator.SetInteger("condition", (int)ANIMATION_STATE.WALKING);

            if (noWorking)
            {
                Play();
            }

            return;
        }
        
        animator.SetInteger("condition", (int)ANIMATION_STATE.IDLE);
    }
}

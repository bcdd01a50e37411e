/*
 * Yeast rabbit variant with no idle choice: below 0.5 it works unless noWorking is set, and every
 * other draw walks and, with noWorking set, starts the effect.
 */
using UnityEngine;

public class RabbitYeastAnim : RabbitAnimator
{
    public override void ChangeRandomState()
    {
        float random = Random.Range(0f, 1.001f);

        if (random < 0.5f && !noWorking)
        {
            animator.SetInteger("condition", (int)ANIMATION_STATE.WORKING);
            return;
        }

        animator.SetInteger("condition", (int)ANIMATION_STATE.WALKING);

        if (noWorking)
        {
            Play();
        }
    }
}

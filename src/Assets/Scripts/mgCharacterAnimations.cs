/*
 * Starts keyframe animations on one goBoardObject's plane, character or sub-plane character, and
 * reports whether any of them is still running. StartAnimation plays an enAnimation on the
 * component chosen by its ObjectLevel, scales it to the global AnimationSpeed and triggers its
 * sound through go.mgSounds, so that helper must already exist. goBoardObject waits for
 * RollAnimations to be empty before snapping positions or fixing snake textures. StopAnimations
 * halts the plane and character components, empties the queue and stops game sounds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class mgCharacterAnimations
{
    private goBoardObject go;
    /// <summary>
    /// Created only when the object has a plane Animation, with MAX_ANIMATIONS_CAPACITY as its
    /// starting capacity.
    /// </summary>
    public Queue<enAnimation> RollAnimations;
    /// <summary>
    /// Frame of the last start. StartAnimation refuses a second start in the same frame, and
    /// because the constructor records its own frame, nothing can start in the frame the helper is
    /// created.
    /// </summary>
    public int frameCount;


    //
    public mgCharacterAnimations(goBoardObject go)
    {
        //
        this.go = go;
        frameCount = Time.frameCount;
        //
        if (go.animations != null)
        {
            RollAnimations = new Queue<enAnimation>(Constants.MAX_ANIMATIONS_CAPACITY);
        }
    }

    //
    public void StopAnimations()
    {
        //
        //
        if (go != null && go.animations != null && go.animations.isPlaying)
        {
            go.animations.Stop();
        }

        //
        if (go != null && go.animationsCharacter != null && go.animationsCharacter.isPlaying)
        {
            go.animationsCharacter.Stop();
        }

        //
        if (RollAnimations != null)
        {
            // The sub-plane character's animation is not stopped here.
            RollAnimations.Clear();
        }
        enGameSFX.Instance.StopSounds();
    }

    //
    public bool isPlaying()
    {
        //
        bool planePlaying = false;
        bool characterPlaying = false;
        bool subPlanePlaying = false;
        //
        //
        //
        if (go != null && go.animations != null && go.animations.isPlaying)
        {
            if (go.boardObject.Type == 'A')
            {
                // A playing plane animation on an acorn counts as not playing and ends the check
                // at once, whatever the character or sub-plane state.
                return false;
            }
            planePlaying = true;
        }

        //
        if (go != null && go.animationsCharacter != null && go.animationsCharacter.isPlaying)
        {
            characterPlaying = true;
        }

        //
        if (go != null && go.subPlaneCharacter != null && go.subPlaneCharacter.animation != null && go.subPlaneCharacter.animation.isPlaying)
        {
            subPlanePlaying = true;
        }

        //
        if (planePlaying || characterPlaying || subPlanePlaying)
        {
            return true;
        }
        //
        return false;
    }

    // play animation start
    public void StartAnimation(enAnimation a)
    {
        //
        if (frameCount == Time.frameCount)
        {
            return;
        }

        //
        //
        string name = a.animation.Name;
        int objectLevel = a.animation.ObjectLevel;
        //
        if (objectLevel == Constants.OBJECT_LEVEL_CHARACTER_SUB_PLANE) // subplane character
        {
            //
            if (a.jumpFrame > 0)
            {
                // A jumpFrame above 0 starts the clip from that time. Only the character branch
                // resets the time to 0 otherwise.
                go.subPlaneCharacter.animation[name].time = a.jumpFrame;
            }
            //
            go.subPlaneCharacter.animation[name].wrapMode = WrapMode.Once;
            // WrapMode.Once plays the clip a single time, and QueueMode.CompleteOthers starts it
            // only after the component's other animations finish.
            go.subPlaneCharacter.animation.PlayQueued(name, QueueMode.CompleteOthers);
            //
        }
        else if (objectLevel == Constants.OBJECT_LEVEL_PLANE) //plane
        {
            //
            if (a.jumpFrame > 0)
            {
                go.animations[name].time = a.jumpFrame;
            }
            //
            go.animations[name].wrapMode = WrapMode.Once;
            go.animations.PlayQueued(name, QueueMode.CompleteOthers);
        }
        else
        {
            //
            //
            if (a.jumpFrame > 0)
            {
                go.animationsCharacter[name].time = a.jumpFrame;
            }
            //
            if (a.jumpFrame <= 0)
            {
                go.animationsCharacter[name].time = 0.0f;
            }
            go.animationsCharacter[name].wrapMode = WrapMode.Once;
            go.animationsCharacter.PlayQueued(name, QueueMode.CompleteOthers);
        }
        //
        //
        Animation started = objectLevel == Constants.OBJECT_LEVEL_CHARACTER_SUB_PLANE ? go.subPlaneCharacter.animation : (objectLevel == Constants.OBJECT_LEVEL_PLANE ? go.animations : go.animationsCharacter);
        // The speed is applied to every state of the chosen component, not only to the clip just
        // queued.
        foreach (AnimationState state in started)
        {
            state.speed = GameData.Instance.AnimationSpeed;
        }
        //
        frameCount = Time.frameCount;
        //
        go.mgSounds.playAnimationAudio(a);
    }
}

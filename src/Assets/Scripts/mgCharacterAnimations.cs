using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class mgCharacterAnimations
{
    private goBoardObject go;
    public Queue<enAnimation> RollAnimations;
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
            RollAnimations = new Queue<enAnimation>(12);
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
            RollAnimations.Clear();
        }
        enGameSFX.Instance.StopSounds();
    }

    //
    public bool isPlaying()
    {
        //
        bool isPlaying = false;
        bool isPlaying2 = false;
        bool isPlaying3 = false;
        //
        //
        //
        if (go != null && go.animations != null && go.animations.isPlaying)
        {
            if (go.boardObject.Type == 'A')
            {
                return false;
            }
            isPlaying = true;
        }

        //
        if (go != null && go.animationsCharacter != null && go.animationsCharacter.isPlaying)
        {
            isPlaying2 = true;
        }

        //
        if (go != null && go.subPlaneCharacter != null && go.subPlaneCharacter.animation != null && go.subPlaneCharacter.animation.isPlaying)
        {
            isPlaying3 = true;
        }

        //
        if (isPlaying || isPlaying2 || isPlaying3)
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
        int ol = a.animation.ObjectLevel;
        //
        if (ol == 3) // subplane character
        {
            //
            if (a.jumpFrame > 0)
            {
                go.subPlaneCharacter.animation[name].time = a.jumpFrame;
            }
            //
            go.subPlaneCharacter.animation[name].wrapMode = WrapMode.Once;
            go.subPlaneCharacter.animation.PlayQueued(name, QueueMode.CompleteOthers);
            //
        }
        else if (ol == 1) //plane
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
        Animation started = ol == 3 ? go.subPlaneCharacter.animation : (ol == 1 ? go.animations : go.animationsCharacter);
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

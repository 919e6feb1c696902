using UnityEngine;
using System.Collections.Generic;

// MiniGame Animations (GameData.AnimationsManager): the enAnimation factory that enAnimation.cs names.
// It turns each rule that mgRulesEngine fires into the animations that goAnimationEvents and
// mgCharacterAnimations play:
// - the steps of the rolling piece, and what happens on its way, go to the piece's RollAnimations:
//   each roll clip's OnRollAnimationEnd sets the piece on its next cell and starts the next step;
// - what follows the roll goes to WorldAnimations, one layer a rule: the first layer starts when the
//   roll ends, the clip of the layer's actor (the one that stops, eats, attacks, splashes) ends it with
//   OnWorldAnimationEnd, which starts the next layer.
// Here the level-failed screen learns who beat the squirrel (GameData.LevelFailedType).
public class mgAnimations
{
    public Queue<enAnimation> WorldAnimations = new Queue<enAnimation>(Constants.MAX_ANIMATIONS_CAPACITY);

    private int layer;

    public void Clear()
    {
        WorldAnimations.Clear();
        layer = 0;
    }

    public void StartRollAnimation(goBoardObject go)
    {
        go.mgAnimations.StartAnimation(go.mgAnimations.RollAnimations.Peek());
    }

    // one cell of the roll
    public void AddAnimationMove(enBoardObject o, int fromRow, int fromCol, int toRow, int toCol)
    {
        Queue<enAnimation> roll = o.scriptBoardObject.mgAnimations.RollAnimations;
        int direction = Direction(fromRow, fromCol, toRow, toCol);
        roll.Enqueue(new enAnimation(0, o, new enAnimationType(o.Type, direction, direction, false), toRow, toCol,
            roll.Count == 0 ? o.scriptBoardObject.mgSounds.getRollSound() : null));
    }

    public void AddAnimationMoveStop(enBoardObject o)
    {
        layer++;
        Add(o, Constants.BEHAVIOR_STOP, 0, null);
    }

    // o rolled into a swamp: it sticks there (the squirrel drowns); the alligator swims through it
    public void AddAnimationStuck(enBoardObject o, enBoardObject swamp)
    {
        if (!o.IsStuck)
        {
            if (swamp.scriptBoardObject != null)
                o.scriptBoardObject.mgAnimations.RollAnimations.Enqueue(new enAnimation(0, swamp,
                    new enAnimationType(swamp.Type, Constants.BEHAVIOR_SWAMP_DURING_ROLL, 0, false), 0, 0, mgCharacterSounds.Effects_SwampSplash));
            return;
        }
        layer++;
        Add(swamp, Constants.BEHAVIOR_SWAMP, 0, mgCharacterSounds.Effects_SwampSplash, o);     // o looks stuck from its middle on
        if (o.Type == Constants.UNIT_SQUIRREL)
        {
            Add(o, Constants.BEHAVIOR_DIE, 0, mgCharacterSounds.Voices_SquirrelSad);
            GameData.Instance.LevelFailedType = Constants.LEVEL_FAILED_SQUIRREL_IN_SWAMP;
        }
    }

    // eater eats eaten: an acorn (the squirrel takes its golden acorn) or an animal
    public void AddAnimationEat(enBoardObject eater, enBoardObject eaten)
    {
        layer++;
        if (eaten.Type == Constants.UNIT_GOLDEN_ACORN && eater.Type == Constants.UNIT_SQUIRREL)
        {
            Add(eater, Constants.BEHAVIOR_WIN, 0, mgCharacterSounds.Voices_SquirrelHappy);
            Add(eaten, Constants.BEHAVIOR_WIN, Direction(eaten, eater), mgCharacterSounds.Acorn_TakenBySquirrel);
            return;
        }
        bool acorn = eaten.Type == Constants.UNIT_ACORN || eaten.Type == Constants.UNIT_GOLDEN_ACORN;
        Add(eater, acorn ? Constants.BEHAVIOR_EAT : Constants.BEHAVIOR_ATTACK, Direction(eater, eaten), EatSound(eater.Type, acorn));
        Add(eaten, Constants.BEHAVIOR_DIE, 0, acorn ? null : mgCharacterSounds.Effects_AnimalDies_BecomeAngel);
        if (eaten.Type == Constants.UNIT_GOLDEN_ACORN)
        {
            enBoardObject squirrel = GameData.Instance.Matrix.GetSquirrel();
            if (squirrel != null && squirrel.IsAlive)
                Add(squirrel, Constants.BEHAVIOR_SAD, 0, mgCharacterSounds.Voices_SquirrelSad);
            GameData.Instance.LevelFailedType = eater.Type == Constants.UNIT_HOG ? Constants.LEVEL_FAILED_HOG_EAT_ACORN : Constants.LEVEL_FAILED_MOUSE_EAT_ACORN;
        }
        else if (eaten.Type == Constants.UNIT_SQUIRREL)
        {
            GameData.Instance.LevelFailedType = KilledBy(eater.Type);
        }
    }

    // the porcupine pricks the victim: the roller rolled one into the other
    public void AddAnimationRollKill(enBoardObject porcupine, enBoardObject victim, enBoardObject roller)
    {
        layer++;
        bool rolled = roller == porcupine;
        bool plain = victim.Type == Constants.UNIT_WOLF || victim.Type == Constants.UNIT_BEAR;     // they just die
        Add(porcupine, rolled ? Constants.BEHAVIOR_ATTACK : Constants.BEHAVIOR_ROLL_KILL, Direction(porcupine, victim), null);
        Add(victim, plain ? Constants.BEHAVIOR_DIE : (rolled ? Constants.BEHAVIOR_ROLL_DIE : Constants.BEHAVIOR_ROLL_KILL), Direction(victim, porcupine),
            victim.Type == Constants.UNIT_SQUIRREL ? mgCharacterSounds.Hit_Squirrel_Porcupine :
            victim.Type == Constants.UNIT_SQUIRRELEVIL ? mgCharacterSounds.Hit_Mouse_Porcupine : mgCharacterSounds.Effects_AnimalDies_BecomeAngel_Roll);
        if (victim.Type == Constants.UNIT_SQUIRREL)
            GameData.Instance.LevelFailedType = KilledBy(Constants.UNIT_PORCUPINE);
    }

    public void AddAnimationTrap(enBoardObject trap, enBoardObject animal)
    {
        layer++;
        Add(trap, Constants.BEHAVIOR_ATTACK, 0, mgCharacterSounds.Attack_Trap_VS_BearWolfHog);
        Add(animal, Constants.BEHAVIOR_TRAPPED, 0, mgCharacterSounds.Effects_AnimalDies_BecomeAngel_Trap);
    }

    // two wolves beat the bear between them
    public void AddAnimationSurround(enBoardObject wolf1, enBoardObject wolf2, enBoardObject bear)
    {
        layer++;
        Add(wolf1, Constants.BEHAVIOR_ATTACK, 0, mgCharacterSounds.Attack_Wolf_VS_HogMouseSquirrel);
        Add(wolf2, Constants.BEHAVIOR_ATTACK, 0, null);
        Add(bear, Constants.BEHAVIOR_DIE, 0, mgCharacterSounds.Effects_AnimalDies_BecomeAngel);
    }

    // o's animation in the current layer; a piece with no object on the board, or no clip for it, has none
    private void Add(enBoardObject o, int behavior, int direction, enSoundItem sound, enBoardObject affected = null)
    {
        if (o.scriptBoardObject == null)
            return;
        // the look of a piece in a swamp (an alligator in one) and of a full snake
        bool stuck = o.IsStuck || o.RemainingInteractions == 0 || (o.Type == Constants.UNIT_ALLIGATOR && o.scriptBoardObject.IsStandingOnObstacle());
        enAnimationType type = new enAnimationType(o.Type, behavior, direction, stuck);
        if (type.Name != null)
            WorldAnimations.Enqueue(new enAnimation(layer, o, type, o.PositionRow, o.PositionCol, affected, sound));
    }

    private static int Direction(enBoardObject from, enBoardObject to)
    {
        return Direction(from.PositionRow, from.PositionCol, to.PositionRow, to.PositionCol);
    }

    private static int Direction(int fromRow, int fromCol, int toRow, int toCol)
    {
        if (toRow != fromRow)
            return toRow < fromRow ? Constants.DIRECTION_UP : Constants.DIRECTION_DOWN;
        return toCol < fromCol ? Constants.DIRECTION_LEFT : Constants.DIRECTION_RIGHT;
    }

    // the opponent that the level-failed screen shows
    private static int KilledBy(char killer)
    {
        switch (killer)
        {
            case Constants.UNIT_HOG: return Constants.LEVEL_FAILED_HOG_KILL_SQUIRREL;
            case Constants.UNIT_ALLIGATOR: return Constants.LEVEL_FAILED_ALLIGATOR_KILL_SQUIRREL;
            case Constants.UNIT_WOLF: return Constants.LEVEL_FAILED_WOLF_KILL_SQUIRREL;
            case Constants.UNIT_SNAKE: return Constants.LEVEL_FAILED_SNAKE_KILL_SQUIRREL;
        }
        return Constants.LEVEL_FAILED_PORCUPINE_KILL_SQUIRREL;
    }

    private static enSoundItem EatSound(char eater, bool acorn)
    {
        switch (eater)
        {
            case Constants.UNIT_SQUIRREL: return mgCharacterSounds.Acorn_TakenBySquirrel;
            case Constants.UNIT_SQUIRRELEVIL: return mgCharacterSounds.Acorn_EatenByMouse;
            case Constants.UNIT_HOG: return acorn ? mgCharacterSounds.Acorn_EatenByHog : mgCharacterSounds.Attack_Hog_VS_MouseSquirrel;
            case Constants.UNIT_WOLF: return mgCharacterSounds.Attack_Wolf_VS_HogMouseSquirrel;
            case Constants.UNIT_BEAR: return mgCharacterSounds.Attack_Bear_VS_Wolf;
            case Constants.UNIT_ALLIGATOR: return mgCharacterSounds.Attack_Crocodile_VS_HogMouseSquirrel;
        }
        return mgCharacterSounds.Attack_Snake_VS_SquirrelMouse;
    }
}

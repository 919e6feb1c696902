using UnityEngine;

/// <summary>
/// Resolves one player move: the source object slides step by step toward the board edge in
/// Move.behavior, then food chain rules run. Board, animation queue and GameStatus are updated
/// along the way.
/// </summary>
public class mgRulesEngine
{
    private enBoardObject[][] BoardObjects;
    private enBoardMatrix matrix;

    private int moveType;
    private bool isMoveEnded;
    private bool isMoveEndedAnimationRegistered;

    private int sourceRow;
    private int sourceCol;
    private int targetRow;
    private int targetCol;

    private int stepTargetRow;
    private int stepTargetCol;

    /// <summary>
    /// Always +1 or -1, added to the row or column on each step.
    /// </summary>
    private int diffStepSign;

    /// <summary>
    /// Fixed 10x10. GetValidMoveSteps indexes it by board coordinates, so boards must fit within 10
    /// rows and 10 columns.
    /// </summary>
    private int[][] validMoveSteps;

    public enBoardObject sourceObject;

    public bool IsValidInitialization = false;
    public bool IsValidMove = false;

    /// <summary>
    /// MiniGame Rules Engine
    /// </summary>
    public mgRulesEngine()
    {
        validMoveSteps = new int[10][];

        // initialize rows
        for (int i = 0; i < validMoveSteps.Length; i++)
            // initialize columns
            validMoveSteps[i] = new int[10];

        // set values to 0
        this.ClearValidMoveSteps();
    }

    public void MoveGameObject()
    {
        // Nothing is cleared or animated when this fails.
        IsValidInitialization = InitializeMoveObjects();

        // if invalid init, then exit
        if (!IsValidInitialization)
        {
            return;
        }

        // Cleared first so only this move's animations are queued.
        GameData.Instance.AnimationsManager.Clear();
        int stepsProcessed = 0;
        // isMoveEnded is tested first, so a stuck or food chain result stops the slide before
        // another step is computed.
        while (!isMoveEnded && StartMove())
        {
            stepsProcessed++;

            // check if obstacle is ahead, and set source stuck
            bool isStuck = TryStuck(sourceObject);
            // When stuck, TryStuck has already moved the object onto the obstacle cell, so moving
            // again would take two steps. A 'G' still reports stuck but does not end the move, so
            // it keeps sliding.
            if (!isStuck)
                ExecuteMove();

            // do "food chain trying", maybe sth is nearby

            for (bool foodChainRepeat = true; foodChainRepeat && GameData.Instance.GameStatus == Constants.GAME_STATUS_PLAY; foodChainRepeat = ExecuteFoodChain())
                ;     // repeat food chain trying while its returning true
        }

        // Runs even with zero steps; FinishMove decides what to register.
        FinishMove(stepsProcessed);
    }

    /// <summary>
    /// The target is the board edge in the move direction. Example: DOWN on an 8-row board from row
    /// 2 gives targetRow 7, diffStep 5, sign +1.
    /// </summary>
    private bool InitializeMoveObjects()
    {
        bool isValid = true;

        // load stuff
        matrix = GameData.Instance.Matrix;
        BoardObjects = matrix.BoardObjects;

        // get source position
        sourceRow = GameData.Instance.Move.sourceRow;
        sourceCol = GameData.Instance.Move.sourceCol;

        // get target positions
        targetRow = sourceRow;
        targetCol = sourceCol;

        // preset target position better
        if (GameData.Instance.Move.behavior == Constants.DIRECTION_UP)
            targetRow = 0;
        else if (GameData.Instance.Move.behavior == Constants.DIRECTION_DOWN)
            targetRow = GameData.Instance.Matrix.BoardObjects.Length - 1;
        else if (GameData.Instance.Move.behavior == Constants.DIRECTION_LEFT)
            targetCol = 0;
        else if (GameData.Instance.Move.behavior == Constants.DIRECTION_RIGHT)
            targetCol = GameData.Instance.Matrix.BoardObjects[0].Length - 1;

        // prepare for actual mov
        int diffStep = 0;
        // A behavior that is none of the four directions leaves the target on the source, so
        // diffStep is 0.
        if (targetRow != sourceRow)
        {
            diffStep = targetRow - sourceRow;
            moveType = Constants.MOVE_TYPE_VERTICAL;
        } else
        {
            diffStep = targetCol - sourceCol;
            moveType = Constants.MOVE_TYPE_HORIZONTAL;
        }

        // special case - only one obj in line, nothing to move, return
        if (diffStep == 0)
        {
            // Also reached when the source already sits on the edge it is moving toward.
            return false;
        }

        // Example: diffStep -5 gives -5 / 5 = -1.
        diffStepSign = diffStep / System.Math.Abs(diffStep);

        isMoveEnded = false;

        sourceObject = BoardObjects[sourceRow][sourceCol];
        if (sourceObject == null || sourceObject.scriptBoardObject == null || GameData.Instance.Move == null)
        {
            isValid = false;
        }

        return isValid;
    }

    // make :
    //  obstacle ahead : stick
    //  empty ahead    : nothing
    //  food chaing    : return foodchainobj
    // returns true if can make a move, else false
    private bool StartMove()
    {
        // Reaching the edge ends the slide.
        if (sourceObject.PositionRow == targetRow && sourceObject.PositionCol == targetCol)
        {
            return false;
        }

        stepTargetRow = sourceObject.PositionRow;
        stepTargetCol = sourceObject.PositionCol;

        // get target Row or Col by moving sign (decrement or increment)
        if (moveType == Constants.MOVE_TYPE_VERTICAL)
            stepTargetRow += diffStepSign;
        else
            stepTargetCol += diffStepSign;

        // Reset on each step so each step registers at most one move-stop animation.
        isMoveEndedAnimationRegistered = false;

        // target not empty, maybe obstacle or other object, cant execute move
        if (BoardObjects[stepTargetRow][stepTargetCol].Type != Constants.UNIT_EMPTY)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Registers the move stop only if no rule already did and the object is still alive and not
    /// stuck. History and roll animation are added only when at least one step was taken.
    /// </summary>
    private void FinishMove(int stepsProcessed)
    {
        // register move stop for roll animation
        if (stepsProcessed > 0 && !isMoveEndedAnimationRegistered && sourceObject.IsAlive && !sourceObject.IsStuck)
        {
            GameData.Instance.AnimationsManager.AddAnimationMoveStop(sourceObject);
        }

        // Re-sorted because positions changed; ExecuteFoodChain walks this list, so the order
        // decides which actor acts first.
        GameData.Instance.Matrix.SortedBoardObjects.Sort();

        if (stepsProcessed > 0)
        {
            GameData.Instance.MatrixHistory.Push();
            GameData.Instance.AnimationsManager.StartRollAnimation(sourceObject.scriptBoardObject);
        }

        return;
    }

    private void ExecuteMove()
    {
        // start obj moving
        int fromRow = sourceObject.PositionRow;
        int fromCol = sourceObject.PositionCol;

        // move obj in matrix
        BoardObjects[fromRow][fromCol] = enBoardMatrix.EmptyObjects[fromRow][fromCol];
        BoardObjects[stepTargetRow][stepTargetCol] = sourceObject;

        sourceObject.PositionRow = stepTargetRow;
        sourceObject.PositionCol = stepTargetCol;

        // register animation engine
        GameData.Instance.AnimationsManager.AddAnimationMove(sourceObject, fromRow, fromCol, stepTargetRow, stepTargetCol);
    }


    // returns true if hits an obstacle
    private bool TryStuck(enBoardObject source)
    {
        bool hasStuck = false;

        // check if not hitting an obstacle
        for (int i = 0; i < GameData.Instance.Matrix.BoardObstacles.Count; ++i)
        {
            enBoardObject obstacle = GameData.Instance.Matrix.BoardObstacles[i];
            if ((obstacle.PositionRow == stepTargetRow
                && obstacle.PositionCol == stepTargetCol
                && !source.IsStepsOver(obstacle.Type))
                || (obstacle.PositionRow == stepTargetRow
                && obstacle.PositionCol == stepTargetCol
                && sourceObject.Type == 'G'
                && obstacle.Type == 'M'))
            {
                hasStuck = true;

                if (sourceObject.Type != 'G')
                {
                    source.IsStuck = true;
                    isMoveEnded = true;
                }

                // lets make a move in any case - for show
                // start obj moving

                int fromRow = sourceObject.PositionRow;
                int fromCol = sourceObject.PositionCol;

                // move obj in matrix
                BoardObjects[fromRow][fromCol] = enBoardMatrix.EmptyObjects[fromRow][fromCol];
                BoardObjects[stepTargetRow][stepTargetCol] = sourceObject;

                sourceObject.PositionRow = stepTargetRow;
                sourceObject.PositionCol = stepTargetCol;

                // register animation engine
                GameData.Instance.AnimationsManager.AddAnimationMove(sourceObject, fromRow, fromCol, stepTargetRow, stepTargetCol);

                GameData.Instance.AnimationsManager.AddAnimationStuck(source, obstacle);

                if (source.Type == 'S')
                {
                    GameData.Instance.GameStatus = Constants.GAME_STATUS_LOST;
                }
            }
        }

        return hasStuck;
    }

    // tries to execute food chain - returns true if executed, else false
    // returns false goes to the loop above and loop ends
    // returns true goes to the loop above then loop goes again and tries to food chain - doesnt return true, and exits the loop above, finishes the move
    // however food chain ends with isMoveEnded = true
    private bool ExecuteFoodChain()
    {
        // Priority per actor: roll kill in the move direction, then surround, then trap, then
        // eating 'A'/'a' neighbours, then eating either way. The first rule that fires ends the
        // move and returns true. The caller repeats this until nothing fires.
        bool foodChainEvent = false;

        // for each actor food chain
        for (int j = 0; j < matrix.SortedBoardObjects.Count; j++)
        {
            enBoardObject actor = matrix.SortedBoardObjects[j];
            // Tree, rock and golden acorn orders never act here, but they can still be neighbours
            // of other actors.
            if (actor.FoodChainOrder != Constants.FOODCHAIN_TREE && actor.FoodChainOrder != Constants.FOODCHAIN_ROCK && actor.FoodChainOrder != Constants.FOODCHAIN_GOLDEN_ACORN && actor.FoodChainOrder != Constants.FOODCHAIN_GOLDEN_ACORN && actor.IsAlive)
            {
                // read surroundings
                enBoardObject up = getNeighbour(actor.PositionRow - 1, actor.PositionCol);
                enBoardObject right = getNeighbour(actor.PositionRow, actor.PositionCol + 1);
                enBoardObject down = getNeighbour(actor.PositionRow + 1, actor.PositionCol);
                enBoardObject left = getNeighbour(actor.PositionRow, actor.PositionCol - 1);

                // try to roll kill
                if (GameData.Instance.Move.behavior == Constants.DIRECTION_UP && !foodChainEvent && up != null)
                    foodChainEvent |= TryRollKill(actor, up);

                if (GameData.Instance.Move.behavior == Constants.DIRECTION_UP && !foodChainEvent && up != null)
                    foodChainEvent |= TryRollKill(up, actor);

                // try to roll kill
                if (GameData.Instance.Move.behavior == Constants.DIRECTION_RIGHT && !foodChainEvent && right != null)
                    foodChainEvent |= TryRollKill(actor, right);

                if (GameData.Instance.Move.behavior == Constants.DIRECTION_RIGHT && !foodChainEvent && right != null)
                    foodChainEvent |= TryRollKill(right, actor);

                // try to roll kill
                if (GameData.Instance.Move.behavior == Constants.DIRECTION_DOWN && !foodChainEvent && down != null)
                    foodChainEvent |= TryRollKill(actor, down);

                if (GameData.Instance.Move.behavior == Constants.DIRECTION_DOWN && !foodChainEvent && down != null)
                    foodChainEvent |= TryRollKill(down, actor);

                // try to roll kill
                if (GameData.Instance.Move.behavior == Constants.DIRECTION_LEFT && !foodChainEvent && left != null)
                    foodChainEvent |= TryRollKill(actor, left);

                if (GameData.Instance.Move.behavior == Constants.DIRECTION_LEFT && !foodChainEvent && left != null)
                    foodChainEvent |= TryRollKill(left, actor);

                // special case for bow, surround
                if (!foodChainEvent)
                    foodChainEvent |= TrySurround(actor);

                // Here the neighbour is the one trapped by the actor.
                if (!foodChainEvent && up != null)
                    foodChainEvent |= TryTrap(up, actor);
                if (!foodChainEvent && right != null)
                    foodChainEvent |= TryTrap(right, actor);
                if (!foodChainEvent && down != null)
                    foodChainEvent |= TryTrap(down, actor);
                if (!foodChainEvent && left != null)
                    foodChainEvent |= TryTrap(left, actor);

                // try to eat stuff
                if (!foodChainEvent && up != null)
                {
                    if (up.Type == 'A' || up.Type == 'a')
                        foodChainEvent |= TryEat(up, actor);
                }

                // try to eat stuff
                if (!foodChainEvent && right != null)
                {
                    if (right.Type == 'A' || right.Type == 'a')
                        foodChainEvent |= TryEat(right, actor);
                }

                // try to eat stuff
                if (!foodChainEvent && down != null)
                {
                    if (down.Type == 'A' || down.Type == 'a')
                        foodChainEvent |= TryEat(down, actor);
                }

                // try to eat stuff
                if (!foodChainEvent && left != null)
                {
                    if (left.Type == 'A' || left.Type == 'a')
                        foodChainEvent |= TryEat(left, actor);
                }

                if (!foodChainEvent && up != null)
                    foodChainEvent |= TryEat(actor, up);
                if (!foodChainEvent && up != null)
                    foodChainEvent |= TryEat(up, actor);

                if (!foodChainEvent && right != null)
                    foodChainEvent |= TryEat(actor, right);
                if (!foodChainEvent && right != null)
                    foodChainEvent |= TryEat(right, actor);

                if (!foodChainEvent && down != null)
                    foodChainEvent |= TryEat(actor, down);
                if (!foodChainEvent && down != null)
                    foodChainEvent |= TryEat(down, actor);

                if (!foodChainEvent && left != null)
                    foodChainEvent |= TryEat(actor, left);
                if (!foodChainEvent && left != null)
                    foodChainEvent |= TryEat(left, actor);


                // exit if foodchain executed
                // means can't do another rule
                if (foodChainEvent)
                {
                    isMoveEnded = true;                             // disable moving for rest
                    return foodChainEvent;
                }
            }
        }
        return foodChainEvent;
    }

    /// <summary>
    /// The target moves into the source's cell, then both die and that cell is emptied too, so both
    /// cells end empty.
    /// </summary>
    private bool TryTrap(enBoardObject source, enBoardObject target)
    {
        bool foodChainTryResult = false;

        // check if matched pattern
        if (source.IsTrappedBy(target.Type))
        {
            // These locals hide the fields of the same name; they keep the target's cell from
            // before it moves.
            int targetRow = target.PositionRow;
            int targetCol = target.PositionCol;

            // move object tomapper arrano
            BoardObjects[targetRow][targetCol] = enBoardMatrix.EmptyObjects[targetRow][targetCol];
            BoardObjects[source.PositionRow][source.PositionCol] = target;

            target.PositionRow = source.PositionRow;
            target.PositionCol = source.PositionCol;

            if (!isMoveEndedAnimationRegistered)
            {
                // The move stop is queued for the moving object, not for the trap participants,
                // and the flag keeps it to once per step.
                GameData.Instance.AnimationsManager.AddAnimationMoveStop(sourceObject);
                isMoveEndedAnimationRegistered = true;
            }

            // set as no longer alive
            source.IsAlive = false;
            source.scriptBoardObject.Disable();

            // set as no longer alive
            target.IsAlive = false;

            // empty mached array mavo
            BoardObjects[target.PositionRow][target.PositionCol] = enBoardMatrix.EmptyObjects[target.PositionRow][target.PositionCol];

            target.scriptBoardObject.Disable();

            GameData.Instance.AnimationsManager.AddAnimationTrap(target, source);

            foodChainTryResult = true;
        }

        return foodChainTryResult;
    }

    // needs to return stuck position and change animation accordingly
    // return stuck obj for animation
    // get obstacle object for boolean food chain and animation
    private enBoardObject GetObstacle(enBoardObject source)
    {
        for (int i = 0; i < GameData.Instance.Matrix.BoardObstacles.Count; ++i)
        {
            enBoardObject obstacle = GameData.Instance.Matrix.BoardObstacles[i];
            if (obstacle.PositionRow == source.PositionRow && obstacle.PositionCol == source.PositionCol)
            {
                return obstacle;
            }
        }

        return null;
    }

    private bool TryRollKill(enBoardObject source, enBoardObject target)
    {
        bool foodChainTryResult = false;

        // this is work around for agent trap
        // get last stuck obstacle and if that location is a wall
        // prevents meaningless kills
        if (source.IsStuck && !target.IsStepsOver(GetObstacle(source).Type))
        {
            return false;
        }


        // A target with no interactions left can no longer kill.
        if (target.RemainingInteractions <= 0)
            return false;

        // yet another work around for agenttrapped inner action
        // if poping up trigger
        if (source != sourceObject && target != sourceObject)
            return false;

        // check if matched pattern
        if (source.IsRollKillBy(target.Type) && !target.IsStuck)
        {
            // move object to mapped array
            BoardObjects[source.PositionRow][source.PositionCol] = enBoardMatrix.EmptyObjects[target.PositionRow][target.PositionCol];

            // set as no longer alive
            source.IsAlive = false;
            source.scriptBoardObject.Disable();

            // Interactions are spent only when the moving object is the killer.
            if (target == sourceObject)
            {
                isMoveEndedAnimationRegistered = true;
                // use interactions
                target.DecreaseRemainingInteractions();
            }

            foodChainTryResult = true;

            // if killed squirell thiss  a problem
            if (source.Type == 'S')
            {
                GameData.Instance.GameStatus = Constants.GAME_STATUS_LOST;
            }
            else if (source.Type == 'A' && target.Type == 's')
                GameData.Instance.GameStatus = Constants.GAME_STATUS_LOST;
            else if (source.Type == 'A' && target.Type == 'H')
            {
                GameData.Instance.GameStatus = Constants.GAME_STATUS_LOST;
            }
            else if (source.Type == 'A' && !CheckForAliveAcorn())
                GameData.Instance.GameStatus = Constants.GAME_STATUS_WIN;

            GameData.Instance.AnimationsManager.AddAnimationRollKill(target, source, sourceObject);
        }

        return foodChainTryResult;
    }

    /// <summary>
    /// The source is eaten by the target. Each eat spends one of the target's interactions.
    /// </summary>
    private bool TryEat(enBoardObject source, enBoardObject target)
    {
        bool eatResult = false;

        // this is work around for agent trap
        // get last stuck obstacle and if that location is a wall
        // prevents meaningless kills
        if (source.IsStuck && !target.IsStepsOver(GetObstacle(source).Type))
        {
            return false;
        }

        if (target.RemainingInteractions <= 0)
            return false;

        // check if source can be eaten by target
        if (source.IsEattenBy(target.Type) && !target.IsStuck)            // testing the sourceObject.IsStuck to prevent action (contradicts with rule engine rules)
        {
            int targetRow = target.PositionRow;
            int targetCol = target.PositionCol;

            // move object tomapper arrano
            BoardObjects[source.PositionRow][source.PositionCol] = enBoardMatrix.EmptyObjects[targetRow][targetCol];

            // set as no longer alive
            source.IsAlive = false;
            source.scriptBoardObject.Disable();

            if (!isMoveEndedAnimationRegistered)
            {
                GameData.Instance.AnimationsManager.AddAnimationMoveStop(sourceObject);
                isMoveEndedAnimationRegistered = true;
            }

            // Always spent here, unlike roll kill, whichever object is moving.
            target.DecreaseRemainingInteractions();
            eatResult = true;

            if (source.Type == 'S')
            {
                GameData.Instance.GameStatus = Constants.GAME_STATUS_LOST;
            }
            else if (source.Type == 'A' && target.Type == 's')
                GameData.Instance.GameStatus = Constants.GAME_STATUS_LOST;
            else if (source.Type == 'A' && target.Type == 'H')
            {
                GameData.Instance.GameStatus = Constants.GAME_STATUS_LOST;
            }
            else if (source.Type == 'A' && !CheckForAliveAcorn())
                GameData.Instance.GameStatus = Constants.GAME_STATUS_WIN;

            GameData.Instance.AnimationsManager.AddAnimationEat(target, source);
        }

        return eatResult;
    }

    /// <summary>
    /// Needs at least two neighbours of getSurroundedType, searched up, right, down, left. The
    /// first two found become target1 and target2, e.g. up and left. Only target1 spends an
    /// interaction.
    /// </summary>
    private bool TrySurround(enBoardObject source)
    {
        if (source.SurroundedBy == null)
            return false;

        char searchType = source.getSurroundedType();

        enBoardObject target1 = null;
        enBoardObject target2 = null;
        int targetCount = 0;


        enBoardObject up = getNeighbourFromType(source.PositionRow - 1, source.PositionCol, searchType);
        if (up != null)
        {
            ++targetCount;
            if (targetCount == 1)
                target1 = up;
            else if (targetCount == 2)
                target2 = up;
        }
        enBoardObject right = getNeighbourFromType(source.PositionRow, source.PositionCol + 1, searchType);
        if (right != null)
        {
            ++targetCount;
            if (targetCount == 1)
                target1 = right;
            else if (targetCount == 2)
                target2 = right;
        }
        enBoardObject down = getNeighbourFromType(source.PositionRow + 1, source.PositionCol, searchType);
        if (down != null)
        {
            ++targetCount;
            if (targetCount == 1)
                target1 = down;
            else if (targetCount == 2)
                target2 = down;
        }
        enBoardObject left = getNeighbourFromType(source.PositionRow, source.PositionCol - 1, searchType);
        if (left != null)
        {
            ++targetCount;
            if (targetCount == 1)
                target1 = left;
            else if (targetCount == 2)
                target2 = left;
        }

        // no match is 0
        // but one match doesnt trigger the tower, it adds extra button + extra effect
        if (targetCount <= 1 || target1.RemainingInteractions <= 0)
            return false;


        // move object tomapper arrano
        BoardObjects[source.PositionRow][source.PositionCol] = enBoardMatrix.EmptyObjects[target2.PositionRow][target2.PositionCol];

        // set as no longer alive
        source.IsAlive = false;
        source.scriptBoardObject.Disable();

        target1.DecreaseRemainingInteractions();

        if (!isMoveEndedAnimationRegistered)
        {
            GameData.Instance.AnimationsManager.AddAnimationMoveStop(sourceObject);
            isMoveEndedAnimationRegistered = true;
        }

        GameData.Instance.AnimationsManager.AddAnimationSurround(target1, target2, source);

        return true;
    }

    // get neighbour and check type at the same time
    private enBoardObject getNeighbourFromType(int row, int col, char type)
    {
        enBoardObject neighbour = getNeighbour(row, col);
        if (neighbour == null)
            return null;

        if (neighbour.Type != type)
            return null;

        return neighbour;
    }

    // return neighbour - for optimization
    private enBoardObject getNeighbour(int row, int col)
    {
        if (row < 0)
            return null;

        if (col < 0)
            return null;

        if (row >= BoardObjects.Length)
            return null;

        if (col >= BoardObjects[0].Length)
            return null;

        enBoardObject neighbour = BoardObjects[row][col];
        if (neighbour.Type == Constants.UNIT_EMPTY)
            return null;

        if (!neighbour.IsAlive)
            return null;

        return neighbour;
    }

    // if no more alive acorns exit to complete level page
    public bool CheckForAliveAcorn()
    {
        for (int i = 0; i < matrix.SortedBoardObjects.Count; i++)
        {
            enBoardObject actor = matrix.SortedBoardObjects[i];
            if (actor.Type == 'A' && actor.IsAlive)
                return true;
        }

        return false;
    }

    public void ClearValidMoveSteps()
    {
        for (int i = 0; i < validMoveSteps.Length; ++i)
        {
            // 10 matches the column size allocated in the constructor.
            for (int j = 0; j < 10; ++j)
            {
                validMoveSteps[i][j] = 0;
            }
        }
    }

    // get valid moves of the active agent
    public int[][] GetValidMoveSteps()
    {
        int sourceRow = GameData.Instance.Move.sourceRow;
        int sourceCol = GameData.Instance.Move.sourceCol;

        enBoardObject[][] BoardObjects = GameData.Instance.Matrix.BoardObjects;

        // up
        for (int r = sourceRow - 1; r >= 0; r--)
        {
            if (BoardObjects[r][sourceCol].Type == '-')
                this.validMoveSteps[r][sourceCol] = Mathf.Abs(r - sourceRow);
            else
                break;
        }

        // left
        for (int c = sourceCol - 1; c >= 0; c--)
        {
            if (BoardObjects[sourceRow][c].Type == '-')
                this.validMoveSteps[sourceRow][c] = Mathf.Abs(c - sourceCol);
            else
                break;
        }

        // down
        for (int r = sourceRow + 1; r < BoardObjects.Length; r++)
        {
            if (BoardObjects[r][sourceCol].Type == '-')
                this.validMoveSteps[r][sourceCol] = Mathf.Abs(r - sourceRow);
            else
                break;
        }

        // right
        for (int c = sourceCol + 1; c < BoardObjects[0].Length; c++)
        {
            if (BoardObjects[sourceRow][c].Type == '-')
                this.validMoveSteps[sourceRow][c] = Mathf.Abs(c - sourceCol);
            else
                break;
        }

        // Returns the shared field itself, so callers see later updates and clears.
        return validMoveSteps;
    }

}

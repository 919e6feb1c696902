/*
 * Builds the scripted demonstration shown with a help window. For a given window id it finds the
 * board objects it needs in the matrix by their type character. It places and starts the on-screen
 * hand animation through goHandHelper, then fills a shared static queue with timed steps: delays,
 * rolls, stops, attacks, deaths and similar effects. StartAnimation must store the matrix before
 * any GetUnit lookup, because GetUnit reads only that field. Some branches also change a unit's
 * IsStuck flag after its steps are queued, which leaves that flag changed on the board object
 * itself.
 */
using System.Collections.Generic;

public class mgHelpWindows {

    /// <summary>
    /// Passed as the second argument of every MoveHand call below. It is static and writable, so a
    /// change affects every later StartAnimation call on every instance.
    /// </summary>
    public static float DELAY_FROM_WINDOW_OPEN = 1;
    /// <summary>
    /// Static, so it is shared by all instances and by whatever code reads the steps.
    /// StartAnimation clears it before refilling, and each new mgHelpWindows replaces it with a
    /// fresh empty queue.
    /// </summary>
    public static Queue<enAnimation> HelpAnimations;

    /// <summary>
    /// Board that GetUnit searches. It is null until the first StartAnimation call, so calling
    /// GetUnit before then throws a NullReferenceException when it reads BoardObjects.
    /// </summary>
    private enBoardMatrix matrix;

    public mgHelpWindows() {
        // 12 is only the starting capacity and the queue grows past it. For example, window 7
        // enqueues 3 delays plus 13 board steps, which is 16 entries.
        HelpAnimations = new Queue<enAnimation>(12);
    }

    /// <summary>
    /// Chooses one hard-coded sequence by window id: 1, 2, 3 and 5 through 16 are handled. Any
    /// other id, including 4, leaves the queue empty and does not move the hand. Every target row
    /// and column is computed from the unit's position at the moment the entry is built, and
    /// nothing here moves the unit. Successive rolls therefore use growing offsets from the
    /// starting cell (+1, +2, +3) rather than +1 each time. Board steps carry an ascending step
    /// number, and several entries can share the same number.
    /// </summary>
    public void StartAnimation(int windowId, enBoardMatrix matrix) {
        // Must come before any GetUnit call below, since GetUnit searches this field.
        this.matrix = matrix;
        // Drops any steps left from an earlier window, so two sequences never mix in the shared
        // queue.
        HelpAnimations.Clear();

        if (windowId == 1) {
            // Index 1 returns the first 'K' found, the same result as GetUnit('K').
            enBoardObject snake = GetUnit('K', 1);
            enBoardObject mouse = GetUnit('s');
            enBoardObject squirrel = GetUnit('S');

            // Every branch uses the same hand position. Only the clip name passed to MoveHand
            // differs.
            goHandHelper.Instance.PositionHand(-2f, -1.5f, 0f);
            goHandHelper.Instance.MoveHand("ANM_help_window13", DELAY_FROM_WINDOW_OPEN);

            // Delay entries use the one-argument constructor and carry no step number or unit.
            HelpAnimations.Enqueue(new enAnimation(new enDelay(1.2f)));

            // animate mouse
            HelpAnimations.Enqueue(new enAnimation(1, mouse, new enAnimationType(mouse.Type, enBoardAnimationType.RollRight, 0, mouse.IsStuck), mouse.PositionRow, mouse.PositionCol + 1));
            // For example, a mouse starting at column 4 gets targets 5, 6 and 7 across steps 1 to
            // 3, all offset from the unchanged starting column.
            HelpAnimations.Enqueue(new enAnimation(2, mouse, new enAnimationType(mouse.Type, enBoardAnimationType.RollRight, 0, mouse.IsStuck), mouse.PositionRow, mouse.PositionCol + 2));
            HelpAnimations.Enqueue(new enAnimation(3, mouse, new enAnimationType(mouse.Type, enBoardAnimationType.RollRight, 0, mouse.IsStuck), mouse.PositionRow, mouse.PositionCol + 3));

            // Stop entries take no target cell. They use the shorter constructor with the unit and
            // animation type only.
            HelpAnimations.Enqueue(new enAnimation(4, mouse, new enAnimationType(mouse.Type, enBoardAnimationType.RollStop, 0, mouse.IsStuck)));

            // The attack and the mouse's death share step 5. Attack entries pass a literal false
            // for the stuck flag instead of the unit's own IsStuck.
            HelpAnimations.Enqueue(new enAnimation(5, snake, new enAnimationType(snake.Type, enBoardAnimationType.Attack, 0, false)));
            HelpAnimations.Enqueue(new enAnimation(5, mouse, new enAnimationType(mouse.Type, enBoardAnimationType.Die, 0, mouse.IsStuck)));

            // Pause between the mouse's run and the squirrel's run.
            HelpAnimations.Enqueue(new enAnimation(new enDelay(2.7f)));

            // animate squirrel
            HelpAnimations.Enqueue(new enAnimation(6, squirrel, new enAnimationType(squirrel.Type, enBoardAnimationType.RollRight, 0, squirrel.IsStuck), squirrel.PositionRow, squirrel.PositionCol + 1));
            // Second target is two columns right of the squirrel's starting column, not one column
            // right of the previous target.
            HelpAnimations.Enqueue(new enAnimation(7, squirrel, new enAnimationType(squirrel.Type, enBoardAnimationType.RollRight, 0, squirrel.IsStuck), squirrel.PositionRow, squirrel.PositionCol + 2));

            // The squirrel stops after two cells and, unlike the mouse, is not attacked.
            HelpAnimations.Enqueue(new enAnimation(8, squirrel, new enAnimationType(squirrel.Type, enBoardAnimationType.RollStop, 0, squirrel.IsStuck)));
        } else if (windowId == 2) {
            // Takes the first 'K' in scan order.
            enBoardObject snake = GetUnit('K');
            enBoardObject hog = GetUnit('H');

            goHandHelper.Instance.PositionHand(-2f, -1.5f, 0f);
            goHandHelper.Instance.MoveHand("ANM_help_window14", DELAY_FROM_WINDOW_OPEN);

            HelpAnimations.Enqueue(new enAnimation(new enDelay(1.2f)));

            // play hopping right three cells
            HelpAnimations.Enqueue(new enAnimation(1, snake, new enAnimationType(snake.Type, enBoardAnimationType.RollRight, 0, snake.IsStuck), snake.PositionRow, snake.PositionCol + 1));
            HelpAnimations.Enqueue(new enAnimation(2, snake, new enAnimationType(snake.Type, enBoardAnimationType.RollRight, 0, snake.IsStuck), snake.PositionRow, snake.PositionCol + 2));
            HelpAnimations.Enqueue(new enAnimation(3, snake, new enAnimationType(snake.Type, enBoardAnimationType.RollRight, 0, snake.IsStuck), snake.PositionRow, snake.PositionCol + 3));
            HelpAnimations.Enqueue(new enAnimation(4, snake, new enAnimationType(snake.Type, enBoardAnimationType.RollStop, 0, snake.IsStuck)));

            // The hog attack passes Constants.DIRECTION_LEFT as the direction argument, where
            // window 1's attack passes 0.
            HelpAnimations.Enqueue(new enAnimation(5, hog, new enAnimationType(hog.Type, enBoardAnimationType.Attack, Constants.DIRECTION_LEFT, false)));
            // The snake's death shares step 5 with the hog's attack.
            HelpAnimations.Enqueue(new enAnimation(5, snake, new enAnimationType(snake.Type, enBoardAnimationType.Die, 0, snake.IsStuck)));
        } else if (windowId == 3) {
            // Four lookups. Each throws at its first use below if GetUnit finds no object of that
            // type and returns null.
            enBoardObject porcupine = GetUnit('P');
            enBoardObject snake = GetUnit('K');
            enBoardObject mouse = GetUnit('s');
            enBoardObject squirrel = GetUnit('S');

            goHandHelper.Instance.PositionHand(-2f, -1.5f, 0f);
            goHandHelper.Instance.MoveHand("ANM_help_window15", DELAY_FROM_WINDOW_OPEN);

            HelpAnimations.Enqueue(new enAnimation(new enDelay(1.5f)));

            HelpAnimations.Enqueue(new enAnimation(1, porcupine, new enAnimationType(porcupine.Type, enBoardAnimationType.RollRight, 0, porcupine.IsStuck), porcupine.PositionRow, porcupine.PositionCol + 1));
            HelpAnimations.Enqueue(new enAnimation(2, porcupine, new enAnimationType(porcupine.Type, enBoardAnimationType.RollRight, 0, porcupine.IsStuck), porcupine.PositionRow, porcupine.PositionCol + 2));
            HelpAnimations.Enqueue(new enAnimation(3, porcupine, new enAnimationType(porcupine.Type, enBoardAnimationType.RollRight, 0, porcupine.IsStuck), porcupine.PositionRow, porcupine.PositionCol + 3));
            // The porcupine attack passes DIRECTION_RIGHT and shares step 4 with the mouse's
            // RollDie.
            HelpAnimations.Enqueue(new enAnimation(4, porcupine, new enAnimationType(porcupine.Type, enBoardAnimationType.Attack, Constants.DIRECTION_RIGHT, false)));
            // Uses RollDie, not the Die type used in windows 1 and 2.
            HelpAnimations.Enqueue(new enAnimation(4, mouse, new enAnimationType(mouse.Type, enBoardAnimationType.RollDie, 0, mouse.IsStuck)));

            HelpAnimations.Enqueue(new enAnimation(new enDelay(1.5f)));
            // The row is +1 while the column keeps the +3 offset, because the porcupine's stored
            // position is still its start cell. The target for a start of (r, c) is therefore
            // (r+1, c+3), the cell above where the three right rolls ended. In window 14, RollDown
            // uses row −1, so increasing the row matches the Up direction.
            HelpAnimations.Enqueue(new enAnimation(5, porcupine, new enAnimationType(porcupine.Type, enBoardAnimationType.RollUp, 0, porcupine.IsStuck), porcupine.PositionRow + 1, porcupine.PositionCol + 3));
            // After moving up, the porcupine attacks DIRECTION_DOWN, paired at step 6 with the
            // snake's RollDie.
            HelpAnimations.Enqueue(new enAnimation(6, porcupine, new enAnimationType(porcupine.Type, enBoardAnimationType.Attack, Constants.DIRECTION_DOWN, false)));
            HelpAnimations.Enqueue(new enAnimation(6, snake, new enAnimationType(snake.Type, enBoardAnimationType.RollDie, 0, snake.IsStuck)));
        } else if (windowId == 5) {
            // The swamp is fetched by type 'M' like any other unit.
            enBoardObject swamp = GetUnit('M');
            enBoardObject squirrel = GetUnit('S');

            goHandHelper.Instance.PositionHand(-2f, -1.5f, 0f);
            goHandHelper.Instance.MoveHand("ANM_help_window9", DELAY_FROM_WINDOW_OPEN);

            HelpAnimations.Enqueue(new enAnimation(new enDelay(1.6f)));

            // play hopping 2x left
            HelpAnimations.Enqueue(new enAnimation(1, squirrel, new enAnimationType(squirrel.Type, enBoardAnimationType.RollLeft, 0, squirrel.IsStuck), squirrel.PositionRow, squirrel.PositionCol - 1));
            HelpAnimations.Enqueue(new enAnimation(2, squirrel, new enAnimationType(squirrel.Type, enBoardAnimationType.RollLeft, 0, squirrel.IsStuck), squirrel.PositionRow, squirrel.PositionCol - 2));
            // The swamp's splash shares step 3 with the squirrel's stop.
            HelpAnimations.Enqueue(new enAnimation(3, swamp, new enAnimationType(swamp.Type, enBoardAnimationType.SwampSplash, 0, false)));
            HelpAnimations.Enqueue(new enAnimation(3, squirrel, new enAnimationType(squirrel.Type, enBoardAnimationType.RollStop, 0, squirrel.IsStuck)));

            // The trailing delay is the last entry queued for this window.
            HelpAnimations.Enqueue(new enAnimation(new enDelay(1f)));

            // Runs after every squirrel entry is built. The IsStuck values already passed into
            // those entries are copied bools and stay as they were. Only the board object keeps
            // the new true value for anything that reads it later.
            squirrel.IsStuck = true;
        } else if (windowId == 6) {
            // Window 6 uses a hog, a swamp and a squirrel.
            enBoardObject swamp = GetUnit('M');
            enBoardObject hog = GetUnit('H');
            enBoardObject squirrel = GetUnit('S');

            goHandHelper.Instance.PositionHand(-2f, -1.5f, 0f);
            goHandHelper.Instance.MoveHand("ANM_help_window10", DELAY_FROM_WINDOW_OPEN);

            HelpAnimations.Enqueue(new enAnimation(new enDelay(1.2f)));

            // The hog rolls right two cells from its starting column (+1, then +2).
            HelpAnimations.Enqueue(new enAnimation(1, hog, new enAnimationType(hog.Type, enBoardAnimationType.RollRight, 0, hog.IsStuck), hog.PositionRow, hog.PositionCol + 1));
            HelpAnimations.Enqueue(new enAnimation(2, hog, new enAnimationType(hog.Type, enBoardAnimationType.RollRight, 0, hog.IsStuck), hog.PositionRow, hog.PositionCol + 2));
            HelpAnimations.Enqueue(new enAnimation(3, hog, new enAnimationType(hog.Type, enBoardAnimationType.RollStop, 0, hog.IsStuck)));
            // The splash shares step 3 with the hog's stop, so the two are paired like the entries
            // in window 5.
            HelpAnimations.Enqueue(new enAnimation(3, swamp, new enAnimationType(swamp.Type, enBoardAnimationType.SwampSplash, 0, false)));

            // Set after the hog's three entries are built, so those entries keep the earlier flag.
            // The squirrel entries below read the squirrel's own flag, not the hog's.
            hog.IsStuck = true;

            // Pause of 2.1 between the hog's part and the squirrel's move.
            HelpAnimations.Enqueue(new enAnimation(new enDelay(2.1f)));

            // The squirrel moves one cell left and stops at step 5.
            HelpAnimations.Enqueue(new enAnimation(4, squirrel, new enAnimationType(squirrel.Type, enBoardAnimationType.RollLeft, 0, squirrel.IsStuck), squirrel.PositionRow, squirrel.PositionCol - 1));
            HelpAnimations.Enqueue(new enAnimation(5, squirrel, new enAnimationType(squirrel.Type, enBoardAnimationType.RollStop, 0, squirrel.IsStuck)));

        } else if (windowId == 7) {
            // Window 7 has the alligator take three victims in turn, the same pattern as window 9
            // with the wolf.
            enBoardObject mouse = GetUnit('s');
            enBoardObject squirrel = GetUnit('S');
            enBoardObject hog = GetUnit('H');
            enBoardObject alligator = GetUnit('G');

            goHandHelper.Instance.PositionHand(-2f, -1.5f, 0f);
            goHandHelper.Instance.MoveHand("ANM_help_window11", DELAY_FROM_WINDOW_OPEN);

            HelpAnimations.Enqueue(new enAnimation(new enDelay(1.6f)));

            // Every alligator entry passes a literal false for the stuck flag instead of
            // alligator.IsStuck.
            HelpAnimations.Enqueue(new enAnimation(1, alligator, new enAnimationType(alligator.Type, enBoardAnimationType.RollLeft, 0, false), alligator.PositionRow, alligator.PositionCol - 1));
            HelpAnimations.Enqueue(new enAnimation(2, alligator, new enAnimationType(alligator.Type, enBoardAnimationType.RollLeft, 0, false), alligator.PositionRow, alligator.PositionCol - 2));
            HelpAnimations.Enqueue(new enAnimation(3, alligator, new enAnimationType(alligator.Type, enBoardAnimationType.RollStop, 0, false)));
            HelpAnimations.Enqueue(new enAnimation(4, alligator, new enAnimationType(alligator.Type, enBoardAnimationType.Attack, 0, false)));
            // The mouse's death shares step 4 with the first attack.
            HelpAnimations.Enqueue(new enAnimation(4, mouse, new enAnimationType(mouse.Type, enBoardAnimationType.Die, 0, mouse.IsStuck)));

            HelpAnimations.Enqueue(new enAnimation(new enDelay(2.5f)));

            // Column −3 is one cell past the earlier −2 target, because offsets keep counting from
            // the alligator's unchanged start column.
            HelpAnimations.Enqueue(new enAnimation(5, alligator, new enAnimationType(alligator.Type, enBoardAnimationType.RollLeft, 0, false), alligator.PositionRow, alligator.PositionCol - 3));
            HelpAnimations.Enqueue(new enAnimation(6, alligator, new enAnimationType(alligator.Type, enBoardAnimationType.RollStop, 0, false)));
            HelpAnimations.Enqueue(new enAnimation(7, alligator, new enAnimationType(alligator.Type, enBoardAnimationType.Attack, 0, false)));
            // The hog dies at step 7 together with the second attack.
            HelpAnimations.Enqueue(new enAnimation(7, hog, new enAnimationType(hog.Type, enBoardAnimationType.Die, 0, hog.IsStuck)));

            HelpAnimations.Enqueue(new enAnimation(new enDelay(2.5f)));

            // Column −4 is one cell past the −3 target above.
            HelpAnimations.Enqueue(new enAnimation(8, alligator, new enAnimationType(alligator.Type, enBoardAnimationType.RollLeft, 0, false), alligator.PositionRow, alligator.PositionCol - 4));
            HelpAnimations.Enqueue(new enAnimation(9, alligator, new enAnimationType(alligator.Type, enBoardAnimationType.RollStop, 0, false)));
            HelpAnimations.Enqueue(new enAnimation(10, alligator, new enAnimationType(alligator.Type, enBoardAnimationType.Attack, 0, false)));
            // The squirrel dies with the third attack at step 10, the last step number in this
            // window.
            HelpAnimations.Enqueue(new enAnimation(10, squirrel, new enAnimationType(squirrel.Type, enBoardAnimationType.Die, 0, squirrel.IsStuck)));

        } else if (windowId == 8) {
            // Window 8 adds a swamp to the alligator's run.
            enBoardObject swamp = GetUnit('M');
            enBoardObject mouse = GetUnit('s');
            enBoardObject alligator = GetUnit('G');

            goHandHelper.Instance.PositionHand(-2f, -1.5f, 0f);
            goHandHelper.Instance.MoveHand("ANM_help_window12", DELAY_FROM_WINDOW_OPEN);

            HelpAnimations.Enqueue(new enAnimation(new enDelay(1.6f)));

            // Unlike window 7, these alligator rolls pass the alligator's IsStuck value.
            HelpAnimations.Enqueue(new enAnimation(1, alligator, new enAnimationType(alligator.Type, enBoardAnimationType.RollRight, 0, alligator.IsStuck), alligator.PositionRow, alligator.PositionCol + 1));
            HelpAnimations.Enqueue(new enAnimation(2, alligator, new enAnimationType(alligator.Type, enBoardAnimationType.RollRight, 0, alligator.IsStuck), alligator.PositionRow, alligator.PositionCol + 2));
            HelpAnimations.Enqueue(new enAnimation(3, alligator, new enAnimationType(alligator.Type, enBoardAnimationType.RollRight, 0, alligator.IsStuck), alligator.PositionRow, alligator.PositionCol + 3));
            // The splash shares step 3 with the third roll, one step before the RollStop.
            HelpAnimations.Enqueue(new enAnimation(3, swamp, new enAnimationType(swamp.Type, enBoardAnimationType.SwampSplash, 0, false)));
            HelpAnimations.Enqueue(new enAnimation(4, alligator, new enAnimationType(alligator.Type, enBoardAnimationType.RollStop, 0, alligator.IsStuck)));
            // The attack and the mouse's death share step 5.
            HelpAnimations.Enqueue(new enAnimation(5, alligator, new enAnimationType(alligator.Type, enBoardAnimationType.Attack, 0, false)));
            HelpAnimations.Enqueue(new enAnimation(5, mouse, new enAnimationType(mouse.Type, enBoardAnimationType.Die, 0, mouse.IsStuck)));
        } else if (windowId == 9) {
            // The same structure as window 7, with the wolf in the alligator's place. The wolf's
            // rolls and stops pass wolf.IsStuck rather than false.
            enBoardObject mouse = GetUnit('s');
            enBoardObject squirrel = GetUnit('S');
            enBoardObject hog = GetUnit('H');
            enBoardObject wolf = GetUnit('W');

            goHandHelper.Instance.PositionHand(-2f, -1.5f, 0f);
            goHandHelper.Instance.MoveHand("ANM_help_window5", DELAY_FROM_WINDOW_OPEN);

            HelpAnimations.Enqueue(new enAnimation(new enDelay(1.6f)));

            HelpAnimations.Enqueue(new enAnimation(1, wolf, new enAnimationType(wolf.Type, enBoardAnimationType.RollLeft, 0, wolf.IsStuck), wolf.PositionRow, wolf.PositionCol - 1));
            HelpAnimations.Enqueue(new enAnimation(2, wolf, new enAnimationType(wolf.Type, enBoardAnimationType.RollLeft, 0, wolf.IsStuck), wolf.PositionRow, wolf.PositionCol - 2));
            // The wolf stops after two cells left, then attacks at step 4.
            HelpAnimations.Enqueue(new enAnimation(3, wolf, new enAnimationType(wolf.Type, enBoardAnimationType.RollStop, 0, wolf.IsStuck)));
            HelpAnimations.Enqueue(new enAnimation(4, wolf, new enAnimationType(wolf.Type, enBoardAnimationType.Attack, 0, false)));
            HelpAnimations.Enqueue(new enAnimation(4, mouse, new enAnimationType(mouse.Type, enBoardAnimationType.Die, 0, mouse.IsStuck)));

            HelpAnimations.Enqueue(new enAnimation(new enDelay(2.5f)));

            // Column −3 continues one cell past the earlier −2 target.
            HelpAnimations.Enqueue(new enAnimation(5, wolf, new enAnimationType(wolf.Type, enBoardAnimationType.RollLeft, 0, wolf.IsStuck), wolf.PositionRow, wolf.PositionCol - 3));
            HelpAnimations.Enqueue(new enAnimation(6, wolf, new enAnimationType(wolf.Type, enBoardAnimationType.RollStop, 0, wolf.IsStuck)));
            HelpAnimations.Enqueue(new enAnimation(7, wolf, new enAnimationType(wolf.Type, enBoardAnimationType.Attack, 0, false)));
            HelpAnimations.Enqueue(new enAnimation(7, hog, new enAnimationType(hog.Type, enBoardAnimationType.Die, 0, hog.IsStuck)));

            HelpAnimations.Enqueue(new enAnimation(new enDelay(2.5f)));

            // Column −4 continues one cell past the −3 target.
            HelpAnimations.Enqueue(new enAnimation(8, wolf, new enAnimationType(wolf.Type, enBoardAnimationType.RollLeft, 0, wolf.IsStuck), wolf.PositionRow, wolf.PositionCol - 4));
            HelpAnimations.Enqueue(new enAnimation(9, wolf, new enAnimationType(wolf.Type, enBoardAnimationType.RollStop, 0, wolf.IsStuck)));
            HelpAnimations.Enqueue(new enAnimation(10, wolf, new enAnimationType(wolf.Type, enBoardAnimationType.Attack, 0, false)));
            HelpAnimations.Enqueue(new enAnimation(10, squirrel, new enAnimationType(squirrel.Type, enBoardAnimationType.Die, 0, squirrel.IsStuck)));
        } else if (windowId == 10) {
            // Window 10 is a single run: the bear rolls two cells left and attacks the wolf.
            enBoardObject bear = GetUnit('B');
            enBoardObject wolf = GetUnit('W');

            goHandHelper.Instance.PositionHand(-2f, -1.5f, 0f);
            goHandHelper.Instance.MoveHand("ANM_help_window6", DELAY_FROM_WINDOW_OPEN);

            HelpAnimations.Enqueue(new enAnimation(new enDelay(1.6f)));

            HelpAnimations.Enqueue(new enAnimation(1, bear, new enAnimationType(bear.Type, enBoardAnimationType.RollLeft, 0, bear.IsStuck), bear.PositionRow, bear.PositionCol - 1));
            HelpAnimations.Enqueue(new enAnimation(2, bear, new enAnimationType(bear.Type, enBoardAnimationType.RollLeft, 0, bear.IsStuck), bear.PositionRow, bear.PositionCol - 2));
            HelpAnimations.Enqueue(new enAnimation(3, bear, new enAnimationType(bear.Type, enBoardAnimationType.RollStop, 0, bear.IsStuck)));
            HelpAnimations.Enqueue(new enAnimation(4, bear, new enAnimationType(bear.Type, enBoardAnimationType.Attack, 0, false)));
            // The wolf's death shares step 4 with the bear's attack.
            HelpAnimations.Enqueue(new enAnimation(4, wolf, new enAnimationType(wolf.Type, enBoardAnimationType.Die, 0, wolf.IsStuck)));
        } else if (windowId == 11) {
            // Window 11 uses three traps fetched by their match number.
            enBoardObject bear = GetUnit('B');
            enBoardObject wolf = GetUnit('W');
            enBoardObject hog = GetUnit('H');
            // Traps are numbered by GetUnit's scan order: trap1 is the first 'T' met when walking
            // the outer array and then each inner array, and trap3 is the third.
            enBoardObject trap1 = GetUnit('T', 1);
            enBoardObject trap2 = GetUnit('T', 2);
            enBoardObject trap3 = GetUnit('T', 3);

            goHandHelper.Instance.PositionHand(-2f, -1.5f, 0f);
            goHandHelper.Instance.MoveHand("ANM_help_window7", DELAY_FROM_WINDOW_OPEN);

            HelpAnimations.Enqueue(new enAnimation(new enDelay(1.6f)));

            // RollUp targets row +1 from the hog's start, the same upward convention as window 3.
            HelpAnimations.Enqueue(new enAnimation(1, hog, new enAnimationType(hog.Type, enBoardAnimationType.RollUp, 0, hog.IsStuck), hog.PositionRow + 1, hog.PositionCol));

            /* move hog up to 2nd cell */
            HelpAnimations.Enqueue(new enAnimation(2, hog, new enAnimationType(hog.Type, enBoardAnimationType.RollStop, 0, hog.IsStuck)));
            // Trapped on the hog and the attack of the third trap share step 3. Trap 1 and trap 2
            // are used later by the wolf and the bear.
            HelpAnimations.Enqueue(new enAnimation(3, hog, new enAnimationType(hog.Type, enBoardAnimationType.Trapped, 0, hog.IsStuck)));
            HelpAnimations.Enqueue(new enAnimation(3, trap3, new enAnimationType(trap3.Type, enBoardAnimationType.Attack, 0, false)));

            // A 3.2 delay separates each unit's trap sequence.
            HelpAnimations.Enqueue(new enAnimation(new enDelay(3.2f)));

            // The wolf repeats the hog's pattern: up one row, stop, then be trapped.
            HelpAnimations.Enqueue(new enAnimation(4, wolf, new enAnimationType(wolf.Type, enBoardAnimationType.RollUp, 0, wolf.IsStuck), wolf.PositionRow + 1, wolf.PositionCol));

            /* move wolf up to 2nd cell */
            HelpAnimations.Enqueue(new enAnimation(5, wolf, new enAnimationType(wolf.Type, enBoardAnimationType.RollStop, 0, wolf.IsStuck)));
            HelpAnimations.Enqueue(new enAnimation(6, wolf, new enAnimationType(wolf.Type, enBoardAnimationType.Trapped, 0, wolf.IsStuck)));
            // The wolf is paired with the first trap at step 6.
            HelpAnimations.Enqueue(new enAnimation(6, trap1, new enAnimationType(trap1.Type, enBoardAnimationType.Attack, 0, false)));

            HelpAnimations.Enqueue(new enAnimation(new enDelay(3.2f)));

            // The bear repeats the same pattern a third time.
            HelpAnimations.Enqueue(new enAnimation(7, bear, new enAnimationType(bear.Type, enBoardAnimationType.RollUp, 0, bear.IsStuck), bear.PositionRow + 1, bear.PositionCol));

            /* move bear up to 2nd cell */
            HelpAnimations.Enqueue(new enAnimation(8, bear, new enAnimationType(bear.Type, enBoardAnimationType.RollStop, 0, bear.IsStuck)));
            HelpAnimations.Enqueue(new enAnimation(9, bear, new enAnimationType(bear.Type, enBoardAnimationType.Trapped, 0, bear.IsStuck)));
            // The bear is paired with the second trap at step 9, the last step in this window.
            HelpAnimations.Enqueue(new enAnimation(9, trap2, new enAnimationType(trap2.Type, enBoardAnimationType.Attack, 0, false)));
        } else if (windowId == 12) {
            // Window 12 has the mouse and then the squirrel each roll three cells left.
            enBoardObject squirrel = GetUnit('S');
            enBoardObject trap = GetUnit('T');
            enBoardObject mouse = GetUnit('s');

            goHandHelper.Instance.PositionHand(-2f, -1.5f, 0f);
            goHandHelper.Instance.MoveHand("ANM_help_window8", DELAY_FROM_WINDOW_OPEN);

            HelpAnimations.Enqueue(new enAnimation(new enDelay(1.6f)));

            // Targets −1, −2 and −3 are all measured from the mouse's starting column.
            HelpAnimations.Enqueue(new enAnimation(1, mouse, new enAnimationType(mouse.Type, enBoardAnimationType.RollLeft, 0, mouse.IsStuck), mouse.PositionRow, mouse.PositionCol - 1));
            HelpAnimations.Enqueue(new enAnimation(2, mouse, new enAnimationType(mouse.Type, enBoardAnimationType.RollLeft, 0, mouse.IsStuck), mouse.PositionRow, mouse.PositionCol - 2));
            HelpAnimations.Enqueue(new enAnimation(3, mouse, new enAnimationType(mouse.Type, enBoardAnimationType.RollLeft, 0, mouse.IsStuck), mouse.PositionRow, mouse.PositionCol - 3));

            HelpAnimations.Enqueue(new enAnimation(4, mouse, new enAnimationType(mouse.Type, enBoardAnimationType.RollStop, 0, mouse.IsStuck)));

            // Pause of 2 between the mouse's run and the squirrel's run.
            HelpAnimations.Enqueue(new enAnimation(new enDelay(2f)));

            // The squirrel repeats the mouse's three-cell left run at steps 5 to 8.
            HelpAnimations.Enqueue(new enAnimation(5, squirrel, new enAnimationType(squirrel.Type, enBoardAnimationType.RollLeft, 0, squirrel.IsStuck), squirrel.PositionRow, squirrel.PositionCol - 1));
            HelpAnimations.Enqueue(new enAnimation(6, squirrel, new enAnimationType(squirrel.Type, enBoardAnimationType.RollLeft, 0, squirrel.IsStuck), squirrel.PositionRow, squirrel.PositionCol - 2));
            HelpAnimations.Enqueue(new enAnimation(7, squirrel, new enAnimationType(squirrel.Type, enBoardAnimationType.RollLeft, 0, squirrel.IsStuck), squirrel.PositionRow, squirrel.PositionCol - 3));
            HelpAnimations.Enqueue(new enAnimation(8, squirrel, new enAnimationType(squirrel.Type, enBoardAnimationType.RollStop, 0, squirrel.IsStuck)));
        } else if (windowId == 13) {
            // Window 13 ends with the squirrel and the acorn both playing Win.
            enBoardObject goldenAcorn = GetUnit('A');
            enBoardObject squirrel = GetUnit('S');

            goHandHelper.Instance.PositionHand(-2f, -1.5f, 0f);
            goHandHelper.Instance.MoveHand("ANM_help_window1", DELAY_FROM_WINDOW_OPEN);

            HelpAnimations.Enqueue(new enAnimation(new enDelay(1.6f)));

            // play hopping left two cells
            HelpAnimations.Enqueue(new enAnimation(1, squirrel, new enAnimationType(squirrel.Type, enBoardAnimationType.RollLeft, 0, squirrel.IsStuck), squirrel.PositionRow, squirrel.PositionCol - 1));
            HelpAnimations.Enqueue(new enAnimation(2, squirrel, new enAnimationType(squirrel.Type, enBoardAnimationType.RollLeft, 0, squirrel.IsStuck), squirrel.PositionRow, squirrel.PositionCol - 2));

            HelpAnimations.Enqueue(new enAnimation(3, squirrel, new enAnimationType(squirrel.Type, enBoardAnimationType.RollStop, 0, squirrel.IsStuck)));
            // The squirrel's Win passes false for the stuck flag, while the acorn's Win below
            // passes its own IsStuck with DIRECTION_DOWN. Both share step 4.
            HelpAnimations.Enqueue(new enAnimation(4, squirrel, new enAnimationType(squirrel.Type, enBoardAnimationType.Win, 0, false)));
            HelpAnimations.Enqueue(new enAnimation(4, goldenAcorn, new enAnimationType(goldenAcorn.Type, enBoardAnimationType.Win, Constants.DIRECTION_DOWN, goldenAcorn.IsStuck)));
        } else if (windowId == 14) {
            // Window 14 has the mouse reach the acorn while the squirrel reacts.
            enBoardObject goldenAcorn = GetUnit('A');
            enBoardObject mouse = GetUnit('s');
            enBoardObject squirrel = GetUnit('S');

            goHandHelper.Instance.PositionHand(-2f, -1.5f, 0f);
            goHandHelper.Instance.MoveHand("ANM_help_window2", DELAY_FROM_WINDOW_OPEN);

            HelpAnimations.Enqueue(new enAnimation(new enDelay(1.4f)));

            // RollDown targets decrease the row: −1, then −2 from the mouse's start row.
            HelpAnimations.Enqueue(new enAnimation(1, mouse, new enAnimationType(mouse.Type, enBoardAnimationType.RollDown, 0, mouse.IsStuck), mouse.PositionRow - 1, mouse.PositionCol));
            HelpAnimations.Enqueue(new enAnimation(2, mouse, new enAnimationType(mouse.Type, enBoardAnimationType.RollDown, 0, mouse.IsStuck), mouse.PositionRow - 2, mouse.PositionCol));
            HelpAnimations.Enqueue(new enAnimation(3, mouse, new enAnimationType(mouse.Type, enBoardAnimationType.RollStop, 0, mouse.IsStuck)));
            // Eat, the acorn's Die and the squirrel's Sad all share step 4.
            HelpAnimations.Enqueue(new enAnimation(4, mouse, new enAnimationType(mouse.Type, enBoardAnimationType.Eat, 0, false)));
            HelpAnimations.Enqueue(new enAnimation(4, goldenAcorn, new enAnimationType(goldenAcorn.Type, enBoardAnimationType.Die, 0, goldenAcorn.IsStuck)));
            HelpAnimations.Enqueue(new enAnimation(4, squirrel, new enAnimationType(squirrel.Type, enBoardAnimationType.Sad, 0, false)));
        } else if (windowId == 15) {
            // Window 15 has the hog attack two units in turn.
            enBoardObject hog = GetUnit('H');
            enBoardObject mouse = GetUnit('s');
            enBoardObject squirrel = GetUnit('S');

            goHandHelper.Instance.PositionHand(-2f, -1.5f, 0f);
            goHandHelper.Instance.MoveHand("ANM_help_window3", DELAY_FROM_WINDOW_OPEN);

            HelpAnimations.Enqueue(new enAnimation(new enDelay(1.6f)));

            // The hog moves one cell left and stops at step 2.
            HelpAnimations.Enqueue(new enAnimation(1, hog, new enAnimationType(hog.Type, enBoardAnimationType.RollLeft, 0, hog.IsStuck), hog.PositionRow, hog.PositionCol - 1));
            HelpAnimations.Enqueue(new enAnimation(2, hog, new enAnimationType(hog.Type, enBoardAnimationType.RollStop, 0, hog.IsStuck)));
            // The first attack passes DIRECTION_DOWN and is paired with the mouse's death at step
            // 3.
            HelpAnimations.Enqueue(new enAnimation(3, hog, new enAnimationType(hog.Type, enBoardAnimationType.Attack, Constants.DIRECTION_DOWN, false)));
            HelpAnimations.Enqueue(new enAnimation(3, mouse, new enAnimationType(mouse.Type, enBoardAnimationType.Die, 0, mouse.IsStuck)));

            HelpAnimations.Enqueue(new enAnimation(new enDelay(2.5f)));

            // Column −2 is one cell past the earlier −1 target, because the hog's stored column
            // has not changed.
            HelpAnimations.Enqueue(new enAnimation(4, hog, new enAnimationType(hog.Type, enBoardAnimationType.RollLeft, 0, hog.IsStuck), hog.PositionRow, hog.PositionCol - 2));
            HelpAnimations.Enqueue(new enAnimation(5, hog, new enAnimationType(hog.Type, enBoardAnimationType.RollStop, 0, hog.IsStuck)));
            // The second attack passes DIRECTION_UP and is paired with the squirrel's death at
            // step 6.
            HelpAnimations.Enqueue(new enAnimation(6, hog, new enAnimationType(hog.Type, enBoardAnimationType.Attack, Constants.DIRECTION_UP, false)));
            HelpAnimations.Enqueue(new enAnimation(6, squirrel, new enAnimationType(squirrel.Type, enBoardAnimationType.Die, 0, squirrel.IsStuck)));
        } else if (windowId == 16) {
            // Window 16 follows window 14's pattern with the hog as the unit that eats the acorn.
            enBoardObject goldenAcorn = GetUnit('A');
            enBoardObject hog = GetUnit('H');
            enBoardObject squirrel = GetUnit('S');

            goHandHelper.Instance.PositionHand(-2f, -1.5f, 0f);
            goHandHelper.Instance.MoveHand("ANM_help_window4", DELAY_FROM_WINDOW_OPEN);

            HelpAnimations.Enqueue(new enAnimation(new enDelay(1.2f)));

            // The hog rolls down two rows from its start row (−1, then −2).
            HelpAnimations.Enqueue(new enAnimation(1, hog, new enAnimationType(hog.Type, enBoardAnimationType.RollDown, 0, hog.IsStuck), hog.PositionRow - 1, hog.PositionCol));
            HelpAnimations.Enqueue(new enAnimation(2, hog, new enAnimationType(hog.Type, enBoardAnimationType.RollDown, 0, hog.IsStuck), hog.PositionRow - 2, hog.PositionCol));
            HelpAnimations.Enqueue(new enAnimation(3, hog, new enAnimationType(hog.Type, enBoardAnimationType.RollStop, 0, hog.IsStuck)));
            // Eat, the acorn's Die and the squirrel's Sad share step 4, as in window 14.
            HelpAnimations.Enqueue(new enAnimation(4, hog, new enAnimationType(hog.Type, enBoardAnimationType.Eat, 0, false)));
            HelpAnimations.Enqueue(new enAnimation(4, goldenAcorn, new enAnimationType(goldenAcorn.Type, enBoardAnimationType.Die, 0, goldenAcorn.IsStuck)));
            HelpAnimations.Enqueue(new enAnimation(4, squirrel, new enAnimationType(squirrel.Type, enBoardAnimationType.Sad, 0, false)));
        }
    }

    /// <summary>
    /// Shortcut that returns the first object of the given type in scan order.
    /// </summary>
    public enBoardObject GetUnit(char type) {
        return GetUnit(type, 1);
    }

    /// <summary>
    /// Walks the outer array and then each inner array in turn. Each inner array's own Length is
    /// used, so inner arrays may differ in length. The index is 1-based and counts matching
    /// objects. For example, with three 'T' objects and index 3, the first match lowers the index
    /// to 2, the second lowers it to 1, and the third is returned. It returns null when fewer
    /// objects match than the index asks for, and also for an index of 0 or less, because the index
    /// then never equals 1.
    /// </summary>
    public enBoardObject GetUnit(char type, int index) {
        for (var i = 0; i < matrix.BoardObjects.Length; i++) {
            for (var j = 0; j < matrix.BoardObjects[i].Length; j++) {
                // Only the Type character is compared. Position plays no part except through scan
                // order.
                if (matrix.BoardObjects[i][j].Type == type) {
                    // An index of 1 means this is the wanted match.
                    if (index == 1) {
                        return matrix.BoardObjects[i][j];
                    } else {
                        // Each earlier match uses up one count, so the object is returned when the
                        // count reaches 1.
                        index--;
                    }
                }
            }
        }
        // Reached when no match was returned. StartAnimation reads .Type and the position fields
        // of the result straight away, so a missing unit throws there.
        return null;
    }

}

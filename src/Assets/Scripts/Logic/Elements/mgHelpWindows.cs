using System.Collections.Generic;

public class mgHelpWindows {

    public static float DELAY_FROM_WINDOW_OPEN = 1;
    public static Queue<enAnimation> HelpAnimations;

    private enBoardMatrix matrix;

    public mgHelpWindows() {
        HelpAnimations = new Queue<enAnimation>(12);
    }

    public void StartAnimation(int windowId, enBoardMatrix matrix) {
        this.matrix = matrix;
        HelpAnimations.Clear();

        if (windowId == 1) {
            enBoardObject castle = GetUnit('K', 1);
            enBoardObject stable1 = GetUnit('s');
            enBoardObject stable2 = GetUnit('S');

            goHandHelper.Instance.PositionHand(-2f, -1.5f, 0f);
            goHandHelper.Instance.MoveHand("ANM_help_window13", DELAY_FROM_WINDOW_OPEN);

            HelpAnimations.Enqueue(new enAnimation(new enDelay(1.2f)));

            // animate stable 1
            HelpAnimations.Enqueue(new enAnimation(1, stable1, new enAnimationType(stable1.Type, enBoardAnimationType.DohopRight, 0, stable1.IsStuck), stable1.PositionRow, stable1.PositionCol + 1));
            HelpAnimations.Enqueue(new enAnimation(2, stable1, new enAnimationType(stable1.Type, enBoardAnimationType.DohopRight, 0, stable1.IsStuck), stable1.PositionRow, stable1.PositionCol + 2));
            HelpAnimations.Enqueue(new enAnimation(3, stable1, new enAnimationType(stable1.Type, enBoardAnimationType.DohopRight, 0, stable1.IsStuck), stable1.PositionRow, stable1.PositionCol + 3));

            HelpAnimations.Enqueue(new enAnimation(4, stable1, new enAnimationType(stable1.Type, enBoardAnimationType.DohideDown, 0, stable1.IsStuck)));

            HelpAnimations.Enqueue(new enAnimation(5, castle, new enAnimationType(castle.Type, enBoardAnimationType.Transform, 0, false)));
            HelpAnimations.Enqueue(new enAnimation(5, stable1, new enAnimationType(stable1.Type, enBoardAnimationType.DohideUp, 0, stable1.IsStuck)));

            HelpAnimations.Enqueue(new enAnimation(new enDelay(2.7f)));

            // animate stable 2
            HelpAnimations.Enqueue(new enAnimation(6, stable2, new enAnimationType(stable2.Type, enBoardAnimationType.DohopRight, 0, stable2.IsStuck), stable2.PositionRow, stable2.PositionCol + 1));
            HelpAnimations.Enqueue(new enAnimation(7, stable2, new enAnimationType(stable2.Type, enBoardAnimationType.DohopRight, 0, stable2.IsStuck), stable2.PositionRow, stable2.PositionCol + 2));

            HelpAnimations.Enqueue(new enAnimation(8, stable2, new enAnimationType(stable2.Type, enBoardAnimationType.DohideDown, 0, stable2.IsStuck)));
        } else if (windowId == 2) {
            enBoardObject castle = GetUnit('K');
            enBoardObject brush = GetUnit('H');

            goHandHelper.Instance.PositionHand(-2f, -1.5f, 0f);
            goHandHelper.Instance.MoveHand("ANM_help_window14", DELAY_FROM_WINDOW_OPEN);

            HelpAnimations.Enqueue(new enAnimation(new enDelay(1.2f)));

            // play hopping right three cells
            HelpAnimations.Enqueue(new enAnimation(1, castle, new enAnimationType(castle.Type, enBoardAnimationType.DohopRight, 0, castle.IsStuck), castle.PositionRow, castle.PositionCol + 1));
            HelpAnimations.Enqueue(new enAnimation(2, castle, new enAnimationType(castle.Type, enBoardAnimationType.DohopRight, 0, castle.IsStuck), castle.PositionRow, castle.PositionCol + 2));
            HelpAnimations.Enqueue(new enAnimation(3, castle, new enAnimationType(castle.Type, enBoardAnimationType.DohopRight, 0, castle.IsStuck), castle.PositionRow, castle.PositionCol + 3));
            HelpAnimations.Enqueue(new enAnimation(4, castle, new enAnimationType(castle.Type, enBoardAnimationType.DohideDown, 0, castle.IsStuck)));

            HelpAnimations.Enqueue(new enAnimation(5, brush, new enAnimationType(brush.Type, enBoardAnimationType.Transform, 4, false)));
            HelpAnimations.Enqueue(new enAnimation(5, castle, new enAnimationType(castle.Type, enBoardAnimationType.DohideUp, 0, castle.IsStuck)));
        } else if (windowId == 3) {
            enBoardObject hut = GetUnit('P');
            enBoardObject castle = GetUnit('K');
            enBoardObject stable1 = GetUnit('s');
            enBoardObject stable2 = GetUnit('S');

            goHandHelper.Instance.PositionHand(-2f, -1.5f, 0f);
            goHandHelper.Instance.MoveHand("ANM_help_window15", DELAY_FROM_WINDOW_OPEN);

            HelpAnimations.Enqueue(new enAnimation(new enDelay(1.5f)));

            HelpAnimations.Enqueue(new enAnimation(1, hut, new enAnimationType(hut.Type, enBoardAnimationType.DohopRight, 0, hut.IsStuck), hut.PositionRow, hut.PositionCol + 1));
            HelpAnimations.Enqueue(new enAnimation(2, hut, new enAnimationType(hut.Type, enBoardAnimationType.DohopRight, 0, hut.IsStuck), hut.PositionRow, hut.PositionCol + 2));
            HelpAnimations.Enqueue(new enAnimation(3, hut, new enAnimationType(hut.Type, enBoardAnimationType.DohopRight, 0, hut.IsStuck), hut.PositionRow, hut.PositionCol + 3));
            HelpAnimations.Enqueue(new enAnimation(4, hut, new enAnimationType(hut.Type, enBoardAnimationType.Transform, 6, false)));
            HelpAnimations.Enqueue(new enAnimation(4, stable1, new enAnimationType(stable1.Type, enBoardAnimationType.DestroyRight, 0, stable1.IsStuck)));

            HelpAnimations.Enqueue(new enAnimation(new enDelay(1.5f)));
            HelpAnimations.Enqueue(new enAnimation(5, hut, new enAnimationType(hut.Type, enBoardAnimationType.DohopUp, 0, hut.IsStuck), hut.PositionRow + 1, hut.PositionCol + 3));
            HelpAnimations.Enqueue(new enAnimation(6, hut, new enAnimationType(hut.Type, enBoardAnimationType.Transform, 2, false)));
            HelpAnimations.Enqueue(new enAnimation(6, castle, new enAnimationType(castle.Type, enBoardAnimationType.DestroyRight, 0, castle.IsStuck)));
        } else if (windowId == 5) {
            enBoardObject hut = GetUnit('M');
            enBoardObject brush = GetUnit('S');

            goHandHelper.Instance.PositionHand(-2f, -1.5f, 0f);
            goHandHelper.Instance.MoveHand("ANM_help_window9", DELAY_FROM_WINDOW_OPEN);

            HelpAnimations.Enqueue(new enAnimation(new enDelay(1.6f)));

            // play hopping 2x left
            HelpAnimations.Enqueue(new enAnimation(1, brush, new enAnimationType(brush.Type, enBoardAnimationType.DohopLeft, 0, brush.IsStuck), brush.PositionRow, brush.PositionCol - 1));
            HelpAnimations.Enqueue(new enAnimation(2, brush, new enAnimationType(brush.Type, enBoardAnimationType.DohopLeft, 0, brush.IsStuck), brush.PositionRow, brush.PositionCol - 2));
            HelpAnimations.Enqueue(new enAnimation(3, hut, new enAnimationType(hut.Type, enBoardAnimationType.HiddenSmoke, 0, false)));
            HelpAnimations.Enqueue(new enAnimation(3, brush, new enAnimationType(brush.Type, enBoardAnimationType.DohideDown, 0, brush.IsStuck)));

            HelpAnimations.Enqueue(new enAnimation(new enDelay(1f)));

            brush.IsStuck = true;
        } else if (windowId == 6) {
            enBoardObject hut = GetUnit('M');
            enBoardObject brush = GetUnit('H');
            enBoardObject brush2 = GetUnit('S');

            goHandHelper.Instance.PositionHand(-2f, -1.5f, 0f);
            goHandHelper.Instance.MoveHand("ANM_help_window10", DELAY_FROM_WINDOW_OPEN);

            HelpAnimations.Enqueue(new enAnimation(new enDelay(1.2f)));

            HelpAnimations.Enqueue(new enAnimation(1, brush, new enAnimationType(brush.Type, enBoardAnimationType.DohopRight, 0, brush.IsStuck), brush.PositionRow, brush.PositionCol + 1));
            HelpAnimations.Enqueue(new enAnimation(2, brush, new enAnimationType(brush.Type, enBoardAnimationType.DohopRight, 0, brush.IsStuck), brush.PositionRow, brush.PositionCol + 2));
            HelpAnimations.Enqueue(new enAnimation(3, brush, new enAnimationType(brush.Type, enBoardAnimationType.DohideDown, 0, brush.IsStuck)));
            HelpAnimations.Enqueue(new enAnimation(3, hut, new enAnimationType(hut.Type, enBoardAnimationType.HiddenSmoke, 0, false)));

            brush.IsStuck = true;

            HelpAnimations.Enqueue(new enAnimation(new enDelay(2.1f)));

            HelpAnimations.Enqueue(new enAnimation(4, brush2, new enAnimationType(brush2.Type, enBoardAnimationType.DohopLeft, 0, brush2.IsStuck), brush2.PositionRow, brush2.PositionCol - 1));
            HelpAnimations.Enqueue(new enAnimation(5, brush2, new enAnimationType(brush2.Type, enBoardAnimationType.DohideDown, 0, brush2.IsStuck)));

        } else if (windowId == 7) {
            enBoardObject hut = GetUnit('s');
            enBoardObject castle = GetUnit('S');
            enBoardObject brush = GetUnit('H');
            enBoardObject tower = GetUnit('G');

            goHandHelper.Instance.PositionHand(-2f, -1.5f, 0f);
            goHandHelper.Instance.MoveHand("ANM_help_window11", DELAY_FROM_WINDOW_OPEN);

            HelpAnimations.Enqueue(new enAnimation(new enDelay(1.6f)));

            HelpAnimations.Enqueue(new enAnimation(1, tower, new enAnimationType(tower.Type, enBoardAnimationType.DohopLeft, 0, false), tower.PositionRow, tower.PositionCol - 1));
            HelpAnimations.Enqueue(new enAnimation(2, tower, new enAnimationType(tower.Type, enBoardAnimationType.DohopLeft, 0, false), tower.PositionRow, tower.PositionCol - 2));
            HelpAnimations.Enqueue(new enAnimation(3, tower, new enAnimationType(tower.Type, enBoardAnimationType.DohideDown, 0, false)));
            HelpAnimations.Enqueue(new enAnimation(4, tower, new enAnimationType(tower.Type, enBoardAnimationType.Transform, 0, false)));
            HelpAnimations.Enqueue(new enAnimation(4, hut, new enAnimationType(hut.Type, enBoardAnimationType.DohideUp, 0, hut.IsStuck)));

            HelpAnimations.Enqueue(new enAnimation(new enDelay(2.5f)));

            HelpAnimations.Enqueue(new enAnimation(5, tower, new enAnimationType(tower.Type, enBoardAnimationType.DohopLeft, 0, false), tower.PositionRow, tower.PositionCol - 3));
            HelpAnimations.Enqueue(new enAnimation(6, tower, new enAnimationType(tower.Type, enBoardAnimationType.DohideDown, 0, false)));
            HelpAnimations.Enqueue(new enAnimation(7, tower, new enAnimationType(tower.Type, enBoardAnimationType.Transform, 0, false)));
            HelpAnimations.Enqueue(new enAnimation(7, brush, new enAnimationType(brush.Type, enBoardAnimationType.DohideUp, 0, brush.IsStuck)));

            HelpAnimations.Enqueue(new enAnimation(new enDelay(2.5f)));

            HelpAnimations.Enqueue(new enAnimation(8, tower, new enAnimationType(tower.Type, enBoardAnimationType.DohopLeft, 0, false), tower.PositionRow, tower.PositionCol - 4));
            HelpAnimations.Enqueue(new enAnimation(9, tower, new enAnimationType(tower.Type, enBoardAnimationType.DohideDown, 0, false)));
            HelpAnimations.Enqueue(new enAnimation(10, tower, new enAnimationType(tower.Type, enBoardAnimationType.Transform, 0, false)));
            HelpAnimations.Enqueue(new enAnimation(10, castle, new enAnimationType(castle.Type, enBoardAnimationType.DohideUp, 0, castle.IsStuck)));

        } else if (windowId == 8) {
            enBoardObject hut = GetUnit('M');
            enBoardObject brush = GetUnit('s');
            enBoardObject tower = GetUnit('G');

            goHandHelper.Instance.PositionHand(-2f, -1.5f, 0f);
            goHandHelper.Instance.MoveHand("ANM_help_window12", DELAY_FROM_WINDOW_OPEN);

            HelpAnimations.Enqueue(new enAnimation(new enDelay(1.6f)));

            HelpAnimations.Enqueue(new enAnimation(1, tower, new enAnimationType(tower.Type, enBoardAnimationType.DohopRight, 0, tower.IsStuck), tower.PositionRow, tower.PositionCol + 1));
            HelpAnimations.Enqueue(new enAnimation(2, tower, new enAnimationType(tower.Type, enBoardAnimationType.DohopRight, 0, tower.IsStuck), tower.PositionRow, tower.PositionCol + 2));
            HelpAnimations.Enqueue(new enAnimation(3, tower, new enAnimationType(tower.Type, enBoardAnimationType.DohopRight, 0, tower.IsStuck), tower.PositionRow, tower.PositionCol + 3));
            HelpAnimations.Enqueue(new enAnimation(3, hut, new enAnimationType(hut.Type, enBoardAnimationType.HiddenSmoke, 0, false)));
            HelpAnimations.Enqueue(new enAnimation(4, tower, new enAnimationType(tower.Type, enBoardAnimationType.DohideDown, 0, tower.IsStuck)));
            HelpAnimations.Enqueue(new enAnimation(5, tower, new enAnimationType(tower.Type, enBoardAnimationType.Transform, 0, false)));
            HelpAnimations.Enqueue(new enAnimation(5, brush, new enAnimationType(brush.Type, enBoardAnimationType.DohideUp, 0, brush.IsStuck)));
        } else if (windowId == 9) {
            enBoardObject brush = GetUnit('s');
            enBoardObject castle = GetUnit('S');
            enBoardObject hut = GetUnit('H');
            enBoardObject wood1 = GetUnit('W');

            goHandHelper.Instance.PositionHand(-2f, -1.5f, 0f);
            goHandHelper.Instance.MoveHand("ANM_help_window5", DELAY_FROM_WINDOW_OPEN);

            HelpAnimations.Enqueue(new enAnimation(new enDelay(1.6f)));

            HelpAnimations.Enqueue(new enAnimation(1, wood1, new enAnimationType(wood1.Type, enBoardAnimationType.DohopLeft, 0, wood1.IsStuck), wood1.PositionRow, wood1.PositionCol - 1));
            HelpAnimations.Enqueue(new enAnimation(2, wood1, new enAnimationType(wood1.Type, enBoardAnimationType.DohopLeft, 0, wood1.IsStuck), wood1.PositionRow, wood1.PositionCol - 2));
            HelpAnimations.Enqueue(new enAnimation(3, wood1, new enAnimationType(wood1.Type, enBoardAnimationType.DohideDown, 0, wood1.IsStuck)));
            HelpAnimations.Enqueue(new enAnimation(4, wood1, new enAnimationType(wood1.Type, enBoardAnimationType.Transform, 0, false)));
            HelpAnimations.Enqueue(new enAnimation(4, brush, new enAnimationType(brush.Type, enBoardAnimationType.DohideUp, 0, brush.IsStuck)));

            HelpAnimations.Enqueue(new enAnimation(new enDelay(2.5f)));

            HelpAnimations.Enqueue(new enAnimation(5, wood1, new enAnimationType(wood1.Type, enBoardAnimationType.DohopLeft, 0, wood1.IsStuck), wood1.PositionRow, wood1.PositionCol - 3));
            HelpAnimations.Enqueue(new enAnimation(6, wood1, new enAnimationType(wood1.Type, enBoardAnimationType.DohideDown, 0, wood1.IsStuck)));
            HelpAnimations.Enqueue(new enAnimation(7, wood1, new enAnimationType(wood1.Type, enBoardAnimationType.Transform, 0, false)));
            HelpAnimations.Enqueue(new enAnimation(7, hut, new enAnimationType(hut.Type, enBoardAnimationType.DohideUp, 0, hut.IsStuck)));

            HelpAnimations.Enqueue(new enAnimation(new enDelay(2.5f)));

            HelpAnimations.Enqueue(new enAnimation(8, wood1, new enAnimationType(wood1.Type, enBoardAnimationType.DohopLeft, 0, wood1.IsStuck), wood1.PositionRow, wood1.PositionCol - 4));
            HelpAnimations.Enqueue(new enAnimation(9, wood1, new enAnimationType(wood1.Type, enBoardAnimationType.DohideDown, 0, wood1.IsStuck)));
            HelpAnimations.Enqueue(new enAnimation(10, wood1, new enAnimationType(wood1.Type, enBoardAnimationType.Transform, 0, false)));
            HelpAnimations.Enqueue(new enAnimation(10, castle, new enAnimationType(castle.Type, enBoardAnimationType.DohideUp, 0, castle.IsStuck)));
        } else if (windowId == 10) {
            enBoardObject gate = GetUnit('B');
            enBoardObject wood = GetUnit('W');

            goHandHelper.Instance.PositionHand(-2f, -1.5f, 0f);
            goHandHelper.Instance.MoveHand("ANM_help_window6", DELAY_FROM_WINDOW_OPEN);

            HelpAnimations.Enqueue(new enAnimation(new enDelay(1.6f)));

            HelpAnimations.Enqueue(new enAnimation(1, gate, new enAnimationType(gate.Type, enBoardAnimationType.DohopLeft, 0, gate.IsStuck), gate.PositionRow, gate.PositionCol - 1));
            HelpAnimations.Enqueue(new enAnimation(2, gate, new enAnimationType(gate.Type, enBoardAnimationType.DohopLeft, 0, gate.IsStuck), gate.PositionRow, gate.PositionCol - 2));
            HelpAnimations.Enqueue(new enAnimation(3, gate, new enAnimationType(gate.Type, enBoardAnimationType.DohideDown, 0, gate.IsStuck)));
            HelpAnimations.Enqueue(new enAnimation(4, gate, new enAnimationType(gate.Type, enBoardAnimationType.Transform, 0, false)));
            HelpAnimations.Enqueue(new enAnimation(4, wood, new enAnimationType(wood.Type, enBoardAnimationType.DohideUp, 0, wood.IsStuck)));
        } else if (windowId == 11) {
            enBoardObject gate = GetUnit('B');
            enBoardObject wood = GetUnit('W');
            enBoardObject hut = GetUnit('H');
            enBoardObject tree1 = GetUnit('T', 1);
            enBoardObject tree2 = GetUnit('T', 2);
            enBoardObject tree3 = GetUnit('T', 3);

            goHandHelper.Instance.PositionHand(-2f, -1.5f, 0f);
            goHandHelper.Instance.MoveHand("ANM_help_window7", DELAY_FROM_WINDOW_OPEN);

            HelpAnimations.Enqueue(new enAnimation(new enDelay(1.6f)));

            HelpAnimations.Enqueue(new enAnimation(1, hut, new enAnimationType(hut.Type, enBoardAnimationType.DohopUp, 0, hut.IsStuck), hut.PositionRow + 1, hut.PositionCol));

            /* move hut up to 2nd cell */
            HelpAnimations.Enqueue(new enAnimation(2, hut, new enAnimationType(hut.Type, enBoardAnimationType.DohideDown, 0, hut.IsStuck)));
            HelpAnimations.Enqueue(new enAnimation(3, hut, new enAnimationType(hut.Type, enBoardAnimationType.Disappear, 0, hut.IsStuck)));
            HelpAnimations.Enqueue(new enAnimation(3, tree3, new enAnimationType(tree3.Type, enBoardAnimationType.Transform, 0, false)));

            HelpAnimations.Enqueue(new enAnimation(new enDelay(3.2f)));

            HelpAnimations.Enqueue(new enAnimation(4, wood, new enAnimationType(wood.Type, enBoardAnimationType.DohopUp, 0, wood.IsStuck), wood.PositionRow + 1, wood.PositionCol));

            /* move wood up to 2nd cell */
            HelpAnimations.Enqueue(new enAnimation(5, wood, new enAnimationType(wood.Type, enBoardAnimationType.DohideDown, 0, wood.IsStuck)));
            HelpAnimations.Enqueue(new enAnimation(6, wood, new enAnimationType(wood.Type, enBoardAnimationType.Disappear, 0, wood.IsStuck)));
            HelpAnimations.Enqueue(new enAnimation(6, tree1, new enAnimationType(tree1.Type, enBoardAnimationType.Transform, 0, false)));

            HelpAnimations.Enqueue(new enAnimation(new enDelay(3.2f)));

            HelpAnimations.Enqueue(new enAnimation(7, gate, new enAnimationType(gate.Type, enBoardAnimationType.DohopUp, 0, gate.IsStuck), gate.PositionRow + 1, gate.PositionCol));

            /* move gate up to 2nd cell */
            HelpAnimations.Enqueue(new enAnimation(8, gate, new enAnimationType(gate.Type, enBoardAnimationType.DohideDown, 0, gate.IsStuck)));
            HelpAnimations.Enqueue(new enAnimation(9, gate, new enAnimationType(gate.Type, enBoardAnimationType.Disappear, 0, gate.IsStuck)));
            HelpAnimations.Enqueue(new enAnimation(9, tree2, new enAnimationType(tree2.Type, enBoardAnimationType.Transform, 0, false)));
        } else if (windowId == 12) {
            enBoardObject tree1 = GetUnit('S');
            enBoardObject tree2 = GetUnit('T');
            enBoardObject brush = GetUnit('s');

            goHandHelper.Instance.PositionHand(-2f, -1.5f, 0f);
            goHandHelper.Instance.MoveHand("ANM_help_window8", DELAY_FROM_WINDOW_OPEN);

            HelpAnimations.Enqueue(new enAnimation(new enDelay(1.6f)));

            HelpAnimations.Enqueue(new enAnimation(1, brush, new enAnimationType(brush.Type, enBoardAnimationType.DohopLeft, 0, brush.IsStuck), brush.PositionRow, brush.PositionCol - 1));
            HelpAnimations.Enqueue(new enAnimation(2, brush, new enAnimationType(brush.Type, enBoardAnimationType.DohopLeft, 0, brush.IsStuck), brush.PositionRow, brush.PositionCol - 2));
            HelpAnimations.Enqueue(new enAnimation(3, brush, new enAnimationType(brush.Type, enBoardAnimationType.DohopLeft, 0, brush.IsStuck), brush.PositionRow, brush.PositionCol - 3));

            HelpAnimations.Enqueue(new enAnimation(4, brush, new enAnimationType(brush.Type, enBoardAnimationType.DohideDown, 0, brush.IsStuck)));

            HelpAnimations.Enqueue(new enAnimation(new enDelay(2f)));

            HelpAnimations.Enqueue(new enAnimation(5, tree1, new enAnimationType(tree1.Type, enBoardAnimationType.DohopLeft, 0, tree1.IsStuck), tree1.PositionRow, tree1.PositionCol - 1));
            HelpAnimations.Enqueue(new enAnimation(6, tree1, new enAnimationType(tree1.Type, enBoardAnimationType.DohopLeft, 0, tree1.IsStuck), tree1.PositionRow, tree1.PositionCol - 2));
            HelpAnimations.Enqueue(new enAnimation(7, tree1, new enAnimationType(tree1.Type, enBoardAnimationType.DohopLeft, 0, tree1.IsStuck), tree1.PositionRow, tree1.PositionCol - 3));
            HelpAnimations.Enqueue(new enAnimation(8, tree1, new enAnimationType(tree1.Type, enBoardAnimationType.DohideDown, 0, tree1.IsStuck)));
        } else if (windowId == 13) {
            enBoardObject bowman = GetUnit('A');
            enBoardObject brush = GetUnit('S');

            goHandHelper.Instance.PositionHand(-2f, -1.5f, 0f);
            goHandHelper.Instance.MoveHand("ANM_help_window1", DELAY_FROM_WINDOW_OPEN);

            HelpAnimations.Enqueue(new enAnimation(new enDelay(1.6f)));

            // play hopping left two cells
            HelpAnimations.Enqueue(new enAnimation(1, brush, new enAnimationType(brush.Type, enBoardAnimationType.DohopLeft, 0, brush.IsStuck), brush.PositionRow, brush.PositionCol - 1));
            HelpAnimations.Enqueue(new enAnimation(2, brush, new enAnimationType(brush.Type, enBoardAnimationType.DohopLeft, 0, brush.IsStuck), brush.PositionRow, brush.PositionCol - 2));

            HelpAnimations.Enqueue(new enAnimation(3, brush, new enAnimationType(brush.Type, enBoardAnimationType.DohideDown, 0, brush.IsStuck)));
            HelpAnimations.Enqueue(new enAnimation(4, brush, new enAnimationType(brush.Type, enBoardAnimationType.DestroyLeft, 0, false)));
            HelpAnimations.Enqueue(new enAnimation(4, bowman, new enAnimationType(bowman.Type, enBoardAnimationType.DestroyLeft, 2, bowman.IsStuck)));
        } else if (windowId == 14) {
            enBoardObject bowman = GetUnit('A');
            enBoardObject brush1 = GetUnit('s');
            enBoardObject brush2 = GetUnit('S');

            goHandHelper.Instance.PositionHand(-2f, -1.5f, 0f);
            goHandHelper.Instance.MoveHand("ANM_help_window2", DELAY_FROM_WINDOW_OPEN);

            HelpAnimations.Enqueue(new enAnimation(new enDelay(1.4f)));

            HelpAnimations.Enqueue(new enAnimation(1, brush1, new enAnimationType(brush1.Type, enBoardAnimationType.DohopDown, 0, brush1.IsStuck), brush1.PositionRow - 1, brush1.PositionCol));
            HelpAnimations.Enqueue(new enAnimation(2, brush1, new enAnimationType(brush1.Type, enBoardAnimationType.DohopDown, 0, brush1.IsStuck), brush1.PositionRow - 2, brush1.PositionCol));
            HelpAnimations.Enqueue(new enAnimation(3, brush1, new enAnimationType(brush1.Type, enBoardAnimationType.DohideDown, 0, brush1.IsStuck)));
            HelpAnimations.Enqueue(new enAnimation(4, brush1, new enAnimationType(brush1.Type, enBoardAnimationType.DestroyUp, 0, false)));
            HelpAnimations.Enqueue(new enAnimation(4, bowman, new enAnimationType(bowman.Type, enBoardAnimationType.DohideUp, 0, bowman.IsStuck)));
            HelpAnimations.Enqueue(new enAnimation(4, brush2, new enAnimationType(brush2.Type, enBoardAnimationType.DestroyDown, 0, false)));
        } else if (windowId == 15) {
            enBoardObject brush = GetUnit('H');
            enBoardObject stable1 = GetUnit('s');
            enBoardObject stable2 = GetUnit('S');

            goHandHelper.Instance.PositionHand(-2f, -1.5f, 0f);
            goHandHelper.Instance.MoveHand("ANM_help_window3", DELAY_FROM_WINDOW_OPEN);

            HelpAnimations.Enqueue(new enAnimation(new enDelay(1.6f)));

            HelpAnimations.Enqueue(new enAnimation(1, brush, new enAnimationType(brush.Type, enBoardAnimationType.DohopLeft, 0, brush.IsStuck), brush.PositionRow, brush.PositionCol - 1));
            HelpAnimations.Enqueue(new enAnimation(2, brush, new enAnimationType(brush.Type, enBoardAnimationType.DohideDown, 0, brush.IsStuck)));
            HelpAnimations.Enqueue(new enAnimation(3, brush, new enAnimationType(brush.Type, enBoardAnimationType.Transform, 2, false)));
            HelpAnimations.Enqueue(new enAnimation(3, stable1, new enAnimationType(stable1.Type, enBoardAnimationType.DohideUp, 0, stable1.IsStuck)));

            HelpAnimations.Enqueue(new enAnimation(new enDelay(2.5f)));

            HelpAnimations.Enqueue(new enAnimation(4, brush, new enAnimationType(brush.Type, enBoardAnimationType.DohopLeft, 0, brush.IsStuck), brush.PositionRow, brush.PositionCol - 2));
            HelpAnimations.Enqueue(new enAnimation(5, brush, new enAnimationType(brush.Type, enBoardAnimationType.DohideDown, 0, brush.IsStuck)));
            HelpAnimations.Enqueue(new enAnimation(6, brush, new enAnimationType(brush.Type, enBoardAnimationType.Transform, 8, false)));
            HelpAnimations.Enqueue(new enAnimation(6, stable2, new enAnimationType(stable2.Type, enBoardAnimationType.DohideUp, 0, stable2.IsStuck)));
        } else if (windowId == 16) {
            enBoardObject bowman = GetUnit('A');
            enBoardObject brush = GetUnit('H');
            enBoardObject brush2 = GetUnit('S');

            goHandHelper.Instance.PositionHand(-2f, -1.5f, 0f);
            goHandHelper.Instance.MoveHand("ANM_help_window4", DELAY_FROM_WINDOW_OPEN);

            HelpAnimations.Enqueue(new enAnimation(new enDelay(1.2f)));

            HelpAnimations.Enqueue(new enAnimation(1, brush, new enAnimationType(brush.Type, enBoardAnimationType.DohopDown, 0, brush.IsStuck), brush.PositionRow - 1, brush.PositionCol));
            HelpAnimations.Enqueue(new enAnimation(2, brush, new enAnimationType(brush.Type, enBoardAnimationType.DohopDown, 0, brush.IsStuck), brush.PositionRow - 2, brush.PositionCol));
            HelpAnimations.Enqueue(new enAnimation(3, brush, new enAnimationType(brush.Type, enBoardAnimationType.DohideDown, 0, brush.IsStuck)));
            HelpAnimations.Enqueue(new enAnimation(4, brush, new enAnimationType(brush.Type, enBoardAnimationType.DestroyUp, 0, false)));
            HelpAnimations.Enqueue(new enAnimation(4, bowman, new enAnimationType(bowman.Type, enBoardAnimationType.DohideUp, 0, bowman.IsStuck)));
            HelpAnimations.Enqueue(new enAnimation(4, brush2, new enAnimationType(brush2.Type, enBoardAnimationType.DestroyDown, 0, false)));
        }
    }

    public enBoardObject GetUnit(char type) {
        return GetUnit(type, 1);
    }

    public enBoardObject GetUnit(char type, int index) {
        for (var i = 0; i < matrix.BoardObjects.Length; i++) {
            for (var j = 0; j < matrix.BoardObjects[i].Length; j++) {
                if (matrix.BoardObjects[i][j].Type == type) {
                    if (index == 1) {
                        return matrix.BoardObjects[i][j];
                    } else {
                        index--;
                    }
                }
            }
        }
        return null;
    }

}

/// <summary>
/// Returns a hard-coded board for each window number from 1 to 16, filling one new enBoardMatrix
/// with a grid of object codes, an array of single-character help types and the status stored in
/// helpEndingGameStatus. Each if block tests window on its own rather than through else-if, but the
/// numbers are distinct, so at most one block runs. The grids put string literals straight into
/// enBoardObject arrays, which compiles only because the language finds an implicit conversion from
/// string to enBoardObject. Every call allocates new arrays for the matched window.
/// </summary>
public class repHelpWindows
{
    /// <summary>
    /// A window outside 1 to 16 matches no block, so BoardObjects, helpTypes and
    /// helpEndingGameStatus are returned exactly as a new enBoardMatrix sets them.
    /// </summary>
    public enBoardMatrix GetMatrix(int window)
    {
        enBoardMatrix matrix = new enBoardMatrix();
        if (window == 1)
        {
            // Every grid here is 3 rows of 5 cells, indexed BoardObjects[row][column]; window 1
            // puts its three codes other than "------" at [1][0], [1][3] and [2][0].
            matrix.BoardObjects = new enBoardObject[][] {
                new enBoardObject[] { "------", "------" ,"------" ,"------" ,"------" },
                new enBoardObject[] { "SQR_A1", "------" ,"------" ,"SNK_A1" ,"------" },
                new enBoardObject[] { "MSE_A1", "------" ,"------" ,"------" ,"------" }
            };
            matrix.helpTypes = new char[] { 'K' };
            matrix.helpEndingGameStatus = Constants.GAME_STATUS_PLAY;
        }
        if (window == 2)
        {
            matrix.BoardObjects = new enBoardObject[][] {
                new enBoardObject[] { "------", "------" ,"------" ,"------" ,"------" },
                new enBoardObject[] { "SNK_A1", "------" ,"------" ,"------" ,"HOG_A1" },
                new enBoardObject[] { "------", "------" ,"------" ,"------" ,"------" }
            };
            matrix.helpTypes = new char[] { 'H', 'K' };
            matrix.helpEndingGameStatus = Constants.GAME_STATUS_PLAY;
        }
        if (window == 3)
        {
            matrix.BoardObjects = new enBoardObject[][] {
                new enBoardObject[] { "PRC_A1", "------" ,"------" ,"------" ,"MSE_A1" },
                new enBoardObject[] { "------", "------" ,"SQR_A1" ,"------" ,"------" },
                new enBoardObject[] { "------", "------" ,"------" ,"SNK_A1" ,"------" }
            };
            matrix.helpTypes = new char[] { 'P' };
            matrix.helpEndingGameStatus = Constants.GAME_STATUS_PLAY;
        }
        if (window == 4)
        {
            matrix.BoardObjects = new enBoardObject[][] {
                new enBoardObject[] { "------", "------" ,"------" ,"------" ,"------" },
                new enBoardObject[] { "------", "------" ,"------" ,"------" ,"------" },
                new enBoardObject[] { "------", "------" ,"------" ,"------" ,"------" }
            };
            // Window 4's grid holds only "------", and this is the one block that never assigns
            // helpTypes, so that field keeps whatever value a new enBoardMatrix holds.
            matrix.helpEndingGameStatus = Constants.GAME_STATUS_PLAY;
        }
        if (window == 5)
        {
            matrix.BoardObjects = new enBoardObject[][] {
                new enBoardObject[] { "------", "------" ,"------" ,"------" ,"------" },
                new enBoardObject[] { "------", "------" ,"SWM_A1" ,"------" ,"SQR_A1" },
                new enBoardObject[] { "------", "------" ,"------" ,"------" ,"------" }
            };
            matrix.helpTypes = new char[] { 'M' };
            // Windows 5, 7, 9, 14, 15 and 16 end with GAME_STATUS_LOST, window 13 ends with
            // GAME_STATUS_WIN, and the other nine end with GAME_STATUS_PLAY.
            matrix.helpEndingGameStatus = Constants.GAME_STATUS_LOST;
        }
        if (window == 6)
        {
            // Window 6 repeats window 5's row 1 with HOG_A1 added at [1][0], adds 'H' to
            // helpTypes, and ends with GAME_STATUS_PLAY instead of LOST.
            matrix.BoardObjects = new enBoardObject[][] {
                new enBoardObject[] { "------", "------" ,"------" ,"------" ,"------" },
                new enBoardObject[] { "HOG_A1", "------" ,"SWM_A1" ,"------" ,"SQR_A1" },
                new enBoardObject[] { "------", "------" ,"------" ,"------" ,"------" }
            };
            matrix.helpTypes = new char[] { 'M', 'H' };
            matrix.helpEndingGameStatus = Constants.GAME_STATUS_PLAY;
        }
        if (window == 7)
        {
            matrix.BoardObjects = new enBoardObject[][] {
                new enBoardObject[] { "SQR_A1", "------" ,"MSE_A1" ,"------" ,"------" },
                new enBoardObject[] { "------", "------" ,"------" ,"------" ,"ALG_A1" },
                new enBoardObject[] { "------", "HOG_A1" ,"------" ,"------" ,"------" }
            };
            matrix.helpTypes = new char[] { 'G' };
            matrix.helpEndingGameStatus = Constants.GAME_STATUS_LOST;
        }
        if (window == 8)
        {
            matrix.BoardObjects = new enBoardObject[][] {
                new enBoardObject[] { "------", "------" ,"------" ,"------" ,"------" },
                new enBoardObject[] { "ALG_A1", "------" ,"SWM_A1" ,"------" ,"MSE_A1" },
                new enBoardObject[] { "------", "------" ,"------" ,"------" ,"------" }
            };
            matrix.helpTypes = new char[] { 'G' };
            matrix.helpEndingGameStatus = Constants.GAME_STATUS_PLAY;
        }
        if (window == 9)
        {
            // Window 9 is window 7 with the code at [1][4] changed from ALG_A1 to WLF_A1 and
            // helpTypes changed from 'G' to 'W'; both windows end as LOST.
            matrix.BoardObjects = new enBoardObject[][] {
                new enBoardObject[] { "SQR_A1", "------" ,"MSE_A1" ,"------" ,"------" },
                new enBoardObject[] { "------", "------" ,"------" ,"------" ,"WLF_A1" },
                new enBoardObject[] { "------", "HOG_A1" ,"------" ,"------" ,"------" }
            };
            matrix.helpTypes = new char[] { 'W' };
            matrix.helpEndingGameStatus = Constants.GAME_STATUS_LOST;
        }
        if (window == 10)
        {
            matrix.BoardObjects = new enBoardObject[][] {
                new enBoardObject[] { "------", "WLF_A1" ,"------" ,"------" ,"------" },
                new enBoardObject[] { "HOG_A1", "------" ,"------" ,"BER_A1" ,"------" },
                new enBoardObject[] { "------", "------" ,"SQR_A1" ,"------" ,"------" }
            };
            matrix.helpTypes = new char[] { 'B' };
            matrix.helpEndingGameStatus = Constants.GAME_STATUS_PLAY;
        }
        if (window == 11)
        {
            // TPP_A1 fills three cells, [1][1], [2][0] and [2][4]; a grid may hold the same code
            // any number of times.
            matrix.BoardObjects = new enBoardObject[][] {
                new enBoardObject[] { "BER_A1", "------" ,"WLF_A1" ,"------" ,"HOG_A1" },
                new enBoardObject[] { "------", "TPP_A1" ,"------" ,"------" ,"------" },
                new enBoardObject[] { "TPP_A1", "------" ,"------" ,"------" ,"TPP_A1" }
            };
            matrix.helpTypes = new char[] { 'T' };
            matrix.helpEndingGameStatus = Constants.GAME_STATUS_PLAY;
        }
        if (window == 12)
        {
            matrix.BoardObjects = new enBoardObject[][] {
                new enBoardObject[] { "TPP_A1", "------" ,"------" ,"------" ,"MSE_A1" },
                new enBoardObject[] { "------", "------" ,"TPP_A1" ,"------" ,"------" },
                new enBoardObject[] { "TPP_A1", "------" ,"------" ,"------" ,"SQR_A1" }
            };
            matrix.helpTypes = new char[] { 'T' };
            matrix.helpEndingGameStatus = Constants.GAME_STATUS_PLAY;
        }
        if (window == 13)
        {
            matrix.BoardObjects = new enBoardObject[][] {
                new enBoardObject[] { "------", "ACG_A1" ,"------" ,"------" ,"------" },
                new enBoardObject[] { "------", "------" ,"------" ,"SQR_A1" ,"------" },
                new enBoardObject[] { "------", "------" ,"------" ,"------" ,"------" }
            };
            matrix.helpTypes = new char[] { 'S', 'A' };
            matrix.helpEndingGameStatus = Constants.GAME_STATUS_WIN;
        }
        if (window == 14)
        {
            // Window 14 is window 13's grid plus MSE_A1 at [2][2].
            matrix.BoardObjects = new enBoardObject[][] {
                new enBoardObject[] { "------", "ACG_A1" ,"------" ,"------" ,"------" },
                new enBoardObject[] { "------", "------" ,"------" ,"SQR_A1" ,"------" },
                new enBoardObject[] { "------", "------" ,"MSE_A1" ,"------" ,"------" }
            };
            // Lowercase 's' is a different char value from the uppercase 'S' in window 13, so any
            // comparison against helpTypes treats the two as distinct.
            matrix.helpTypes = new char[] { 's' };
            matrix.helpEndingGameStatus = Constants.GAME_STATUS_LOST;
        }
        if (window == 15)
        {
            matrix.BoardObjects = new enBoardObject[][] {
                new enBoardObject[] { "------", "SQR_A1" ,"------" ,"------" ,"------" },
                new enBoardObject[] { "------", "------" ,"------" ,"HOG_A1" ,"------" },
                new enBoardObject[] { "------", "------" ,"MSE_A1" ,"------" ,"------" }
            };
            matrix.helpTypes = new char[] { 'H' };
            matrix.helpEndingGameStatus = Constants.GAME_STATUS_LOST;
        }
        if (window == 16)
        {
            // Window 16 keeps SQR_A1 at [1][3] as windows 13 and 14 do, moves ACG_A1 one column
            // right to [0][2] and adds HOG_A1 at [2][1].
            matrix.BoardObjects = new enBoardObject[][] {
                new enBoardObject[] { "------", "------" ,"ACG_A1" ,"------" ,"------" },
                new enBoardObject[] { "------", "------" ,"------" ,"SQR_A1" ,"------" },
                new enBoardObject[] { "------", "HOG_A1" ,"------" ,"------" ,"------" }
            };
            matrix.helpTypes = new char[] { 'H' };
            matrix.helpEndingGameStatus = Constants.GAME_STATUS_LOST;
        }
        // Returned whether or not a block matched, so the caller gets no separate signal for an
        // unknown window number.
        return matrix;
    }
}

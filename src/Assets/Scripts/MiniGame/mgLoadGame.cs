using UnityEngine;

// MiniGame Load Game
public class mgLoadGame
{
    private GameData GameDataInstance = null;
    private enBoardMatrix GDI_Matrix = null;
    private enBoardObject[][] GDIMat_BoardObjects = null;

    //for actual levels
    private repLevels levelsRepository = new repLevels();

    public mgLoadGame()
    {
    }

    // initializes variables to load a level from the packages or resource file
    public void LoadLevel(int packageId, int levelId)
    {
        GameDataInstance = GameData.Instance;       // shortcu GameData

        // The data is read per load from the repository, not cached in the constructor.
        GDI_Matrix = levelsRepository.GetLevelMatrix(packageId, levelId);

        GameDataInstance.Matrix = GDI_Matrix;       // shortcut GameDataInstance.Matrix
        GDIMat_BoardObjects = GDI_Matrix.BoardObjects;

        // initialize board objects : add to list, update corresponsing matrix index row and column and remove useless obstacles
        InitializeBoardObjects();
        // This runs after InitializeBoardObjects, so the one history entry holds the board with
        // positions set and obstacles already taken out.
        PrepareMatrixHistory();

        // Runners of the previous level are dropped. Pieces of the new board register again when
        // placed.
        MicroAnimationsManager.Instance.ClearRunners();
        GameDataInstance.AnimationsManager.WorldAnimations.Clear();

        GameDataInstance.GameStatus = Constants.GAME_STATUS_PLAY;

        // animation initializations
        GameDataInstance.flagAnimateLevelLoad = true;
        GameDataInstance.LevelFailedType = Constants.LEVEL_FAILED_NONE;
        GameDataInstance.flagAnimateLevelEnd = false;
        GameDataInstance.isImprovedScore = false;
    }

    // to be used in level load, after matrix initialized
    public void PrepareMatrixHistory()
    {
        GameDataInstance.MatrixHistory.Clear();
        GameDataInstance.MatrixHistory.Push();
    }


    private void InitializeBoardObjects()
    {
        // The rows are jagged, and each may have its own length.
        for (int rowIdx = 0; rowIdx < GDIMat_BoardObjects.Length; rowIdx++)
        {
            for (int colIdx = 0; colIdx < GDIMat_BoardObjects[rowIdx].Length; colIdx++)
            {
                enBoardObject boardObject = GDIMat_BoardObjects[rowIdx][colIdx];
                boardObject.PositionRow = rowIdx;       // update row
                boardObject.PositionCol = colIdx;       // update column

                // we are loading a szoneTransition, so we shoould know the color
                if (boardObject.Type == '^' && boardObject.TypeTextureOffset == 1)
                {
                    // we can guess the color by asking surface what type it is
                    enSurface surface = preloadGame.Instance.surface;
                    // The surface grid is larger than the board. The board sits at idxBoardX /
                    // idxBoardY inside it.
                    enBoardObject surfaceObj = surface.surfaceObjects[rowIdx + surface.idxBoardY][colIdx + surface.idxBoardX];
                    boardObject.TypeTextureOffset = surfaceObj.TypeTextureOffset;
                }

                // add normal objects to list
                if (boardObject.Type != '-')
                {
                    GDI_Matrix.SortedBoardObjects.Add(boardObject);
                }

                // remove useless obstacles and add to special "obstacles" list
                if (boardObject.IsObstacle)
                {
                    // The cell gets the shared empty object of that cell, so the matrix holds no
                    // obstacle. The obstacle lives on in BoardObstacles.
                    GDIMat_BoardObjects[rowIdx][colIdx] = enBoardMatrix.EmptyObjects[rowIdx][colIdx];

                    // This undoes the Add just above. For a '-' obstacle nothing was added, and
                    // List.Remove then simply returns false.
                    GDI_Matrix.SortedBoardObjects.Remove(boardObject);

                    GDI_Matrix.BoardObstacles.Add(boardObject);
                }
            }
        }

        // The list is sorted once after all adds, in the order that enBoardObject's own comparison
        // gives.
        GDI_Matrix.SortedBoardObjects.Sort();
    }

}

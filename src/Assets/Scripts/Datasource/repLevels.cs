/*
 * Builds a level's board from its package's text asset by skipping to that level's lines, then
 * splitting ROWS lines on commas into COLS objects each, and finally attaching repLevelsScore's
 * values.
 */
using System;
using System.IO;
using UnityEngine;

public class repLevels
{
    public enBoardMatrix GetLevelMatrix(int packageId,int levelId)
    {
        enBoardMatrix matrix = new enBoardMatrix();
        matrix.BoardObjects = new enBoardObject[Constants.ROWS][];
        TextAsset textAsset = BaseCamera.Instance.GetLevelsAsset(packageId);
        using (TextReader r = new StringReader(textAsset.text))
        {
            // Skips (levelId-1)*7+1 lines: level 1 skips 1, level 2 skips 8.
            for(int i = 0;i<=(levelId-1)*7;i++)
            {
                r.ReadLine();
            }
            for(int i = 0;i<Constants.ROWS;i++)
            {
                matrix.BoardObjects[i] = new enBoardObject[Constants.COLS];
                var Line = r.ReadLine();
                var words = Line.Split(',');
                for (int j = 0; j < Constants.COLS; j++)
                {
                    matrix.BoardObjects[i][j] = new enBoardObject(words[j]);
                }
            }
        }
        matrix.scoreDef = repLevelsScore.GetScoreDef(packageId, levelId);
        return matrix;
    }
}

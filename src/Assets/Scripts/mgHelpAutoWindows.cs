/// <summary>
/// Picks which tutorial help windows to show for the current board. It reads the ids already
/// approved from PlayerPrefs and takes the window sequence for GameData's current package. It keeps
/// each window that is not yet approved and whose required help types all appear among the board's
/// objects or obstacles. ApproveWindow appends an id to that stored list, so later builds skip it.
/// The PlayerPrefs key and GameData.Instance are the state these methods share.
/// </summary>
public class mgHelpAutoWindows
{
    /// <summary>
    /// The PlayerPrefs entry holds approved window ids as one comma-separated string, such as
    /// "3,7".
    /// </summary>
    public const string key = "approved-helpwins";

    private repHelpWindows repHelp;

    public mgHelpAutoWindows()
    {
        repHelp = new repHelpWindows();
    }

    /// <summary>
    /// Returns the qualifying ids in sequence order, or null when none qualify, so callers must
    /// handle null.
    /// </summary>
    public int[] TryBuildTutorial()
    {
        int[] approvedWindows = getListOfApprovedWindows();
        int[] packageSequenceWindow = getListOfPackageSequenceWindow();

        return BuildTutorialWindowSequence(approvedWindows, packageSequenceWindow);
    }

    private int[] BuildTutorialWindowSequence(int[] approvedWindows, int[] packageSequenceWindow)
    {
        int count = 0;
        // The array is sized for the case where every sequence window qualifies; only the first
        // count slots get filled.
        int[] windows = new int[packageSequenceWindow.Length];
        for (int j = 0; j < packageSequenceWindow.Length; j++)
        {
            int windowId = packageSequenceWindow[j];

            bool alreadyApproved = isAlreadyApproved(approvedWindows, windowId);
            if (!alreadyApproved)
            {
                char[] requiredTypes = repHelp.GetMatrix(windowId).helpTypes;

                bool windowOK = true;
                // A null helpTypes array means the window has no requirement and qualifies;
                // otherwise the loop stops at the first type missing from the board.
                for (int i = 0; (requiredTypes != null && (windowOK && i < requiredTypes.Length)); ++i)
                {
                    bool isTypeContained = isTypeContainedInBoard(requiredTypes[i]);

                    if (!isTypeContained)
                        windowOK = false;
                }

                if (windowOK)
                {
                    windows[count] = windowId;
                    count++;
                }
            }
        }

        // The result is trimmed to count; for example, a sequence {1,2,3} where 2 is approved and
        // 3 needs an absent type yields {1}.
        if (count > 0)
        {
            int[] WindowsToApprove = new int[count];
            for (int i = 0; i < count; i++)
            {
                WindowsToApprove[i] = windows[i];
            }
            return WindowsToApprove;
        }

        return null;
    }

    private bool isAlreadyApproved(int[] approvedWindows, int windowId)
    {
        // A null list (no stored key) counts as nothing approved.
        for (int j = 0; (approvedWindows != null && j < approvedWindows.Length); j++)
        {
            if (approvedWindows[j] == windowId)
            {
                return true; 
            }

        }

        return false;
    }

    /// <summary>
    /// The type character is checked against the sorted board objects first, then against the
    /// obstacles.
    /// </summary>
    private bool isTypeContainedInBoard(char type)
    {
        for (int i = 0; i < GameData.Instance.Matrix.SortedBoardObjects.Count; i++)
        {
            if (GameData.Instance.Matrix.SortedBoardObjects[i].Type == type)
                return true;
        }

        for (int i = 0; i < GameData.Instance.Matrix.BoardObstacles.Count; i++)
        {
            if (GameData.Instance.Matrix.BoardObstacles[i].Type == type)
                return true;
        }

        return false;
    }

    private int[] getListOfPackageSequenceWindow()
    {
        // Package ids 1 to 3 use their own sequences; any other value, including 0 or negatives,
        // falls back to sequence 4.
        if (GameData.Instance.packageId == 1)
        {
            return Constants.GetHelpSequence(1).windows;
        }
        else if (GameData.Instance.packageId == 2)
        {
            return Constants.GetHelpSequence(2).windows;
        }
        else if (GameData.Instance.packageId == 3)
        {
            return Constants.GetHelpSequence(3).windows;
        }
        else
        {
            return Constants.GetHelpSequence(4).windows;
        }
    }

    private int[] getListOfApprovedWindows()
    {
        int[] windows = null;

        try
        {
            string keyvalue = string.Empty;
            // When the key is absent, windows stays null; parse errors are logged and not thrown.
            if (UnityEngine.PlayerPrefs.HasKey(key))
            {
                keyvalue = UnityEngine.PlayerPrefs.GetString(key);

                string[] tokens = keyvalue.Split(',');

                windows = new int[tokens.Length];
                for (int i = 0; i < tokens.Length; i++)
                {
                    windows[i] = int.Parse(tokens[i]);
                }
            }
        }
        catch (System.Exception e){

            PxLogger.Log("cannot load key:approved-helpwins");
        }

        return windows;
    }

    public void ApproveWindow(int windowId)
    {
        try
        {
            // The stored list is reread on each call, so an id already present returns early and
            // is never duplicated.
            int[] approvedWindows = getListOfApprovedWindows();

            //verifica se esta janela ja nao esta aprovada
            for (int j = 0; (approvedWindows != null && j < approvedWindows.Length); j++)
            {
                if (approvedWindows[j] == windowId)
                {
                    return;
                }
            }

            // The list grows by one, keeping existing ids in order and appending the new one; for
            // example, "3,7" plus 9 becomes "3,7,9".
            int size = 1;
            if (approvedWindows != null)
                size = approvedWindows.Length + 1;

            int[] newWindowList = new int[size];

            for (int j = 0; (approvedWindows != null && j < approvedWindows.Length); j++)
            {
                newWindowList[j] = approvedWindows[j];
            }

            newWindowList[size - 1] = windowId;

            // Commas go only between entries, so the Split in getListOfApprovedWindows reads back
            // the same ids.
            string keyvalue = string.Empty;
            for (int i = 0; i < newWindowList.Length; ++i)
            {
                if (i != 0) keyvalue += ",";
                keyvalue += newWindowList[i].ToString();
            }

            UnityEngine.PlayerPrefs.SetString(key, keyvalue);
        }
        catch (System.Exception e)
        {

            PxLogger.Log("cannot save key:approved-helpwins");
        }
    }

    public void PrintWindows(int[] windows)
    {

        // A null result from TryBuildTutorial is accepted here and ignored.
        if (windows == null)
            return;

        string keyvalue = string.Empty;
        for (int i = 0; i < windows.Length; ++i)
        {
            keyvalue += windows[i].ToString() + ",";
        }

    }
}

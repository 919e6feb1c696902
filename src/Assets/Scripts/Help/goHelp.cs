/*
 * Runs the in-game help popup. Show takes a sequence of help windows. For each window, ShowWindow
 * gets a board matrix from repHelpWindows, spawns its pieces under Root, queues their animations
 * in mgHelpWindows and starts the Run coroutine. Every frame, Update keeps the buttons off while
 * anything still animates; once all is still, it plays the win or lose overlay once and then
 * enables the OK button. HandleUserTouchObject uses the raycast that Main stores in GameData to
 * handle close, OK and restart. Hide destroys every spawned piece, so each window builds its board
 * again from scratch.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class goHelp : MonoBehaviour
{
    /// <summary>
    /// Start sets this to the running instance; Main's back key and HandleUserTouchObject reach the
    /// popup through it.
    /// </summary>
    public static goHelp Instance = null;

    /// <summary>
    /// Holds every result of BuildMiniBoard for the current window, including null entries for
    /// pieces with nothing to render; Hide destroys the non-null ones and empties the list.
    /// </summary>
    private List<GameObject> lstInstantiated = new List<GameObject>();

    private GameObject Root;

    private repHelpWindows repHelp;
    private mgHelpWindows mgHelpWindows;

    /// <summary>
    /// The current window's board: BuildMiniBoard spawns from it, checkActiveAnimations scans it
    /// and PlayEndingAnimations reads its ending status.
    /// </summary>
    private enBoardMatrix matrix;

    /// <summary>
    /// Index into sequence.windows; Show resets it to 0 and the OK button advances it by one.
    /// </summary>
    private int sequenceId;

    private enHelpSequence sequence;
    private GameObject Help_button_close;
    private GameObject Help_button_ok;
    private GameObject Help_button_restart;
    private GameObject HelpParent;

    //enable buttons only when all animations are done
    private bool animatedEnding;
    private GameObject Help_area_text;
    private GameObject Help_win;
    private GameObject Help_lose;

    /// <summary>
    /// Expected to hold one texture per package; ShowWindow indexes it by packageId - 1.
    /// </summary>
    public Texture[] helpTexts;
    private GameObject obj_Shadow;
    /// <summary>
    /// Set by the restart button so Run plays the small popup animation even on the first window;
    /// Run clears it after one use.
    /// </summary>
    private bool isRestart;

    // Use this for initialization
    public void Start()
    {
        goHelp.Instance = this;
        // The shadow is a sibling under the parent object; Hide switches it off without a null
        // check, so it has to be found here.
        this.obj_Shadow = mgUnityUtils.FindChild(this.gameObject.transform.parent.gameObject, "BG_packageMenu_shadow");
        this.obj_Shadow.SetActive(false);
        // The helpers are created once; a repeated Start keeps the existing ones.
        if (this.repHelp == null)
        {
            this.repHelp = new repHelpWindows();
        }
        if (this.mgHelpWindows == null)
        {
            this.mgHelpWindows = new mgHelpWindows();
        }
        this.isRestart = false;
        this.Help_area_text = mgUnityUtils.FindChild(this.gameObject, "Help_area text");
        this.Help_button_close = mgUnityUtils.FindChild(this.gameObject, "Help_button_close");
        this.Help_button_ok = mgUnityUtils.FindChild(this.gameObject, "Help_button_ok");
        this.Help_button_restart = mgUnityUtils.FindChild(this.gameObject, "Help_button_restart");
        this.Help_win = mgUnityUtils.FindChild(this.gameObject, "Help_win");
        this.Help_lose = mgUnityUtils.FindChild(this.gameObject, "Help_lose");


        this.HelpParent = this.gameObject.transform.parent.gameObject;
        this.Root = mgUnityUtils.FindChild(this.gameObject, "Root");

        // Starts hidden; because Hide deactivates this object, Update does not run until
        // ShowWindow activates it.
        this.Hide();
    }

    public void showBackground()
    {
        if (this.obj_Shadow != null)
        {
            this.obj_Shadow.SetActive(true);
            // Gray tint with alpha about 0.37, which dims the view behind the popup.
            this.obj_Shadow.renderer.material.color = new Color(0.50196078f, 0.50196078f, 0.50196078f, 0.36862746f);
        }
    }

    public void Show(enHelpSequence sequence)
    {
        // An empty sequence returns at once and leaves the current sequence, index and visibility
        // unchanged.
        if (sequence.windows.Length == 0)
        {
            //someone is forcing us to display a help but no windows are specified
            return;
        }
        this.sequence = sequence;
        this.sequenceId = 0;

        this.ShowWindow();
    }

    /// <summary>
    /// Switching windows calls Hide before this, so the previous window's pieces are destroyed
    /// before new ones are added to lstInstantiated.
    /// </summary>
    private void ShowWindow()
    {
        this.obj_Shadow.SetActive(true);
        //we construct the board for the visualization
        this.matrix = this.repHelp.GetMatrix(this.sequence.windows[this.sequenceId]);

        this.gameObject.SetActive(true);
        // These GameData flags let BaseCamera.OnApplicationPause and Main's back key tell that
        // help is open.
        GameData.Instance.isGUILayerActive = true;
        GameData.Instance.IsHelpDisplayed = true;
        // Cleared so that Update plays the ending overlay once for this window.
        this.animatedEnding = false;

        // nu e necesar, dar sa fie
        mgUnityUtils.getSafeSharedMaterial(this.Help_win).color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
        mgUnityUtils.getSafeSharedMaterial(this.Help_lose).color = new Color(1.0f, 1.0f, 1.0f, 0.0f);

        this.BuildMiniBoard();
        this.mgHelpWindows.StartAnimation(this.sequence.windows[this.sequenceId],this.matrix);

        this.EnableButtons(false);
        // Package 1 uses helpTexts[0], package 2 uses helpTexts[1], and so on.
        this.Help_area_text.renderer.sharedMaterial.mainTexture = this.helpTexts[GameData.Instance.packageId - 1];
        this.StartCoroutine("Run");

    }

    /// <summary>
    /// The full popup animation, a menu fade-out and the shadow are used only on the first window
    /// of a fresh sequence; restarts and later windows get the small animation. After
    /// DELAY_FROM_WINDOW_OPEN it starts only the head of HelpAnimations. A head that carries a
    /// delay is a wait entry: it is dequeued, the coroutine waits that many seconds and then starts
    /// the new head, so a head with delay 0.5 gives a half-second pause before the next entry
    /// plays.
    /// </summary>
    public IEnumerator Run()
    {
        if ((this.sequenceId == 0) && (!this.isRestart))
        {
            //only for the first window in the sequence
            if (Menu_inGameLogic.Instance != null)
            {
                Menu_inGameLogic.Instance.AnimateFadeOut();
            }
            this.showBackground();
            this.animation.Play("ANM_help_window_popup");
        }
        else {
            //idle animation
            this.animation.Play("ANM_help_window_popup_small");
        }
        // The restart flag covers only this one run.
        this.isRestart = false;

        yield return new WaitForSeconds(mgHelpWindows.DELAY_FROM_WINDOW_OPEN);

        //start all the animations
        if (mgHelpWindows.HelpAnimations.Count>0)
        {
            //we peek to be sure that it has no delay
            enAnimation a = mgHelpWindows.HelpAnimations.Peek();
            if (a.delay.delayTime!=0f)
            {
                //dequeue it because we are waiting
                mgHelpWindows.HelpAnimations.Dequeue();
                
                //any kind of waiting
                yield return new WaitForSeconds(a.delay.delayTime);

                //after our wait our first animation should be updated
                a = mgHelpWindows.HelpAnimations.Peek();

            }

            //reset the waiting so nobody will override our plans
            goAnimationEvents.isWaiting = false;

            // Only the head is started here; this coroutine starts no other queue entries.
            a.boardObject.scriptBoardObject.mgAnimations.StartAnimation(a);
        }
        


    }





    /// <summary>
    /// Instanciate units and trees from the REP context
    /// </summary>
    private void BuildMiniBoard()
    {
        // Walks the jagged matrix row by row and stores each cell's row and column on its object
        // before spawning it.
        for (int rowI=0; rowI< this.matrix.BoardObjects.Length; rowI++)
        {
            for (int colI=0; colI< this.matrix.BoardObjects[rowI].Length; colI++)
            {
                enBoardObject boardObject = this.matrix.BoardObjects[rowI][colI];
                boardObject.PositionRow = rowI;
                boardObject.PositionCol = colI;

                GameObject instantiation = preloadGame.Instance.InstantiateBoardObject(rowI, colI, boardObject);
                if (instantiation != null)
                {
                    instantiation.transform.parent = this.Root.transform;
                    // '^' cells carry a goTree and all others a goBoardObject; either way the
                    // object is flagged as a help object and placed for the help view.
                    if (boardObject.Type == '^')
                    {
                        goTree treeScript = instantiation.GetComponent<goTree>();
                        treeScript.IsHelpObject = true;
                        treeScript.UpdateHelpTransformPosition();
                    }
                    else
                    {


                        goBoardObject boScript = instantiation.GetComponent<goBoardObject>();
                        boScript.IsHelpObject = true;
                        boScript.initPlaneParams();
                        boScript.UpdateHelpTransformPosition();

                    }

                }
                //if the instantiation is null the object is not renderable an animation may be still presend (or a movement/rotation)
                //Animation anyway
                this.lstInstantiated.Add(instantiation);
            }
        }

    }

    #region - Animations help -

    /// <summary>
    /// True while anything still moves: a non-empty HelpAnimations queue, any board piece whose
    /// animation manager is playing, or either overlay animation. Cells whose object, script or
    /// manager is null are skipped.
    /// </summary>
    public bool checkActiveAnimations()
    {
        if (mgHelpWindows.HelpAnimations.Count>0)
        {
            return true;
        }
        for (int i = 0; i <  this.matrix.BoardObjects.Length;i++)
        {
            for (int j = 0; j<  this.matrix.BoardObjects[i].Length; j++ )
            {
                enBoardObject boardObject = this.matrix.BoardObjects[i][j];
                if (boardObject != null && boardObject.scriptBoardObject != null && boardObject.scriptBoardObject.mgAnimations != null && boardObject.scriptBoardObject.mgAnimations.isPlaying())
                {
                    return true;
                }
            }
        }
        if (this.Help_win.animation.isPlaying)
        {
            return true;
        }
        if (this.Help_lose.animation.isPlaying)
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// Runs at most once per window. It plays the overlay that matches helpEndingGameStatus with
    /// WrapMode.Once, so the clip stops by itself, and returns true only when it started one. A
    /// status that is neither win nor lost still uses up the single try and returns false, so
    /// Update enables the buttons in that same frame.
    /// </summary>
    public bool PlayEndingAnimations()
    {
        if (this.animatedEnding == false)
        {
            this.animatedEnding = true;
            //we never do both at the same time
            if (this.matrix.helpEndingGameStatus == Constants.GAME_STATUS_WIN)
            {
                this.Help_win.animation["ANM_help_window_lose"].wrapMode = WrapMode.Once;
                this.Help_win.animation.Play("ANM_help_window_lose");
            }
            else
            {
                if (this.matrix.helpEndingGameStatus == Constants.GAME_STATUS_LOST)
                {
                    this.Help_lose.animation["ANM_help_window_lose"].wrapMode = WrapMode.Once;
                    this.Help_lose.animation.Play("ANM_help_window_lose");
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
        return false;

    }


    /// <summary>
    /// Only a true argument does anything, which is to play the OK button animation; Update calls
    /// this every frame.
    /// </summary>
    public void EnableButtons(bool enabled)
    {
        if (enabled)
        {
            this.Help_button_ok.animation.Play("ANM_help_window_OK");
            
        }
        

    }

    #endregion

    /// <summary>
    /// Deactivates the popup, clears both GameData flags, hides the shadow and destroys the spawned
    /// pieces. The list is emptied at the end, so a second call destroys nothing.
    /// </summary>
    public void Hide()
    {

        this.gameObject.SetActive(false);
        GameData.Instance.isGUILayerActive = false;
        GameData.Instance.IsHelpDisplayed = false;
        this.obj_Shadow.SetActive(false);

        if (this.lstInstantiated == null)
        {
            return;
        }

        for (int i = 0; i < this.lstInstantiated.Count; i++)
        {
            GameObject lstObject = this.lstInstantiated[i];
            if (lstObject != null)
            {
                GameObject.Destroy(lstObject);
            }
        }

        this.lstInstantiated.Clear();
    }

    #region - Internal methods -

    /// <summary>
    /// Trace: while anything animates, the buttons stay off. When all stops, the overlay starts and
    /// the buttons stay off; on the next frames the overlay counts as active. Once it ends,
    /// animatedEnding is already true, so the buttons come on. Touch handling runs every frame
    /// regardless.
    /// </summary>
    void Update()
    {
        if (this.checkActiveAnimations())
        {
            this.EnableButtons(false);
        }
        else
        {
            bool ended=false;
            if (this.animatedEnding == false)
            {
                ended = this.PlayEndingAnimations();
            }
            if (ended)
            {
                this.EnableButtons(false);
            }
            else
            {
                this.EnableButtons(true);
            }
        }
        this.HandleUserTouchObject();
    }


    /// <summary>
    /// Reacts only to a touch that began this frame, and not while the popup's own animation plays.
    /// Hits are tested against the raycast that Main.Update computed from the same input.
    /// </summary>
    public void HandleUserTouchObject()
    {

        if (!GameData.Instance.IsHelpDisplayed)
        {
            return;
        }
        if (goHelp.Instance.animation.isPlaying)
        {
            return;
        }
		
	    if (GameData.Instance.input!= null && GameData.Instance.input.InputTouchPhase == TouchPhase.Began)
	    {



            // Check if the Help Window menu is been touched

            if (GameData.Instance.inputRaycastResult && this.Help_button_close == GameData.Instance.inputRaycastHit.transform.gameObject)
            {
                // The window is recorded as approved in HelpAutoWindows before the help closes.
                GameData.Instance.HelpAutoWindows.ApproveWindow(this.sequence.windows[this.sequenceId]);

                // Brings back the in-game menu with its fade-in when it exists, otherwise through
                // the GUI holder.
                if (Menu_inGameLogic.Instance != null){
					Menu_inGameLogic.Instance.AnimateFadeIn();
				}
                else
                {
                    Main.GUIHolder.ShowInGameMenu();
                }

                this.Hide();
                this.Dispose();
            }
            else if (GameData.Instance.inputRaycastResult && this.Help_button_ok == GameData.Instance.inputRaycastHit.transform.gameObject)
            {
                GameData.Instance.HelpAutoWindows.ApproveWindow(this.sequence.windows[this.sequenceId]);

                //next window if there are any
                if (this.sequenceId + 1 < this.sequence.windows.Length)
                {
                    //there are more windows
                    this.sequenceId = this.sequenceId + 1;
                    this.Hide();
                    this.ShowWindow();
                }
                else
                {
                    if (Menu_inGameLogic.Instance != null){
					    Menu_inGameLogic.Instance.AnimateFadeIn();
						}
					else{
                    	Main.GUIHolder.ShowInGameMenu();
                }
                    this.Hide();
                    this.Dispose();
                }



            }
            else if (GameData.Instance.inputRaycastResult && this.Help_button_restart == GameData.Instance.inputRaycastHit.transform.gameObject)
            {
                // sequenceId stays the same, so the same window is built again with the small
                // animation.
                this.isRestart = true;
                this.Hide();
                this.ShowWindow();
            }




        }
    }
    #endregion

    /// <summary>
    /// Hides the popup and its shadow; both close paths call it right after Hide.
    /// </summary>
    public void Dispose()
    {
        this.Hide();
        if (this.obj_Shadow!= null)
        {
            this.obj_Shadow.SetActive(false);
        }
    }


}

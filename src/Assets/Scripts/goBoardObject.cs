/*
 * Drives the on-board view of one enBoardObject. It finds the Plane, SubPlane and PF_Character
 * children and builds the ball, sound, animation and micro-animation helpers. Each frame it turns
 * the model's row and column into a world position and picks sprite-sheet offsets for the
 * character material. _Init, run from Start, must come before Update, because Update and the
 * texture methods read planeCharacter, animations and mgAnimations, which _Init creates. Touch
 * input goes from HandleUserTouchObject, which records this object's cell as the move source in
 * GameData.Instance.Move, to Move, which gives the swipe direction to the rules engine. Grid
 * snapping waits while animations play, and dead objects are moved off the board once their
 * animations end.
 */
using UnityEngine;

public class goBoardObject : MonoBehaviour
{
    //
    public enBoardObject boardObject;
    //
    public GameObject plane;
    public GameObject planeCharacter;
    public GameObject subPlane;
    public GameObject subPlaneCharacter;
    public Animation animations;
    public Animation animationsCharacter;
    /// <summary>
    /// Offset last computed by UpdateTextureOffset; ClearTextureOffset puts the material back to
    /// it.
    /// </summary>
    private Vector2 defaultTextureOffset;
    /// <summary>
    /// When set, the object is placed with the help-screen formulas in UpdateHelpTransformPosition
    /// instead of the board ones. _Init then also skips the first board placement and the acorn
    /// entry animation.
    /// </summary>
    public bool IsHelpObject;
    private Texture treeTexture;
    //
    public mgCharacterBall mgBall;
    public mgCharacterSounds mgSounds;
    public mgCharacterAnimations mgAnimations;
    public mgMicroAnimations mgMicroAnimations;
    //
    private bool isInOneSwipe;

    //
    public void initPlaneParams()
    {
        // Plane must exist, because its Animation component and its PF_Character child are read
        // below. SubPlane is optional, so subPlaneCharacter stays null when it is absent.
        plane = mgUnityUtils.FindChild(this.gameObject, "Plane");
        planeCharacter = mgUnityUtils.FindChild(plane, "PF_Character");
        subPlane = mgUnityUtils.FindChild(this.gameObject, "SubPlane");
        if (subPlane != null)
        {
            subPlaneCharacter = mgUnityUtils.FindChild(subPlane, "PF_Character");
        }
        //
        animations = plane.GetComponent<Animation>();
        animationsCharacter = planeCharacter.GetComponent<Animation>();
        //
        mgAnimations = new mgCharacterAnimations(this);
        //
        if (boardObject.isMovable)
        {
            // Only movable objects get a ball, which is switched to its character form at once.
            // mgAnimations was built only after animations was assigned, because its constructor
            // reads go.animations to decide whether to create RollAnimations.
            mgBall = new mgCharacterBall(this);
            mgBall.BecomeCharacter();
        }
    }

    //
    void Start()
    {
        // _Init is public as well and returns without doing anything while boardObject is null.
        _Init();
    }

    //
    public void _Init()
    {
        // An object with no model is left with no helpers and no placement.
        if (boardObject == null)
        {
            return;
        }
        //
        boardObject.UnityGameObject = this.gameObject;
        //
        initPlaneParams();
        //
        if (boardObject.isMovable)
        {
            // Micro-animations exist only for movable objects; their animationPhase drives the
            // alligator, snake and blinking texture fixes.
            this.mgMicroAnimations = new mgMicroAnimations();
            this.mgMicroAnimations.Init(this);
        }
        //
        //  Sounds
        mgSounds = new mgCharacterSounds(this);
        //
        UpdateTextureOffset();
        //
        if (IsHelpObject)
        {
        }
        else
        {
            UpdateTransformPosition();
        }
        //
        if (!IsHelpObject && boardObject.Type == 'A')
        {
            // Acorns ('A') play their entry animation on the plane.
            // mgCharacterAnimations.isPlaying ignores plane animations for this type.
            animations.Play("ANIM_acorn_initialMove");
        }
    }

    //
    public void _InitTextureOffsets()
    {
        // Resets the character sheet to column 0 with a row offset of 0.75.
        planeCharacter.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, 0.75f));
    }

    //
    public void RefreshTextureOffset()
    {
        // Y keeps the row the material shows now. X picks a column from TypeTextureOffset in steps
        // of 0.25, so 3 gives 0.50; any value outside 1 to 4 gives 0.
        float textureOffsetY = planeCharacter.renderer.material.mainTextureOffset.y;
        float textureOffsetX = 0.0f;
        //
        if (boardObject.TypeTextureOffset == 1)
        {
            textureOffsetX = 0.0f;
        }
        else if (boardObject.TypeTextureOffset == 2)
        {
            textureOffsetX = 0.25f;
        }
        else if (boardObject.TypeTextureOffset == 3)
        {
            textureOffsetX = 0.50f;
        }
        else if (boardObject.TypeTextureOffset == 4)
        {
            textureOffsetX = 0.75f;
        }
        //
        if (boardObject.isMovable && boardObject.IsStuck)
        {
            // A stuck movable object shows the cell at (0.75, 0.25) whatever its type column. The
            // alligator and snake fixes run after this and may replace the offset again for their
            // types.
            textureOffsetX = 0.75f;
            textureOffsetY = 0.25f;
        }
        //
        planeCharacter.renderer.material.SetTextureOffset("_MainTex", new Vector2(textureOffsetX, textureOffsetY));
        //
        this.FixAligatorInSwampTextures();
        //
        this.FixSnakeFullTextures();
    }
    /// <summary>
    /// Alligators ('G') use row 0.25 when their cell is also listed in BoardObstacles and row 0.75
    /// otherwise. Micro-animation phase 1 selects column 0.25 and phases 0 and 2 select column 0,
    /// so phase 1 on an obstacle gives (0.25, 0.25). Any other phase leaves the offset as it is.
    /// </summary>
    private void FixAligatorInSwampTextures()
    {
        if (boardObject == null || boardObject.Type != 'G')
        {
            return;
        }
        //
        Vector2 textureOffset = planeCharacter.renderer.material.mainTextureOffset;
        //
        //
        if (IsStandingOnObstacle())
        {
            if (mgMicroAnimations.animationPhase == 0 || mgMicroAnimations.animationPhase == 2)
            {
                planeCharacter.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, 0.25f));
            }
            //
            if (mgMicroAnimations.animationPhase == 1)
            {
                planeCharacter.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.25f, 0.25f));
            }
        }
        else
        {
            if (mgMicroAnimations.animationPhase == 0 || mgMicroAnimations.animationPhase == 2)
            {
                planeCharacter.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, 0.75f));
            }
            //
            if (mgMicroAnimations.animationPhase == 1)
            {
                planeCharacter.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.25f, 0.75f));
            }
        }
    }

    //
    public void FixBlinkingStopUnexpectedly()
    {
        // Once micro-animation phase 1 has lasted more than half a second since
        // animationPhaseChangeTime, the offsets are rebuilt through RefreshTextureOffset. For
        // example, a phase change at 10.0 s triggers this on every frame from just after 10.5 s
        // while the phase stays 1.
        if (this.mgMicroAnimations != null && this.mgMicroAnimations.animationPhase == 1 && (Time.time - this.mgMicroAnimations.animationPhaseChangeTime > 0.5f))
        {
            this.RefreshTextureOffset();
        }
    }

    //
    public void FixSnakeFullTextures()
    {
        //
        if (boardObject == null)
        {
            return;
        }

        // Only snakes ('K') are handled here.
        if (boardObject.Type != 'K')
        {
            return;
        }
        //
        if (animations.isPlaying || this.mgAnimations.RollAnimations.Count != 0 || GameData.Instance.AnimationsManager.WorldAnimations.Count != 0)
        {
            // Skipped while the plane animation plays or while this object's roll queue or the
            // world animation queue holds entries, so the frames of a running animation are not
            // replaced.
            return;
        }
        //
        Vector2 textureOffset = planeCharacter.renderer.material.mainTextureOffset;
        //
        //
        if( boardObject.RemainingInteractions == 0 )
        {
            // Uses the same grid as the alligator: row 0.25 once RemainingInteractions reaches 0
            // and row 0.75 otherwise, with column 0.25 only in micro-animation phase 1.
            if (mgMicroAnimations.animationPhase == 0 || mgMicroAnimations.animationPhase == 2)
            {
                planeCharacter.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, 0.25f));
            }
            //
            if (mgMicroAnimations.animationPhase == 1)
            {
                planeCharacter.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.25f, 0.25f));
            }
        }
        else
        {
            if (mgMicroAnimations.animationPhase == 0 || mgMicroAnimations.animationPhase == 2)
            {
                planeCharacter.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.0f, 0.75f));
            }
            //
            if (mgMicroAnimations.animationPhase == 1)
            {
                planeCharacter.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.25f, 0.75f));
            }
        }
        //
    }

    //
    public void UpdateTextureOffset()
    {
        // Picks the column the same way as RefreshTextureOffset, but without the stuck override or
        // the type fixes. The result is also stored as defaultTextureOffset.
        float textureOffsetY = planeCharacter.renderer.material.mainTextureOffset.y;
        float textureOffsetX = 0.0f;
        //
        if (boardObject.TypeTextureOffset == 1)
        {
            textureOffsetX = 0.0f;
        }
        else if (boardObject.TypeTextureOffset == 2)
        {
            textureOffsetX = 0.25f;
        }
        else if (boardObject.TypeTextureOffset == 3)
        {
            textureOffsetX = 0.50f;
        }
        else if (boardObject.TypeTextureOffset == 4)
        {
            textureOffsetX = 0.75f;
        }
        //
        planeCharacter.renderer.material.SetTextureOffset("_MainTex", new Vector2(textureOffsetX, textureOffsetY));
        //
        defaultTextureOffset = new Vector2(textureOffsetX, textureOffsetY);
    }

    //
    public void ClearTextureOffset()
    {
        // Restores the saved offset and an opaque white tint, which undoes the zero alpha set by
        // HideCharacter.
        planeCharacter.renderer.material.SetTextureOffset("_MainTex", defaultTextureOffset);
        planeCharacter.renderer.material.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
    }

    //
    public void ClearScale()
    {
        // Only type 'S' has its character scale reset to 1.
        if (boardObject.Type == 'S')
        {
            planeCharacter.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        }
    }

    //
    void Update()
    {
        //
        this.HandleUserTouchObject();
        //
        //
        if (mgBall != null)
        {
            // Every board object polls input each frame, and HandleUserTouchObject itself filters
            // for the touched one. The ball animation then advances for movable objects.
            mgBall.BallAnimation();
        }
        //
        if (animations != null && mgHelpWindows.HelpAnimations.Count == 0 && this.mgAnimations.RollAnimations.Count == 0 && !animations.isPlaying && GameData.Instance.GameStatus != Constants.GAME_STATUS_WIN && GameData.Instance.GameStatus != Constants.GAME_STATUS_LOST)
        {
            // Grid snapping happens only when no help, roll or plane animation is running and the
            // game is neither won nor lost. This keeps positions written by a running animation
            // from being overwritten mid-play.
            if (IsHelpObject)
            {
                UpdateHelpTransformPosition();
            }
            else
            {
                UpdateTransformPosition();
            }
        }
        //
        FixAligatorInSwampTextures();
        //
        //
        FixSnakeFullTextures();
        //
        //
        FixBlinkingStopUnexpectedly();
        //
        //
    }

    //
    public void UpdateHelpTransformPosition()
    {
        //
        if (boardObject.IsAlive)
        {
            //
            float z = -4.5f + boardObject.PositionRow * -0.1f;

            //
            if (boardObject.Type == 'M')
            {
                // In the help layout, z starts at -4.5 and drops 0.1 per row, so row 2 gives -4.7,
                // and y is just minus the row. 'M' objects stay at -4.5 whatever their row.
                z = -4.5f;
            }

            //
            this.gameObject.transform.position = new Vector3(boardObject.PositionCol + Constants.POSITION_BOARD_START_X_HELP, -1 * boardObject.PositionRow, z);

            //
            this.planeCharacter.transform.localPosition = Vector3.zero;

            //
        }
        //
        else
        {
            //
            if (animations == null)
            {
                //
                this.HideCharacter();

                //
                mgBall.HideBall();
            }
            //
            else
            {
                //
                if (
                    GameData.Instance.AnimationsManager.WorldAnimations.Count == 0
                    &&
                    !animations.isPlaying
                    &&
                    !animationsCharacter.isPlaying
                    &&
                    boardObject.Type != 'A'
                )
                {
                    //
                    this.HideCharacter();

                    //
                    this.gameObject.transform.position = new Vector3(-5.0f, -10.0f);
                }
            }
            
        }
    }
    //

    public void UpdateTransformPosition()
    {
        //
        if (boardObject.IsAlive)
        {
            //
            float z = boardObject.PositionRow * -0.1f;

            //
            if (boardObject.Type == 'M')
            {
                // On the board, type 'M' moves its SubPlane to the row depth minus 0.05 and keeps
                // the root at z 0. For example, row 4 puts the sub plane at local z -0.45, while
                // other types put the whole object at z -0.4.
                Vector3 wSubV = subPlane.transform.localPosition;
                subPlane.transform.localPosition = new Vector3(wSubV.x, wSubV.y, z - 0.05f);
                z = 0.0f;
            }

            //
            this.gameObject.transform.position = new Vector3(boardObject.PositionCol + Constants.POSITION_BOARD_START_X, -1 * boardObject.PositionRow + Constants.POSITION_BOARD_START_Y, z);

            //
            this.planeCharacter.transform.localPosition = Vector3.zero;

            //
        }
        //
        else
        {
            //
            if( animations == null )
            {
                //
                this.HideCharacter();

                //
                mgBall.HideBall();
            }
            //
            else
            {
                //
                if (
                    GameData.Instance.AnimationsManager.WorldAnimations.Count == 0
                    &&
                    !animations.isPlaying
                    &&
                    !animationsCharacter.isPlaying
                    &&
                    boardObject.Type != 'A'
                )
                {
                    //
                    this.HideCharacter();

                    //
                    this.gameObject.transform.position = new Vector3(-5.0f, -10.0f);
                }
            }
            
        }
    }

    //
    public void HideCharacter()
    {
        // Hides the character by moving its renderer to (-50, -50, -50) and setting the material
        // alpha to 0; ClearTextureOffset restores the alpha. For dead objects,
        // UpdateTransformPosition calls this once the world, plane and character animations have
        // ended (never for acorns), then parks the root at (-5, -10).
        this.planeCharacter.renderer.transform.position = new Vector3(-50.0f, -50.0f, -50.0f);
        //
        Color color = this.planeCharacter.renderer.material.color;
        color.a = 0.0f;
        this.planeCharacter.renderer.material.color = color;
    }

    //
    public void UpdateTransformPosition(int row, int col)
    {
        //
        this.gameObject.transform.position = new Vector3(col + Constants.POSITION_BOARD_START_X, -1 * row + Constants.POSITION_BOARD_START_Y, row * -0.1f);
    }

    //
    private bool CheckAllowedToMove()
    {
        //
        if (GameData.Instance.isGUILayerActive)
        {
            return false;
        }
        //
        if (GameData.Instance.GameStatus != Constants.GAME_STATUS_PLAY)
        {
            return false;
        }
        //
        int AnimationCount = GameData.Instance.AnimationsManager.WorldAnimations.Count;
        // More than one queued world animation blocks moves. A single one blocks only when its
        // behavior is BEHAVIOR_SWAMP. Any active animation on an alive object also blocks.
        if (AnimationCount > 1)
        {
            //
            return false;
        }
        //
        else if (AnimationCount == 1)
        {
            //
            enAnimation pendingAnimation = GameData.Instance.AnimationsManager.WorldAnimations.Peek();
            //
            if (pendingAnimation.animation.behavior == Constants.BEHAVIOR_SWAMP)
            {
                return false;
            }
        }
        //
        int activeAnimationCount = GameData.Instance.Matrix.countActiveAnimationsOnAliveObjects();
        //
        if (activeAnimationCount > 0)
        {
            return false;
        }
        //
        return true;
    }

    //
    public void HandleUserTouchObject()
    {
        //
        if (!this.CheckAllowedToMove())
        {
            // All of these move conditions are checked before any touch data is read.
            return;
        }
        //
        if (GameData.Instance.input == null || preloadGame.TouchedObject == null)
        {
            return;
        }
        //
        if (GameData.Instance.input.InputTouchPhase == TouchPhase.Began)
        {
            // Each new touch clears the swipe flag on every board object, not only the touched
            // one, so a swipe from an earlier touch cannot carry over.
            isInOneSwipe = false;
        }
        //
        //
        if (preloadGame.TouchedObject.scriptBoardObject != null && preloadGame.TouchedObject.scriptBoardObject.gameObject == this.gameObject)
        {
            //
            if (GameData.Instance.input.InputTouchPhase == TouchPhase.Began)
            {
                // A touch on this object drops any move in progress. It then makes this cell the
                // source if the object is movable, not stuck and has moves left; with MaxMovements
                // 3 and MoveCounter 3 the difference is 0, so no source is set.
                if (GameData.Instance.Move.IsSourceAndTargetSelected() || GameData.Instance.Move.IsSourceSelected())
                {
                    GameData.Instance.Move.Clear();
                }
                //
                if (GameData.Instance.Move.IsCleared() && (boardObject.MaxMovements - boardObject.MoveCounter > 0) && boardObject.isMovable && !boardObject.IsStuck)
                {
                    isInOneSwipe = true;
                    GameData.Instance.Move.sourceRow = boardObject.PositionRow;
                    GameData.Instance.Move.sourceCol = boardObject.PositionCol;
                }
            }
            //
            else if (isInOneSwipe && GameData.Instance.input.InputTouchPhase == TouchPhase.Moved && GameData.Instance.Move.sourceRow == boardObject.PositionRow && GameData.Instance.Move.sourceCol == boardObject.PositionCol)
            {
                //
                Vector3 touchStartScreen = GameData.Instance.input.InitialInputPosition;
                Vector3 touchScreen = GameData.Instance.input.InputPosition;
                // During a drag that began on this object and still matches the recorded source,
                // the direction comes from the screen points. The distance is measured in world
                // units along that direction's axis only: a RIGHT drag from world x 1.0 to 1.6
                // gives 0.6.
                int direction = mgGeometryUtils.getEstimatedDirection(touchStartScreen, touchScreen);
                //
                Vector3 touchStartWorld = Camera.mainCamera.ScreenToWorldPoint(touchStartScreen);
                Vector3 touchWorld = Camera.mainCamera.ScreenToWorldPoint(touchScreen);
                float touchDelta = 0.0f;
                if (direction == Constants.DIRECTION_UP || direction == Constants.DIRECTION_DOWN)
                {
                    touchDelta = Mathf.Abs(touchWorld.y - touchStartWorld.y);
                }
                else if (direction == Constants.DIRECTION_RIGHT || direction == Constants.DIRECTION_LEFT)
                {
                    touchDelta = Mathf.Abs(touchWorld.x - touchStartWorld.x);
                }
                //
                //
                if (GameData.Instance.input.InputTouchPhase == TouchPhase.Moved)
                {
                    if (touchDelta > Constants.DRAG_ANIMAL_DISTANCE)
                    {
                        // Move is called once the drag distance exceeds DRAG_ANIMAL_DISTANCE.
                        Move(direction);
                    }
                }
                else
                {
                    if (touchDelta > Constants.DRAG_ANIMAL_DISTANCE)
                    {
                        Move(direction);
                    }
                }
                //
            }
            //
        }
        //
    }

    //
    public void Move(int direction)
    {
        //
        if (GameData.Instance.Move.IsSourceAndTargetSelected())
        {
            // A finished source-and-target pair is discarded. Only a selected source leads to a
            // rules-engine move.
            GameData.Instance.Move.Clear();
        }
        //
        if (GameData.Instance.Move.IsSourceSelected())
        {
            //
            GameData.Instance.Move.behavior = direction;
            // The direction is stored in Move.behavior before MoveGameObject is called, and the
            // move record is cleared afterwards.
            GameData.Instance.RulesEngine.MoveGameObject();
            GameData.Instance.Move.Clear();
        }
    }

    //
    public void Disable()
    {
        //
        boardObject.IsAlive = false;
    }

    //
    public void Enable()
    {
        //
        boardObject.IsAlive = true;
        //
        this.plane.transform.localRotation = Quaternion.identity;
        // Enable resets the plane's local rotation, scale and position, which animations may have
        // changed, before snapping to the grid. Disable only clears IsAlive; hiding follows later
        // in UpdateTransformPosition.
        this.plane.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        this.plane.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
        //
        UpdateTransformPosition();
    }

    //
    public void Destroy()
    {
        // Calls the static UnityEngine.Object.Destroy with the whole GameObject, not this
        // parameterless method.
        Destroy(this.gameObject);
    }

    //
    public bool IsStandingOnObstacle()
    {
        // Scans every entry in BoardObstacles for one with the same row and column, returning true
        // on the first match.
        for (int i = 0; i < GameData.Instance.Matrix.BoardObstacles.Count; i++)
        {
            enBoardObject anObstacle = GameData.Instance.Matrix.BoardObstacles[i];
            //
            if (this.boardObject.PositionRow == anObstacle.PositionRow && this.boardObject.PositionCol == anObstacle.PositionCol)
            {
                return true;
            }
        }
        //
        return false;
    }

    //
}

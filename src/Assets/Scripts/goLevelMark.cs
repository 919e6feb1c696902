/*
 * Represents one level marker on the map. RefreshLevelRendering sets up the child objects from the
 * public fields: number label, frame material and texture, and star rank mesh.
 * CheckRequestedToPlayLevel reacts to a released touch on the marker by playing the plane's
 * animation. goLevelMarkPlane then calls RedirectSelectedLevel to store the level id and load the
 * game screen. RefreshLevelRendering must run before CheckRequestedToPlayLevel, since it assigns
 * plane.
 */
using UnityEngine;

public class goLevelMark : MonoBehaviour
{

    /// <summary>
    /// Written to GameData.levelId when the level opens; LevelLabel is only the shown number.
    /// </summary>
    public int LevelId;
    public int LevelLabel;
    /// <summary>
    /// Above 0, used directly as the index into MeshHolder.MeshesR1C4.
    /// </summary>
    public int stars;
    public bool displayFlag;
    public bool isLocked;

    private GameObject plane;
    private GameObject rank;

    // Use this for initialization
    void Start()
    {
    }

    public void RefreshLevelRendering()
    {
        // --------------------------------------------------
        plane = mgUnityUtils.FindChild(gameObject, "plane");
        // --------------------------------------------------
        rank = mgUnityUtils.FindChild(gameObject, "rank");
        // --------------------------------------------------

        GameObject collector = mgUnityUtils.FindChild(gameObject, "PF_numbersCollector");

        // The number collector may be a direct child or nested under the plane.
        if (collector == null)
            collector = mgUnityUtils.FindChild(plane, "PF_numbersCollector");

        if (this.isLocked == true)
        {
            collector.SetActive(false);
        }
        else
        {
            collector.SetActive(true);

            goNumbersCollector collectorScript = collector.GetComponent<goNumbersCollector>();
            collectorScript.num = LevelLabel;
            collectorScript.Refresh();
        }

        if (this.displayFlag == false)
        {
            plane.renderer.material = goMap.Instance.empty;

            mgUnityUtils.getSafeSharedMaterial(plane).SetTexture("_MainTex", goMap.Instance.levelFrames[0]);

            rank.SetActive(false);
        }
        else
        {
            plane.renderer.material = goMap.Instance.full;

            // Only package ids 1 to 4 pick a frame, levelFrames[id]; other ids keep the full
            // material's current texture.
            if (GameData.Instance.packageId == 1)
            {
                mgUnityUtils.getSafeSharedMaterial(plane).SetTexture("_MainTex", goMap.Instance.levelFrames[1]);
            }
            else if (GameData.Instance.packageId == 2)
            {
                mgUnityUtils.getSafeSharedMaterial(plane).SetTexture("_MainTex", goMap.Instance.levelFrames[2]);
            }
            else if (GameData.Instance.packageId == 3)
            {
                mgUnityUtils.getSafeSharedMaterial(plane).SetTexture("_MainTex", goMap.Instance.levelFrames[3]);
            }
            else if (GameData.Instance.packageId == 4)
            {
                mgUnityUtils.getSafeSharedMaterial(plane).SetTexture("_MainTex", goMap.Instance.levelFrames[4]);
            }
        }

        // Runs after the displayFlag branch, so stars show the rank even when displayFlag is
        // false.
        if (this.stars > 0)
        {
            rank.SetActive(true);
            rank.GetComponent<MeshFilter>().mesh = MeshHolder.Instance.MeshesR1C4[stars];
        }
        else
            rank.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void RedirectSelectedLevel()
    {
        GameData.Instance.levelId = LevelId;
        BaseCamera.LoadScreen(Constants.SCREEN_GAME);
    }

    public void CheckRequestedToPlayLevel()
    {
        // Ignores touches while the package menu animates or has not started, and on locked
        // levels.
        if (GameData.Instance.inputRaycastResult &&
            Menu_packageSelect.IsAnimating == false && Menu_packageSelect.Started &&
            isLocked == false &&
            GameData.Instance.inputRaycastHit.collider != null &&
            GameData.Instance.inputRaycastHit.collider.gameObject != null &&
            GameData.Instance.inputRaycastHit.collider.gameObject == gameObject &&
            GameData.Instance.input.InputTouchPhase == TouchPhase.Ended)
        {
            enGameSFX.Instance.PlaySound(mgCharacterSounds.Effects_PressButton.name);
            // The level loads later, when goLevelMarkPlane handles the end of this animation.
            plane.animation.Play();
        }
    }
}

/*
 * Finds or creates the music and SFX objects from their prefabs, keyed by object name, and hands
 * out the SFX component.
 */
using UnityEngine;

public class MainSound : MonoBehaviour {

    public static MainSound Instance;

    public GameObject PF_GameMusic;
    public GameObject PF_GameSFX;

    private GameObject objGameMusic;
    private GameObject objGameSFX;

    private void Awake()
    {
        MainSound.Instance = this;

        // initialize background music
        this.objGameMusic = GameObject.Find("GameMusic");
        if (this.objGameMusic == null)
        {
            this.objGameMusic = (GameObject)GameObject.Instantiate(this.PF_GameMusic);
            // The name lets a later Awake find this object instead of creating a second one;
            // GameSFX works the same way.
            this.objGameMusic.name = "GameMusic";
        }

        // initialize GUILayer SFX
        this.objGameSFX = GameObject.Find("GameSFX");
        if (this.objGameSFX == null)
        {
            this.objGameSFX = (GameObject)GameObject.Instantiate(this.PF_GameSFX);
            this.objGameSFX.name = "GameSFX";
        }
    }

    public enGameSFX GetGameSFX()
    {
        // Gives null when no SFX object is held, which leaves BaseCamera.sfx null.
        if (this.objGameSFX != null)
        {
            return this.objGameSFX.GetComponent<enGameSFX>();
        }
        return null;
    }




}

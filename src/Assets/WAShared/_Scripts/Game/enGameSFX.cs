/*
 * Plays short sound effects through five child AudioSources named "A1" to "A5", and keeps this
 * object alive across scene loads. Start sets the static Instance and builds six index-aligned
 * pairs of name and clip arrays with LoadSounds: general effects, four per-package random packs,
 * and end-game sounds. In the pack and end-game names, the first character is a type tag or '*',
 * and the first two characters are dropped from the file path. The stored name keeps them, because
 * the random pickers read the tag. The public PlaySound overloads check IsSFXOn and then call the
 * private PlaySound, which assigns the clip to the next idle source in round-robin order. Instance
 * stays null until Start runs, although DontDestroyOnLoad already happens in Awake.
 */
using UnityEngine;
using System.IO;

/*
 * Controla os sons do jogo.
 */
public class enGameSFX : MonoBehaviour
{
    /// <summary>
    /// Up to five effects can overlap; a sixth request while all five are playing is dropped.
    /// </summary>
    private const int SIZE = 5; //Quantidade máxima de sons que podem tocar simultaneamente

    public AudioClip[] clips;
    public string[] clipsNames;

    /// <summary>
    /// Each name's first character is matched against board object types in PlayRandomSound, or
    /// against the requested type in PlayEndGameSound. LoadSounds strips the extensions in place.
    /// </summary>
    public string [] randomsPack1Names;
    public string [] randomsPack2Names;
    public string [] randomsPack3Names;
    public string [] randomsPack4Names;
    public string [] endGameNames;

    /// <summary>
    /// Index-aligned with the matching names array above, and filled by LoadSounds in Start.
    /// </summary>
    public AudioClip[] clipsRandomsPack1;
    public AudioClip[] clipsRandomsPack2;
    public AudioClip[] clipsRandomsPack3;
    public AudioClip[] clipsRandomsPack4;
    public AudioClip[] endGameClips;

    private AudioSource[] audioList;
    /// <summary>
    /// Index of the source last returned by getEmptySource.
    /// </summary>
    private int prevIdx;

    public static enGameSFX Instance = null;

    // Use this for initialization
	void Start ()
	{
        // Set here rather than in Awake, so code that runs before this Start sees Instance as
        // null.
        Instance = this;

        // General effect names have no tag prefix, so their file paths are used as written.
        clips = LoadSounds(clipsNames, false);
        clipsRandomsPack1 = LoadSounds(randomsPack1Names, true);
        clipsRandomsPack2 = LoadSounds(randomsPack2Names, true);
        clipsRandomsPack3 = LoadSounds(randomsPack3Names, true);
        clipsRandomsPack4 = LoadSounds(randomsPack4Names, true);
        endGameClips = LoadSounds(endGameNames, true);

        audioList = new AudioSource[SIZE];

	    for (int i = 0; i < SIZE; i++)
	    {
            audioList[i] = mgUnityUtils.FindChild(gameObject, "A" + (i + 1)).audio;
	    }
	}

    /// <summary>
    /// Returns an array the same length as names. Null or empty entries leave a null clip at that
    /// index.
    /// </summary>
    public AudioClip[] LoadSounds(string[] names, bool containsPrecedingIdentifier)
    {
        AudioClip[] audioClips = new AudioClip[names.Length];
        string path = Directory.GetCurrentDirectory() + "\\ExternalSound\\";

        for (int i = 0; i < names.Length; i++)
        {
            string filename = names[i];

            if (filename != null && filename.Length > 0)
            {
                // remove the extension for code that uses this variable
                names[i] = names[i].Split('.')[0];

                if (containsPrecedingIdentifier)
                {
                    // Drops the first two characters, which requires each name to have at least
                    // two. For example, "X_Y.ogg" is loaded from "Y.ogg", while names[i] becomes
                    // "X_Y".
                    filename = filename.Substring(2, filename.Length - 2);
                }

                if (GameData.Instance.UseExternalSound)
                {
                    string s = path + filename;
                    s = s.Replace("\\", "/");
                    s = "file://" + s;

                    WWW www = new WWW(s);
                    audioClips[i] = www.GetAudioClip(false, false);
                    // remove the extension for code that uses this variable
                    filename = filename.Split('.')[0];
                }
                else
                {
                    // remove the extension for code that uses this variable
                    filename = filename.Split('.')[0];
                    filename = filename.Replace("\\", "/");
                    // Loads from Resources/ExternalSound without the extension, using forward
                    // slashes.
                    audioClips[i] = (AudioClip)Resources.Load("ExternalSound/" + filename);
                    filename = filename.Replace("/", "\\");

                    if (audioClips[i] == null)
                    {
                        // The log shows the stored name, including its prefix, rather than the
                        // path that was tried.
                        PxLogger.Log("error:ExternalSound/" + names[i]);
                    }
                }
            }
        }

        return audioClips;
    }

    void Awake()
    { 
        DontDestroyOnLoad(transform.gameObject);
    }

    /// <summary>
    /// names and audioClips must be index-aligned. It returns the clip at the first name equal to
    /// soundName, or null.
    /// </summary>
    public AudioClip getSound(string soundName, AudioClip[] audioClips, string[] names)
    {
        for (int i = 0; i < names.Length; i++)
        {
            if (names[i].CompareTo(soundName) == 0)
            {               
                return audioClips[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Searches the general table first, then packs 1 to 4 in that order, and returns the first
    /// hit. End-game clips are not searched.
    /// </summary>
    public AudioClip SearchSound(string soundName)
    {
        AudioClip result = getSound(soundName, clips, clipsNames);

        if (result == null)
        {
            result = getSound(soundName, clipsRandomsPack1, randomsPack1Names);
        }
        if (result == null)
        {
            result = getSound(soundName, clipsRandomsPack2, randomsPack2Names);
        }
        if (result == null)
        {
            result = getSound(soundName, clipsRandomsPack3, randomsPack3Names);
        }
        if (result == null)
        {
            result = getSound(soundName, clipsRandomsPack4, randomsPack4Names);
        }

        return result;
    }

    public void PlaySound(string soundName)
    {        
        if(!GameData.Instance.IsSFXOn)
        {
            return;
        }

        // This overload only looks in the general table, and plays at full volume with no delay.
        PlaySound(soundName, 1, clips, clipsNames, 0, 1f, 0f);
    }

    public void PlaySound(enSoundItem s)
    {       
        if (!GameData.Instance.IsSFXOn)
        {
            return;
        }

        // Forwards the item's name, delay, volume and start time to the general-table overload.
        PlaySound(s.name, s.delay, s.volume, s.time);
    }

    public void PlaySound(string soundName, ulong delay, float volume, float time)
    {   
        if(!GameData.Instance.IsSFXOn)
        {
            return;
        }

        PlaySound(soundName, 1, clips, clipsNames, delay, volume, time);
    }

    /// <summary>
    /// Index of the last random pick, or -1 when there is none. It stops the same sound from being
    /// chosen twice in a row.
    /// </summary>
    private int prevRandomizedIdx = -1;

    //Método que escolhe um som aleatoriamente para executar na ação das personagens
    //Só executa os sons se o respectivo tipo da personagem existir em SortedBoardObjects.
    public void PlayRandomSound()
    {
        if(!GameData.Instance.IsSFXOn)
        {
            return;
        }
       
        AudioClip [] clipsPack = null;
        string [] namesPack = null;

        // Expects packageId 1 to 4. Any other value leaves both packs null, and namesPack is
        // dereferenced below.
        if (GameData.Instance.packageId == 1)
        {
            clipsPack = clipsRandomsPack1;
            namesPack = randomsPack1Names;
        }
        else if (GameData.Instance.packageId == 2)
        {
            clipsPack = clipsRandomsPack2;
            namesPack = randomsPack2Names;
        }
        else if (GameData.Instance.packageId == 3)
        {
            clipsPack = clipsRandomsPack3;
            namesPack = randomsPack3Names; ;
        }
        else if (GameData.Instance.packageId == 4)
        {
            clipsPack = clipsRandomsPack4;
            namesPack = randomsPack4Names; ;
        }
        

        string soundName = null;
        // Random.Range with int arguments excludes the upper bound. An empty pack gives 0, and the
        // loop below then does not run.
        int startIdx = UnityEngine.Random.Range(0, namesPack.Length);
        for (int x = 0; (soundName == null) && (x < namesPack.Length); x++)
        {
            // Tries the names cyclically from startIdx; with 4 names and startIdx 2, the order is
            // 2, 3, 0, 1. The inner scan is skipped entirely for the previous pick.
            for (int idx = (startIdx + x) % namesPack.Length,
                 j = 0;
                idx != prevRandomizedIdx && (soundName == null) && (j < GameData.Instance.Matrix.SortedBoardObjects.Count);
                j++)
            {
                // && binds tighter than ||, so a tag must equal the type of a living board object,
                // while '*' matches any board object. Even '*' needs at least one board object,
                // because the loop requires j < Count.
                if (namesPack[idx][0] == GameData.Instance.Matrix.SortedBoardObjects[j].Type
                        && GameData.Instance.Matrix.SortedBoardObjects[j].IsAlive
                    || namesPack[idx][0] == '*')
                {
                    soundName = namesPack[idx];
                    prevRandomizedIdx = idx;
                }
            }
        }

        if (soundName != null)
        {
            // Random picks play from their own pack at volume 0.7, with no delay, from the start.
            PlaySound(soundName, 1, clipsPack, namesPack, 0, 0.7f, 0);
        }
        else
        {
            // Clearing the previous pick lets the next call choose it again. This matters when it
            // was the only matching sound.
            prevRandomizedIdx = -1;
            PxLogger.Log("Coudn't random approptiate sound");
        }
    }

    /**
     *  Plays a random end game sound of the given type
     * */  
    public void PlayEndGameSound(char type)
    {
        if(!GameData.Instance.IsSFXOn)
        {
            return;
        }

        string soundName = null;
        // Picks a random start and takes the first name, cyclically, whose first character equals
        // type. Unlike PlayRandomSound, a repeat of the previous pick is allowed.
        int startIdx = UnityEngine.Random.Range(0, endGameNames.Length);
        for(int i = 0; (soundName == null) && (i < endGameNames.Length); i++)
        {
            int idx = (startIdx + i) % endGameNames.Length;
            if(endGameNames[idx][0] == type)
            {
                soundName = endGameNames[idx];
            }
        }

        if(soundName != null)
        {
            PlaySound(soundName, 1, endGameClips, endGameNames, 0, 0.7f, 0);
        }
        else
        {
            PxLogger.Log("Coudn't find approptiate sound for PlayEndGameSound");
        }
    }

    /// <summary>
    /// Returns the playing source that holds clip c, or null, rather than a bool.
    /// </summary>
    public AudioSource checkSoundAlreadyPlaying(AudioClip c)
    {
        for (int i = 0; i < SIZE;i++) {
            if (audioList[i] != null && (audioList[i]).clip == c && (audioList[i]).isPlaying) {
                return audioList[i];
            }
        }
        return null;
    }

    public AudioSource getEmptySource()
    {
        for (int i = 0; i < SIZE; i++)
        {
            // Round-robin from the slot after the last one used; with prevIdx 4, it checks 0, 1,
            // 2, 3 and then 4.
            int idx = (prevIdx + 1 + i) % SIZE;
            if ((audioList[idx]).isPlaying == false)
            {
                prevIdx = idx;
                return audioList[idx];
            }
        }
        PxLogger.Log("WARNING: No audio source available on: enGameSFX");
        return null;
    }

    //playSound é chamado quando personagem vai fazer algo, ele coloca tempo entre cada som para ficar bonito e a personagem já estar fazendo a ação.
    private void PlaySound(string soundName, float pitch, AudioClip[] audioClips, string[] names, ulong delay, float volume, float time)
    {
        AudioClip audioClip = getSound(soundName, audioClips, names);

        if (audioClip == null)
        {
            PxLogger.Log("missing sound: " + soundName);
            return;
        }

        AudioSource prevSourcePlayingClip = null;
        AudioSource source = null;

        if (prevSourcePlayingClip == null)
        {
            source = getEmptySource();
        }
        else
        {
            source = prevSourcePlayingClip;
        }
        if (source == null)
        {
            // Busy sources are never interrupted; the request is logged and dropped.
            PxLogger.Log("no available source, ignoring sound: " + soundName);
            return;
        }
        // The source's loop flag is not changed here, so it keeps whatever value it already had.
        source.pitch = pitch;
        source.clip = audioClip;
        // The volume argument is applied as given.
        source.volume = volume;
        source.time = time;
        if (delay == 0)
        {
            source.Play();
            // Only immediate playback is logged.
            PxLogger.Log("Playing " + soundName + "(" + volume + ")");
        }
        else
        {
            source.Play(delay);
        }
    }    

    public void StopSoundItem(enSoundItem s)
    {
        // Finds the clip through SearchSound and stops only the first playing source that holds
        // it.
        AudioClip audioClip = SearchSound(s.name);
        
        for (int i = 0; i < SIZE; i++)
        {
            if (audioList[i] != null
                    && audioList[i].isPlaying
                    && audioList[i].clip == audioClip)
            {
                audioList[i].Stop();
                return;
            }
        }
    }

    public void StopSounds()
    {
        for (int i = 0; i < SIZE; i++)
        {
            if (audioList[i] != null && audioList[i].isPlaying)
            {
                audioList[i].Stop();
            }
        }    
    }
}

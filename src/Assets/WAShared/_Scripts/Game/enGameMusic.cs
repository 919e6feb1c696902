/*
 * Plays looping music and ambient tracks through two child AudioSources named "A1" and "A2", and
 * keeps this object alive across scene loads. Awake sets the static Instance and loads one clip
 * per entry of clipsNames, either from files under the working directory's ExternalSound folder or
 * from Resources. Loading also strips each name's extension in place, so later lookups use bare
 * names such as "Ambient\\Forest". PlaySound looks a clip up by name, stops muted sources, and
 * leaves the clip alone if it is already playing. Otherwise it starts a fade-out on every playing
 * source and starts the new clip on the next idle source, looping. clipsNames must be filled
 * before Awake, and GameData.Instance must already exist when it runs.
 */
using UnityEngine;
using System.IO;

/*
 * Controla os sons do jogo.
 */
public class enGameMusic : MonoBehaviour
{
    /// <summary>
    /// With two sources, an outgoing track that is fading out and the newly started track can both
    /// be playing at once.
    /// </summary>
    private const int SIZE = 2; //Quantidade máxima de sons que podem tocar simultaneamente
    public AudioClip[] clips;
    public string[] clipsNames;
    /// <summary>
    /// Filled in Awake from the child objects; the loops below skip any null entry.
    /// </summary>
    private AudioSource[] audioList;
    /// <summary>
    /// Index of the source last returned by getEmptySource. It starts at 0, so the first search
    /// begins at index 1.
    /// </summary>
    private int prevIdx;

    public static enGameMusic Instance = null;

    // Use this for initialization
    void Start ()
    {
    }

    void Awake()
    {
        DontDestroyOnLoad(transform.gameObject);
        Instance = this;

        // Sized to match clipsNames, so index i pairs a name with its clip.
        clips = new AudioClip[clipsNames.Length];
        // Must run before any lookup, because it rewrites clipsNames to the bare names that
        // getSound compares against.
        LoadRealTimeSounds();
        audioList = new AudioSource[SIZE];

        for (int i = 0; i < SIZE; i++)
        {
             // Child names are 1-based: i = 0 finds "A1" and i = 1 finds "A2".
             audioList[i] = mgUnityUtils.FindChild(gameObject, "A" + (i + 1)).audio;
        }
    }

    public void LoadRealTimeSounds()
    {
        #region load sounds

        string path = Directory.GetCurrentDirectory() + "\\ExternalSound\\";
        for (int i = 0; i < clipsNames.Length; i++)
        {
            if (GameData.Instance.UseExternalSound)
            {
                WWW www =
                        new WWW("file://" + path + clipsNames[i]);
                clips[i] =
                        www.GetAudioClip(false, false);
                // remove the extension for code that uses this variable
                clipsNames[i] = clipsNames[i].Split('.')[0];
            }
            else
            {
                // remove the extension for code that uses this variable
                clipsNames[i] = clipsNames[i].Split('.')[0];
                // Resources paths use forward slashes. The name is converted for the load and then
                // converted back, so callers can keep passing names like "Ambient\\Snow".
                clipsNames[i] = clipsNames[i].Replace("\\", "/");
                clips[i] = (AudioClip)Resources.Load("ExternalSound/" + clipsNames[i]);
                clipsNames[i] = clipsNames[i].Replace("/", "\\");
                
                // A missing resource is only logged. Its clip stays null, so getSound returns null
                // and PlaySound does nothing for that name.
                if (clips[i] == null)
		        {
			        PxLogger.Log("error:ExternalSound/" + clipsNames[i]);
		        }
            }
        }

        #endregion
    }

    public void LoadSingleRealTimeSounds ()
    {
    }

    /// <summary>
    /// Linear search that returns the clip at the first name equal to soundName, or null if none
    /// matches. string.CompareTo is culture-aware rather than ordinal.
    /// </summary>
    public AudioClip getSound(string soundName)
    {
        for (int i = 0; i < clipsNames.Length; i++)
        {
            if (clipsNames[i].CompareTo(soundName) == 0)
            {
                return clips[i];
            }
        }

        return null;
    }

    public void PlaySound(string soundName)
    {       
        // Because overrideVolume is false here, the 0.45 argument is ignored and the source plays
        // at 0.7, with pitch 1, no delay and a start at 0 s.
        PlaySound(soundName, 1, 0, 0.45f, 0f, false);
    }

    //Existe alguma source no aundioList de entrada que está com o audioClip de entrada e tocando?
    public bool checkSoundAlreadyPlaying(AudioClip c)
    {
        // True only when some source holds this exact clip and is currently playing.
        for (int i = 0; i < SIZE; i++)
        {
            if (audioList[i] != null && (audioList[i]).clip == c
                    && (audioList[i]).isPlaying)
            {
               return true;
            }
        }

        return false;
    }

    public AudioSource getEmptySource()
    {
        for (int i = 0; i < SIZE; i++)
        {
            // Round-robin search: with SIZE 2 and prevIdx 0, it checks index 1 and then index 0,
            // and returns the first source that is not playing.
            int idx = (prevIdx + 1 + i) % SIZE;
            if (audioList[idx] != null && (audioList[idx]).isPlaying == false)
            {
                prevIdx = idx;
                return audioList[idx];
            }
        }
        PxLogger.Log("WARNING: No audio source available on: enGameMusic");
        return null;
    }

    //Método que dispara os sons de cada fase (é chamado no menu e no painel de score das fases)
    public void PlayAmbient()
    {
        // Ambient calls pass overrideVolume true, so they really play at 0.4. A packageId outside
        // 1 to 4 plays nothing.
        float soundVolume = 0.4f;

        if (GameData.Instance.packageId == 1)
        {
            PlaySound("Ambient\\Forest",1,0,soundVolume,0f,true);
        }
        else if (GameData.Instance.packageId == 2)
        {
            PlaySound("Ambient\\Snow",1,0,soundVolume,0f,true);
        }
        else if (GameData.Instance.packageId == 3)
        {
            PlaySound("Ambient\\Swamp", 1, 0, soundVolume, 0f, true);
        }
        else if (GameData.Instance.packageId == 4)
        {
            PlaySound("Ambient\\WildWest", 1, 0, soundVolume, 0f, true);
        }
    }

    public void PlaySound(string soundName, float pitch, ulong delay, float volume, float time, bool overrideVolume)
    {        
        AudioClip audioClip = getSound(soundName);
        // When music is off, the method returns before touching any source, so whatever is playing
        // keeps playing.
        if (!GameData.Instance.IsMusicOn)
        {
            return;
        }

        if (audioClip == null)
        {
            return;
        }
        
        // Sources left at volume 0 are stopped so that getEmptySource can hand them out again.
        StopAllMuted();

        // Asking for the track that is already playing leaves it running without a fade or a
        // restart.
        if (checkSoundAlreadyPlaying(audioClip))
        {
            return;
        }

        // The fade starts before a source is chosen, so the outgoing track keeps playing while it
        // fades and getEmptySource skips it.
        FadeOut();

        //getEmptySource - Retorna o primeiro que não está tocando - Sempre vai retorna para esse cara (getEmptySource), relaying - Nova fade out.
        AudioSource source = getEmptySource();
        // When both sources are still playing, the new clip is not started.
        if (source == null)
        {
            return;
        }
        
        source.Stop();
        source.pitch = pitch;
        source.clip = audioClip;
        // Start offset in seconds within the clip.
        source.time = time;

        if (overrideVolume)
        {
            source.volume = volume;
        }
        else
        {
            // Without override, every track plays at a fixed 0.7 and the volume argument is
            // ignored.
            source.volume = 0.7f;
        }

        // Every track started here loops until it is stopped.
        source.loop = true;
        if (delay == 0)
        {
            source.Play();
        }
        else
        {
            // The ulong overload treats delay as a count of samples rather than seconds.
            source.Play(delay);
        }
    }

    public void FadeOut()
    {
        for (int i = 0; i < SIZE; i++)
        {
            if (audioList[i] != null && audioList[i].isPlaying)
            {
                // Each source's object needs an Animation component that has a clip named
                // "SNA_FadeOut".
                audioList[i].gameObject.animation.Play("SNA_FadeOut");
            }
        }
    }

    public void StopSound()
    {
        for (int i = 0; i < SIZE; i++)
        {
            if (audioList[i] != null && audioList[i].isPlaying)
            {
                audioList[i].Stop();
            }
        }
    }
    
    /// <summary>
    /// Stops every source whose volume is exactly 0, whether or not it is playing.
    /// </summary>
    public void StopAllMuted()
    {
        for (int i = 0; i < SIZE; i++)
        {
            if (audioList[i] != null && audioList[i].volume == 0f)
            {
                audioList[i].Stop();
            }
        }
    }
}

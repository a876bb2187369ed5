/*
 * Plays and stops battle music, fanfares and sound effects, and manages the battle option panel's
 * volume sliders. Start collects every AudioSource on the Audio/BattleBGM, Audio/Fanfare and
 * Audio/BattleSE objects into arrays. The Play and Stop methods map a string name to a fixed array
 * index, so the component order on each object must match those indexes. The rank-based methods
 * turn a rank letter into a track name and go through PlayBGM or StopBGM. Slider values are stored
 * under Battle-prefixed PlayerPrefs keys but applied to mixer parameters named like the other
 * option screen's.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

public class BattleAudio : MonoBehaviour
{
    public enum TournamentName
    {
        OFFICIAL_S_RANK,
        OFFICIAL_A_RANK,
        OFFICIAL_B_RANK,
        OFFICIAL_C_RANK,
        OFFICIAL_D_RANK,
        OFFICIAL_E_RANK,
    }

    /// <summary>
    /// Rank letters in S-to-E order. The methods below take ranks as strings such as "S", not these
    /// enum values.
    /// </summary>
    public enum TournamentRank
    {
        S,
        A,
        B,
        C,
        D,
        E,
    }

    [SerializeField] private AudioMixer AM;
    [SerializeField] private Tournament T;

    [SerializeField] private GameObject option;
    [SerializeField] private Slider masterSlider;
    [SerializeField] private Slider bgmSlider;
    [SerializeField] private Slider seSlider;

    [SerializeField] private AudioSource[] battleBGM;
    [SerializeField] private AudioSource[] fanfare;
    [SerializeField] private AudioSource[] battleSE;

    // Start is called before the first frame update
    void Start()
    {
        T = GetComponent<Tournament>();

        // GameObject.Find only returns active objects, so Canvas/Option must be active when Start
        // runs. The panels inside it are toggled instead of the Option object itself.
        option = GameObject.Find("Canvas/Option");
        // GetComponents returns the sources in component order, and the index-based switches below
        // depend on that order.
        battleBGM = GameObject.Find("Audio/BattleBGM").GetComponents<AudioSource>();
        fanfare = GameObject.Find("Audio/Fanfare").GetComponents<AudioSource>();
        battleSE = GameObject.Find("Audio/BattleSE").GetComponents<AudioSource>();

        masterSlider = option.transform.Find("OptionPanel/Volume/Master").GetComponent<Slider>();
        bgmSlider = option.transform.Find("OptionPanel/Volume/BGM").GetComponent<Slider>();
        seSlider = option.transform.Find("OptionPanel/Volume/SE").GetComponent<Slider>();

        // The battle keys are kept apart from the keys used by the other option screen, so each
        // screen remembers its own slider positions. A key that was never saved reads as 0.
        masterSlider.value = PlayerPrefs.GetFloat("BattleMasterVol");
        bgmSlider.value = PlayerPrefs.GetFloat("BattleBGMVol");
        seSlider.value = PlayerPrefs.GetFloat("BattleSEVol");
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ActivateOption()
    {
        // Shows the option and give-up panels together; CloseOption hides both.
        option.transform.Find("OptionPanel").gameObject.SetActive(true);
        option.transform.Find("GiveUpPanel").gameObject.SetActive(true);
    }

    public void CloseOption()
    {
        // Saves before hiding, so the values are stored whenever the panel closes through this
        // method.
        PlayerPrefs.SetFloat("BattleMasterVol", masterSlider.value);
        PlayerPrefs.SetFloat("BattleBGMVol", bgmSlider.value);
        PlayerPrefs.SetFloat("BattleSEVol", seSlider.value);

        option.transform.Find("OptionPanel").gameObject.SetActive(false);
        option.transform.Find("GiveUpPanel").gameObject.SetActive(false);
    }

    public void AdjustMaster(float volume)
    {
        // Uses the same exposed parameter names as the non-battle option screen; AM is whatever
        // mixer is assigned in the inspector.
        AM.SetFloat("MasterVol", volume);
    }

    public void AdjustBGM(float volume)
    {
        AM.SetFloat("BGMVol", volume);
    }

    public void AdjustSE(float volume)
    {
        AM.SetFloat("SEVol", volume);
    }

    /// <summary>
    /// Battle tracks sit at indexes 0 (E) to 5 (S) and are set to loop. Fanfares at indexes 0 to 3
    /// are played with PlayOneShot using each source's own clip, so they do not loop and can
    /// overlap if repeated. An unknown name does nothing.
    /// </summary>
    public void PlayBGM(string name)
    {
        switch (name)
        {
            case "BattleE":
                // Play restarts the source from the beginning if it is already playing.
                battleBGM[0].loop = true;
                battleBGM[0].Play();
                break;
            case "BattleD":
                battleBGM[1].loop = true;
                battleBGM[1].Play();
                break;
            case "BattleC":
                battleBGM[2].loop = true;
                battleBGM[2].Play();
                break;
            case "BattleB":
                battleBGM[3].loop = true;
                battleBGM[3].Play();
                break;
            case "BattleA":
                battleBGM[4].loop = true;
                battleBGM[4].Play();
                break;
            case "BattleS":
                battleBGM[5].loop = true;
                battleBGM[5].Play();
                break;

            case "FanfareE":
                fanfare[0].PlayOneShot(fanfare[0].clip);
                break;
            // Win and Lose share the fanfare array with the rank fanfares, at indexes 1 and 2.
            case "Win":
                fanfare[1].PlayOneShot(fanfare[1].clip);
                break;
            case "Lose":
                fanfare[2].PlayOneShot(fanfare[2].clip);
                break;
            case "FanfareB":
                fanfare[3].PlayOneShot(fanfare[3].clip);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Uses the same name-to-index mapping as PlayBGM; an unknown name does nothing.
    /// </summary>
    public void StopBGM(string name)
    {
        switch (name)
        {
            case "BattleE":
                battleBGM[0].Stop();
                break;
            case "BattleD":
                battleBGM[1].Stop();
                break;
            case "BattleC":
                battleBGM[2].Stop();
                break;
            case "BattleB":
                battleBGM[3].Stop();
                break;
            case "BattleA":
                battleBGM[4].Stop();
                break;
            case "BattleS":
                battleBGM[5].Stop();
                break;
            case "FanfareE":
                fanfare[0].Stop();
                break;
            case "Win":
                fanfare[1].Stop();
                break;
            case "Lose":
                fanfare[2].Stop();
                break;
            case "FanfareB":
                fanfare[3].Stop();
                break;
            default:
                break;
        }
    }


    /// <summary>
    /// Each effect name maps to one source in battleSE at indexes 0 to 11 and plays that source's
    /// clip as a one-shot, so rapid repeats overlap instead of cutting each other off. Reordering
    /// the components on the BattleSE object changes which sound plays.
    /// </summary>
    public void PlaySE(string name)
    {
        switch (name)
        {
            case "Knife0":
                battleSE[0].PlayOneShot(battleSE[0].clip);
                break;
            case "Knife1":
                battleSE[1].PlayOneShot(battleSE[1].clip);
                break;
            case "Hit0":
                battleSE[2].PlayOneShot(battleSE[2].clip);
                break;
            case "Hit1":
                battleSE[3].PlayOneShot(battleSE[3].clip);
                break;
            case "Explosion0":
                battleSE[4].PlayOneShot(battleSE[4].clip);
                break;
            case "Fire0":
                battleSE[5].PlayOneShot(battleSE[5].clip);
                break;
            case "Cheer":
                battleSE[6].PlayOneShot(battleSE[6].clip);
                break;
            case "Booing":
                battleSE[7].PlayOneShot(battleSE[7].clip);
                break;
            // Hit3 maps to index 8; there is no Hit2 name here.
            case "Hit3":
                battleSE[8].PlayOneShot(battleSE[8].clip);
                break;
            case "Footstep":
                battleSE[9].PlayOneShot(battleSE[9].clip);
                break;
            case "Canon":
                battleSE[10].PlayOneShot(battleSE[10].clip);
                break;
            case "Cloth":
                battleSE[11].PlayOneShot(battleSE[11].clip);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Only the first six effect names, at indexes 0 to 5, can be stopped. Other names, including
    /// Cheer and Footstep, fall through to default and do nothing.
    /// </summary>
    public void StopSE(string name)
    {
        switch (name)
        {
            case "Knife0":
                battleSE[0].Stop();
                break;
            case "Knife1":
                battleSE[1].Stop();
                break;
            case "Hit0":
                battleSE[2].Stop();
                break;
            case "Hit1":
                battleSE[3].Stop();
                break;
            case "Explosion0":
                battleSE[4].Stop();
                break;
            case "Fire0":
                battleSE[5].Stop();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Turns a rank letter into the matching battle track; for example, "C" gives BattleC at index
    /// 2. Letters are case-sensitive, and anything else plays nothing.
    /// </summary>
    public void PlayBattleBGM(string tournamentRank)
    {
        switch (tournamentRank)
        {
            case "S":
                PlayBGM("BattleS");
                break;
            case "A":
                PlayBGM("BattleA");
                break;
            case "B":
                PlayBGM("BattleB");
                break;
            case "C":
                PlayBGM("BattleC");
                break;
            case "D":
                PlayBGM("BattleD");
                break;
            case "E":
                PlayBGM("BattleE");
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Must receive the same letter that was passed to PlayBattleBGM in order to stop the track it
    /// started.
    /// </summary>
    public void StopBattleBGM(string tournamentRank)
    {
        switch (tournamentRank)
        {
            case "S":
                StopBGM("BattleS");
                break;
            case "A":
                StopBGM("BattleA");
                break;
            case "B":
                StopBGM("BattleB");
                break;
            case "C":
                StopBGM("BattleC");
                break;
            case "D":
                StopBGM("BattleD");
                break;
            case "E":
                StopBGM("BattleE");
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Ranks S, A and B share FanfareB at index 3, while C, D and E share FanfareE at index 0.
    /// </summary>
    public void PlayFanfareBGM(string tournamentRank)
    {
        switch (tournamentRank)
        {
            case "S":
                PlayBGM("FanfareB");
                break;
            case "A":
                PlayBGM("FanfareB");
                break;
            case "B":
                PlayBGM("FanfareB");
                break;
            case "C":
                PlayBGM("FanfareE");
                break;
            case "D":
                PlayBGM("FanfareE");
                break;
            case "E":
                PlayBGM("FanfareE");
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Stops the same fanfare that PlayFanfareBGM chose for the letter, so S, A and B all stop
    /// index 3.
    /// </summary>
    public void StopFanfareBGM(string tournamentRank)
    {
        switch (tournamentRank)
        {
            case "S":
                StopBGM("FanfareB");
                break;
            case "A":
                StopBGM("FanfareB");
                break;
            case "B":
                StopBGM("FanfareB");
                break;
            case "C":
                StopBGM("FanfareE");
                break;
            case "D":
                StopBGM("FanfareE");
                break;
            case "E":
                StopBGM("FanfareE");
                break;
            default:
                break;
        }
    }
}

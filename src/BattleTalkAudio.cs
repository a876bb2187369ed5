/*
 * Drives the battle scene's option menu and sounds. Start finds the option canvas, three groups of
 * AudioSources and three volume sliders by scene path, then restores the sliders from PlayerPrefs.
 * CloseOption writes the slider values back under the same three keys, so the settings carry over
 * to later sessions. The Adjust methods push values into the AudioMixer. The Play and Stop methods
 * map a string name to the first AudioSource of a group, and a name they do not list does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

public class BattleTalkAudio : MonoBehaviour
{
    /// <summary>
    /// Start does not look this up, so it must be assigned in the Inspector before any Adjust
    /// method is called.
    /// </summary>
    [SerializeField] private AudioMixer AM;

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
        option = GameObject.Find("Canvas/Option");

        battleBGM = GameObject.Find("Audio/BattleBGM").GetComponents<AudioSource>();
        fanfare = GameObject.Find("Audio/Fanfare").GetComponents<AudioSource>();
        battleSE = GameObject.Find("Audio/BattleSE").GetComponents<AudioSource>();

        masterSlider = option.transform.Find("OptionPanel/Volume/Master").GetComponent<Slider>();
        bgmSlider = option.transform.Find("OptionPanel/Volume/BGM").GetComponent<Slider>();
        seSlider = option.transform.Find("OptionPanel/Volume/SE").GetComponent<Slider>();

        // GetFloat returns 0 for a key that has never been saved, so on a first launch all three
        // sliders start at 0, clamped to each slider's range.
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
        option.transform.Find("OptionPanel").gameObject.SetActive(true);

        option.transform.Find("GiveUpPanel").gameObject.SetActive(true);
    }

    public void CloseOption()
    {
        // The values are saved before the panels are hidden, under the same keys Start reads.
        PlayerPrefs.SetFloat("BattleMasterVol", masterSlider.value);
        PlayerPrefs.SetFloat("BattleBGMVol", bgmSlider.value);
        PlayerPrefs.SetFloat("BattleSEVol", seSlider.value);

        option.transform.Find("OptionPanel").gameObject.SetActive(false);

        option.transform.Find("GiveUpPanel").gameObject.SetActive(false);
    }

    public void AdjustMaster(float volume) // マスター
    {
        // The value is handed to the mixer's exposed parameter as it arrives, with no conversion.
        AM.SetFloat("MasterVol", volume);
    }

    public void AdjustBGM(float volume) // BGM
    {
        AM.SetFloat("BGMVol", volume);
    }

    public void AdjustSE(float volume) // SE
    {
        AM.SetFloat("SEVol", volume);
    }

    public void PlayBGM(string name)
    {
        switch (name)
        {
            case "IntroBGM":
                // The intro track loops until StopBGM is called with the same name, while the
                // fanfare below plays as a one-shot.
                battleBGM[0].loop = true;
                battleBGM[0].Play();
                break;

            case "FanfareE":
                fanfare[0].PlayOneShot(fanfare[0].clip);
                break;
        }
    }

    public void StopBGM(string name)
    {
        switch (name)
        {
            case "IntroBGM":
                battleBGM[0].Stop();
                break;

            case "FanfareE":
                fanfare[0].Stop();
                break;
        }
    }

    public void PlaySE(string name)
    {
        switch (name)
        {
            case "Unrest":
                battleSE[0].PlayOneShot(battleSE[0].clip);
                break;
        }
    }

    public void StopSE(string name)
    {
        switch (name)
        {
            case "Unrest":
                battleSE[0].Stop();
                break;
        }
    }
}

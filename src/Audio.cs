/*
 * Drives the option panel's volume sliders. Start restores the slider positions from PlayerPrefs,
 * and each Adjust method pushes a value into the exposed AudioMixer parameter that shares its
 * PlayerPrefs key name. CloseOption hides the panel and saves the slider values.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

public class Audio : MonoBehaviour
{
    [SerializeField] private AudioMixer AM;
    [SerializeField] private GameObject option;
    [SerializeField] private Slider masterSlider;
    [SerializeField] private Slider bgmSlider;
    [SerializeField] private Slider seSlider;

    // Start is called before the first frame update
    void Start()
    {
        // Transform.Find is used so that the Option object is found even while it is inactive.
        option = GameObject.Find("Canvas").transform.Find("Option").gameObject;
        masterSlider = option.transform.Find("OptionPanel/Volume/Master").GetComponent<Slider>();
        bgmSlider = option.transform.Find("OptionPanel/Volume/BGM").GetComponent<Slider>();
        seSlider = option.transform.Find("OptionPanel/Volume/SE").GetComponent<Slider>();

        // A key that was never saved reads as 0.
        masterSlider.value = PlayerPrefs.GetFloat("MasterVol");
        bgmSlider.value = PlayerPrefs.GetFloat("BGMVol");
        seSlider.value = PlayerPrefs.GetFloat("SEVol");
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ActivateOption()
    {
        option.SetActive(true);
    }

    public void CloseOption()
    {
        option.SetActive(false);
        // Values are saved only here, so closing the panel any other way keeps the changes in the
        // mixer but not in PlayerPrefs.
        PlayerPrefs.SetFloat("MasterVol", masterSlider.value);
        PlayerPrefs.SetFloat("BGMVol", bgmSlider.value);
        PlayerPrefs.SetFloat("SEVol", seSlider.value);
    }

    public void AdjustMaster(float volume)
    {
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

}

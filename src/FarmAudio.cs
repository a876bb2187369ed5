/*
 * Controls farm background music, with one AudioSource per enum value on Audio/FarmBGM indexed by
 * the enum's order. Start plays the escape track only when the PlayerPrefs string FIA_Escape is
 * exactly "true"; otherwise Start plays nothing.
 */
using UnityEngine;

public class FarmAudio : MonoBehaviour
{
    public enum FarmBGM_List
    {
        FARM_STANDARD,
        REST,
        FIA_ESCAPE,
        TRAINING,
    }

    [SerializeField] private AudioSource[] farmBGM;

    // Start is called before the first frame update
    void Start()
    {
        farmBGM = GameObject.Find("Audio").transform.Find("FarmBGM").GetComponents<AudioSource>();

        // A missing key does not equal "true", so only an explicitly stored "true" starts the
        // escape track.
        if(PlayerPrefs.GetString("FIA_Escape") == "true")
        {
            PlayFarmBGM(FarmBGM_List.FIA_ESCAPE);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// TRAINING has no case in either switch, so requesting it does nothing.
    /// </summary>
    public void PlayFarmBGM(FarmBGM_List FBL)
    {
        switch (FBL)
        {
            case FarmBGM_List.FARM_STANDARD:
                farmBGM[(int)FarmBGM_List.FARM_STANDARD].loop = true;
                farmBGM[(int)FarmBGM_List.FARM_STANDARD].Play();
                break;
            case FarmBGM_List.REST:
                // REST stops the standard track but is not set to loop here, so it plays once
                // unless its source is already configured to loop.
                StopFarmBGM(FarmBGM_List.FARM_STANDARD);
                farmBGM[(int)FarmBGM_List.REST].Play();
                break;
            case FarmBGM_List.FIA_ESCAPE:
                StopFarmBGM(FarmBGM_List.FARM_STANDARD);
                farmBGM[(int)FarmBGM_List.FIA_ESCAPE].loop = true;
                farmBGM[(int)FarmBGM_List.FIA_ESCAPE].Play();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Stops the standard or the escape track; the rest track is not stopped here.
    /// </summary>
    public void StopFarmBGM(FarmBGM_List FBL)
    {
        switch (FBL)
        {
            case FarmBGM_List.FARM_STANDARD:
                farmBGM[(int)FarmBGM_List.FARM_STANDARD].Stop();
                break;
            case FarmBGM_List.FIA_ESCAPE:
                farmBGM[(int)FarmBGM_List.FIA_ESCAPE].Stop();
                break;
            default:
                break;
        }
    }
}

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
        // Index 0 is the standard track, 1 rest and 2 FIA escape; TRAINING has no source here.
        farmBGM = GameObject.Find("Audio").transform.Find("FarmBGM").GetComponents<AudioSource>();

        // Only the exact string "true" counts; otherwise Start plays nothing, not even the
        // standard track.
        if(PlayerPrefs.GetString("FIA_Escape") == "true")
        {
            PlayFarmBGM(FarmBGM_List.FIA_ESCAPE);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void PlayFarmBGM(FarmBGM_List FBL)
    {
        switch (FBL)
        {
            case FarmBGM_List.FARM_STANDARD:
                farmBGM[0].loop = true;
                farmBGM[0].Play();
                break;
            case FarmBGM_List.REST:
                // Loop is not set here, so the rest track follows its component's own loop
                // setting.
                StopFarmBGM(FarmBGM_List.FARM_STANDARD);
                farmBGM[1].Play();
                break;
            case FarmBGM_List.FIA_ESCAPE:
                StopFarmBGM(FarmBGM_List.FARM_STANDARD);
                farmBGM[2].loop = true;
                farmBGM[2].Play();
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
                farmBGM[0].Stop();
                break;
            case FarmBGM_List.FIA_ESCAPE:
                farmBGM[2].Stop();
                break;
            default:
                break;
        }
    }
}

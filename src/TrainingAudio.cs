/*
 * Manages the training scene's looping background tracks, taken from the AudioSources on the
 * TrainingBGM child of Audio. Tracks are indexed by TrainingBGM_List, so component order must
 * match the enum. Starting the escape track stops the standard one first.
 */
using UnityEngine;

public class TrainingAudio : MonoBehaviour
{
    [SerializeField]
    private AudioSource[] trainingBGM;

    public enum TrainingBGM_List
    {
        TRAINING_STANDARD,
        FIA_ESCAPE
    }

    private void Start()
    {
        trainingBGM = GameObject.Find("Audio").transform.Find("TrainingBGM").GetComponents<AudioSource>();

        // Nothing is started here unless the saved FIA_Escape string is exactly "true"; a missing
        // key does not match.
        if (PlayerPrefs.GetString("FIA_Escape") == "true")
        {
            PlayTrainingBGM(TrainingBGM_List.FIA_ESCAPE);
        }
    }

    private void Update()
    {
        
    }

    public void PlayTrainingBGM(TrainingBGM_List TBL)
    {
        switch (TBL)
        {
            case TrainingBGM_List.TRAINING_STANDARD:
                trainingBGM[(int)TrainingBGM_List.TRAINING_STANDARD].loop = true;
                trainingBGM[(int)TrainingBGM_List.TRAINING_STANDARD].Play();
                break;
            case TrainingBGM_List.FIA_ESCAPE:
                StopTrainingBGM(TrainingBGM_List.TRAINING_STANDARD);

                trainingBGM[(int)TrainingBGM_List.FIA_ESCAPE].loop = true;
                trainingBGM[(int)TrainingBGM_List.FIA_ESCAPE].Play();
                break;
        }
    }

    public void StopTrainingBGM(TrainingBGM_List TBL)
    {
        // Each value stops only its own track, found at the index of that enum value.
        if(TBL == TrainingBGM_List.TRAINING_STANDARD)
        {
            trainingBGM[(int)TrainingBGM_List.TRAINING_STANDARD].Stop();
        }
        else if(TBL == TrainingBGM_List.FIA_ESCAPE)
        {
            trainingBGM[(int)TrainingBGM_List.FIA_ESCAPE].Stop();
        }
    }
}

/*
 * Plays the funeral background music on loop when the scene starts, stopping the farm death track
 * first. Tracks are the AudioSources on the DeadBGM child of Audio, indexed by enum value, so
 * their component order must match DeadBGM_List.
 */
using UnityEngine;

public class FuneralAudio : MonoBehaviour
{
    [SerializeField]
    private AudioSource[] deadBGM;

    public enum DeadBGM_List
    {
        FARM_DEAD,
        FUNERAL
    }

    private void Start()
    {
        deadBGM = GameObject.Find("Audio").transform.Find("DeadBGM").GetComponents<AudioSource>();

        PlayDeadBGM(DeadBGM_List.FUNERAL);
    }

    private void Update()
    {
        
    }

    public void PlayDeadBGM(DeadBGM_List DBL)
    {
        switch (DBL)
        {
            case DeadBGM_List.FARM_DEAD:
                deadBGM[(int)DeadBGM_List.FARM_DEAD].loop = true;
                deadBGM[(int)DeadBGM_List.FARM_DEAD].Play();
                break;
            case DeadBGM_List.FUNERAL:
                StopDeadBGM(DeadBGM_List.FARM_DEAD);

                deadBGM[(int)DeadBGM_List.FUNERAL].loop = true;
                deadBGM[(int)DeadBGM_List.FUNERAL].Play();
                break;
        }
    }

    public void StopDeadBGM(DeadBGM_List DBL)
    {
        // Only FARM_DEAD can be stopped here; other values do nothing.
        if(DBL == DeadBGM_List.FARM_DEAD)
        {
            deadBGM[(int)DeadBGM_List.FARM_DEAD].Stop();
        }
    }
}

/*
 * Plays looping background music for the death scene. Start gathers the AudioSources on
 * Audio/DeadBGM and starts FARM_DEAD, and switching to FUNERAL stops that track first. The enum
 * values double as array indexes, so the source order must follow the enum order.
 */
using UnityEngine;

public class DeadAudio : MonoBehaviour
{
    public enum DeadBGM_List
    {
        FARM_DEAD,
        FUNERAL
    }

    [SerializeField] private AudioSource[] deadBGM;

    void Start()
    {
        deadBGM = GameObject.Find("Audio").transform.Find("DeadBGM").GetComponents<AudioSource>();

        PlayDeadBGM(DeadBGM_List.FARM_DEAD);
    }

    // Update is called once per frame
    void Update()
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
                // Stopping first keeps the two loops from playing over each other.
                StopDeadBGM(DeadBGM_List.FARM_DEAD);
                deadBGM[(int)DeadBGM_List.FUNERAL].loop = true;
                deadBGM[(int)DeadBGM_List.FUNERAL].Play();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Only FARM_DEAD can be stopped here. Passing FUNERAL does nothing, so the funeral track keeps
    /// looping.
    /// </summary>
    public void StopDeadBGM(DeadBGM_List DBL)
    {
        switch (DBL)
        {
            case DeadBGM_List.FARM_DEAD:
                deadBGM[(int)DeadBGM_List.FARM_DEAD].Stop();
                break;
            default:
                break;
        }
    }
}

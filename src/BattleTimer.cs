/*
 * Holds the battle countdown. Start reads the tournament rank from the Tournament component on the
 * same object, picks a starting number of seconds, and shows it in the Canvas/Time text. GetTimer
 * is the per-frame tick: it counts down by frame time and stops at zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleTimer : MonoBehaviour
{
    public enum TournamentName
    {
        OFFICIAL_S_RANK,

        OFFICIAL_A_RANK,

        OFFICIAL_B_RANK,

        OFFICIAL_C_RANK,

        OFFICIAL_D_RANK,

        OFFICIAL_E_RANK
    }

    public enum TournamentRank
    {
        S,

        A,

        B,

        C,

        D,

        E
    }

    [SerializeField] private Tournament T;

    [SerializeField] private Text time;

    [SerializeField] private float timer;

    // Use this for initialization
    void Start()
    {
        T = GetComponent<Tournament>();

        // This must come after the GetComponent call, because SetTimer reads T. A rank string that
        // is not listed keeps the serialized timer value.
        SetTimer();

        time = GameObject.Find("Canvas").transform.Find("Time").GetComponent<Text>();
        time.text = ((int)timer).ToString();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SetTimer()
    {
        switch (T.GetTournamentRank)
        {
            case "E":
                timer = 45.0f;
                break;

            case "D":
                timer = 46.0f;
                break;

            case "C":
                timer = 60.0f;
                break;

            case "B":
                timer = 73.2f;
                break;

            case "A":
                timer = 75.0f;
                break;

            case "S":
                timer = 81.0f;
                break;
        }
    }

    public void GetTimer()
    {
        if(timer > 0)
        {
            timer -= Time.deltaTime;

            // The cast truncates toward zero, so 0.7 seconds left shows 0. A tick that overshoots
            // to -0.2 also shows 0, and the next call clamps the timer to 0.
            time.text = ((int)timer).ToString();
        }
        else
        {
            timer = 0;
            time.text = ((int)timer).ToString();
        }
    }

    public float Timer
    {
        get
        {
            return timer;
        }

        set
        {
            if (timer >= 0)
            {
                timer = value;
            }
        }
    }
}

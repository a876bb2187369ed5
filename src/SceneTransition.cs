/*
 * Drives scene changes through a full-screen fade panel. Each navigation method stores a scene
 * name in place, usually saves play time through P, and starts a fade-out. Update then advances
 * whichever fade flags are set, and FadeOut loads place once alpha passes 1. FadeOut2 darkens the
 * screen without loading, and the FadeOutFadeIn coroutine chains it with FadeIn to blink the
 * screen. All fades share alpha, alphaSpeed and panelImage, so starting one fade resets the value
 * another may be using.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Audio;

public class SceneTransition : MonoBehaviour //シーン遷移用のクラス
                          //各シーン間で遷移先が異なる場合が多いのでシーン遷移する際に呼び出されている
{
    [SerializeField] private MyMonster MM;
    [SerializeField] private Message M;
    [SerializeField] private string trainingMenu;
    [SerializeField] private Introduction I;
    [SerializeField] private Player P;
    
    public enum Character
    {
        FIA,
        KAREN,
    }
    public enum FIA_Face
    {
        NATURAL,
        SMILE,
        WELL,
        SAD,
        ANGRY,
    }
    public enum KAREN_Face
    {
        NATURAL,
        SMILE,
        SMILE2,
        WELL,
        SAD,
        ANGRY,
    }
    private enum MonsterStatus
    {
        MONSTER_NAME,
        NICKNAME,
        LIFE,
        POWER,
        WISDOM,
        HIT,
        AVOIDANCE,
        ROBUSTNESS,
        AGE,
        TRUE_AGE,
        MOVE_SPEED,
        AP_SPEED,
        LIFESPAN,
        FATIGUE,
        STRESS
    }

    [SerializeField] private AudioMixer AM;
    [SerializeField] private AudioSource[] farmBGM;

    [SerializeField] private GameObject fadePanel;
    [SerializeField] private float alpha;
    private float alphaSpeed;

    [SerializeField] private Image panelImage;

    [SerializeField] private bool fadeOut;
    [SerializeField] private bool fadeOut2;
    [SerializeField] private bool fadeIn;

    [SerializeField] private string place; //シーン名を遷移先シーン名を格納するための変数を定義

    public void Awake()
    {
        // Canvas must be active for GameObject.Find to see it, while transform.Find also reaches
        // an inactive FadePanel child, which matters because the fades switch the panel on and
        // off.
        fadePanel = GameObject.Find("Canvas").transform.Find("FadePanel").gameObject;

        //画面切り替え用のパネルを初期化
        panelImage = fadePanel.GetComponent<Image>();
        // Fades start from whatever alpha the panel image was authored with.
        alpha = panelImage.color.a;
    }

    void Start()
    {
        // These replace any references assigned in the inspector with components found on this
        // same GameObject.
        MM = gameObject.GetComponent<MyMonster>();
        M = gameObject.GetComponent<Message>();
        P = gameObject.GetComponent<Player>();
    }

    void Update()
    {
        // All three fades run every frame against the one alpha field, so only one of them should
        // be active at a time.
        FadeOut(); //透明からシーンを黒く隠す動き
        FadeIn();
        FadeOut2();
    }

    public void OnFadeOut()
    {
        // The guard stops a second call during a running fade-out from restarting alpha at 0.
        if (fadeOut == false)
        {
            fadeIn = false;
            fadePanel.gameObject.SetActive(true);
            alpha = 0.0f;
            // At 0.02 per frame, alpha climbs from 0 past 1 in about 51 frames. The step is not
            // scaled by frame time, so the fade length depends on frame rate.
            alphaSpeed = 0.02f;
            fadeOut = true;
        }
    }

    public void OnFadeIn()
    {
        if (fadeIn == false)
        {
            fadeOut = false;
            fadePanel.gameObject.SetActive(true);
            alpha = 1.0f;
            alphaSpeed = 0.02f;
            fadeIn = true;
        }
    }

    public void FadeOut()
    {
        if (fadeOut == true)
        {
            if (alpha <= 1.0f)
            {
                alpha += alphaSpeed;
                panelImage.color = new Color(panelImage.color.r, panelImage.color.g, panelImage.color.b, alpha);
            }
            else if (alpha > 1.0f)
            {
                fadeOut = false;
                // The flag is cleared before loading, and the load happens on the frame after
                // alpha exceeds 1. place must name a scene that can be loaded.
                SceneManager.LoadScene(place);
            }
        }
    }

    public void OnFadeOut2()
    {
        if (fadeOut2 == false)
        {
            fadeIn = false;
            fadePanel.gameObject.SetActive(true);
            alpha = 0.0f;
            alphaSpeed = 0.02f;
            fadeOut2 = true;
        }
    }

    public void FadeOut2()
    {
        if (fadeOut2 == true)
        {
            if (alpha <= 1.0f)
            {
                alpha += alphaSpeed;
                panelImage.color = new Color(panelImage.color.r, panelImage.color.g, panelImage.color.b, alpha);
            }
            else if (alpha > 1.0f)
            {
                // This stops with the panel black and active and alpha just above 1, which is the
                // state FadeOutFadeIn waits for.
                fadeOut2 = false;
            }
        }
    }

    public void FadeIn()
    {
        if (fadeIn == true)
        {
            if (alpha > 0.0f)
            {
                alpha -= alphaSpeed;
                panelImage.color = new Color(panelImage.color.r, panelImage.color.g, panelImage.color.b, alpha);
            }
            else if (alpha <= 0.0f)
            {
                // The panel is hidden once it is fully transparent.
                fadePanel.gameObject.SetActive(false);
                fadeIn = false;
            }
        }
    }

    public void DoneFadeOutFadeIn() //FadeOutとFadeInを同時にする動き
    {
        // The coroutine is started by its name string, so renaming FadeOutFadeIn requires changing
        // this text.
        StartCoroutine("FadeOutFadeIn");
    }

    IEnumerator FadeOutFadeIn()
    {
        OnFadeOut2();
        yield return new WaitUntil(() => alpha > 1.0f);
        // The extra frame lets FadeOut2 see alpha above 1 and clear fadeOut2. If OnFadeIn ran at
        // once, FadeIn would subtract 0.02 while FadeOut2 added it back on each frame, and neither
        // fade would finish.
        yield return null;
        OnFadeIn();
        yield return new WaitUntil(() => alpha <= 0.0f);
    }

    public void Bigin()
    {
        // The Introduction on GameSystem resets the starting parameters before the first trip to
        // Entrance. Unlike most transitions, this one does not save play time.
        I = GameObject.Find("GameSystem").GetComponent<Introduction>();
        I.SetInitialParameter();
        place = "Entrance";
        OnFadeOut(); //入場ゲート（Entrance）へシーン移動
    }

    public void Continue()
    {
        // A MonsterName of "NONE" means no monster is held, and the player is sent to Town instead
        // of Farm.
        if (MM.MonsterName != "NONE")
        {
            place = "Farm";
            OnFadeOut(); //牧場（Farm）へシーン移動
        }
        else if(MM.MonsterName == "NONE")
        {
            place = "Town";
            OnFadeOut(); //町（Town）へシーン移動
        }
    }

    public void Option() //オプションUI
    {
        
    }

    public void Title() //タイトル画面
    {
        place = "Title";
        OnFadeOut(); //タイトル画面（Title）へシーン移動
    }

    public void Market()
    {
        place = "Market";
        P.SavePlayTime();
        OnFadeOut(); //市場（Market）へシーン移動
    }
    
    public void Entrance()
    {
        place = "Entrance";
        P.SavePlayTime();
        OnFadeOut(); //入場ゲート（Entrance）へシーン移動
    }

    public void Town()
    {
        place = "Town";
        P.SavePlayTime();
        OnFadeOut(); //町（Town）へシーン移動
    }

    public void Workshop()
    {
        place = "Workshop";
        P.SavePlayTime();
        OnFadeOut(); //工房（Workshop）へシーン移動
    }
    public void Farm()
    {
        if (MM.MonsterName != "NONE")
        {
            place = "Farm";
            P.SavePlayTime();
            OnFadeOut(); //牧場（Farm）へシーン移動
        }
        else if (MM.MonsterName == "NONE")
        {
            // Instead of changing scene, FIA speaks with the WELL face index.
            M.Talk(Character.FIA.ToString(), (int)FIA_Face.WELL, "育てるモンスターが必要だよ");
        }
    }

    public void BattleTalk()
    {
        place = "BattleTalk";
        P.SavePlayTime();
        OnFadeOut(); //対戦前の掛け合い画面（BattleTalk）へシーン移動
    }

    public void BattleGiveUp()
    {
        PlayerPrefs.SetString("judgement", "lose");
        // The loss is recorded before leaving: "judgement" becomes "lose", and the "lose" counter
        // starts from 0 when the key is unset.
        PlayerPrefs.SetInt("lose", PlayerPrefs.GetInt("lose") + 1);
        place = "BattleTalk";
        P.SavePlayTime();
        OnFadeOut(); //対戦前の掛け合い画面（BattleTalk）へシーン移動
    }

    public void Battle()
    {
        place = "Battle";
        P.SavePlayTime();
        OnFadeOut(); //バトルシーン（Battle）へシーン移動
    }

    public void Rest() //休憩できたら
    {
        // FarmBGM needs at least two AudioSources: the first is stopped, and the second plays its
        // clip once.
        farmBGM = GameObject.Find("Audio/FarmBGM").GetComponents<AudioSource>();
        place = "Farm";
        farmBGM[0].Stop();
        farmBGM[1].PlayOneShot(farmBGM[1].clip);
        P.SavePlayTime();
        OnFadeOut(); //牧場（Farm）へシーン移動
        // This must follow OnFadeOut, which resets the speed to 0.02. At 0.005 the fade-out takes
        // about 201 frames instead of 51.
        alphaSpeed = 0.005f;
    }

    public void GoLifeTraining()//命に関するメソッド
    {
        // The chosen stat travels through PlayerPrefs so that Training can also be called directly
        // to repeat the last stored choice.
        trainingMenu = MonsterStatus.LIFE.ToString();
        PlayerPrefs.SetString("trainingMenu", trainingMenu);
        Training();
    }
    public void GoPowerTraining()//力に関するメソッド
    {
        trainingMenu = MonsterStatus.POWER.ToString();
        PlayerPrefs.SetString("trainingMenu", trainingMenu);
        Training();
    }
    public void GoWisdomTraining()//知に関するメソッド
    {
        trainingMenu = MonsterStatus.WISDOM.ToString();
        PlayerPrefs.SetString("trainingMenu", trainingMenu);
        Training();
    }
    public void GoHitTraining()//命中に関するメソッド
    {
        trainingMenu = MonsterStatus.HIT.ToString();
        PlayerPrefs.SetString("trainingMenu", trainingMenu);
        Training();
    }
    public void GoAvoidanceTraining()//回避に関するメソッド
    {
        trainingMenu = MonsterStatus.AVOIDANCE.ToString();
        PlayerPrefs.SetString("trainingMenu", trainingMenu);
        Training();
    }
    public void GoRobustnessTraining()//頑丈さに関するメソッド
    {
        trainingMenu = MonsterStatus.ROBUSTNESS.ToString();
        PlayerPrefs.SetString("trainingMenu", trainingMenu);
        Training();
    }
    public void Training()
    {
        trainingMenu = PlayerPrefs.GetString("trainingMenu");
        // Enum.Parse throws if the stored text is not a MonsterStatus name. Other members such as
        // AGE leave place as it was, so the fade loads the previous destination.
        switch ((MonsterStatus)System.Enum.Parse(typeof(MonsterStatus), trainingMenu))
        {
            case MonsterStatus.LIFE:
                place = "TrainingLife";
                break;
            case MonsterStatus.POWER:
                place = "TrainingPower";
                break;
            case MonsterStatus.WISDOM:
                place = "TrainingWisdom";
                break;
            case MonsterStatus.HIT:
                place = "TrainingHit";
                break;
            case MonsterStatus.AVOIDANCE:
                place = "TrainingAvoidance";
                break;
            case MonsterStatus.ROBUSTNESS:
                place = "TrainingRobustness";
                break;
        }
        P.SavePlayTime();
        OnFadeOut();
    }

    public void Dead()
    {
        place = "Dead";
        OnFadeOut(); //死亡シーンへシーン移動
        // Setting alpha to 1 after OnFadeOut means the next Update pushes it to 1.02 and the frame
        // after loads Dead, giving a near-instant cut to black.
        alpha = 1.0f;
    }
    public void Funeral()
    {
        place = "Funeral";
        P.SavePlayTime();
        OnFadeOut(); //葬儀シーンへシーン移動
    }



    public Image GetPanelImage()
    {
        return panelImage;
    }

    /// <summary>
    /// Training overwrites this field from PlayerPrefs, so setting it alone does not change where
    /// Training goes.
    /// </summary>
    public string TrainingMenu
    {
        get { return trainingMenu; }
        set { trainingMenu = value; }
    }
    /// <summary>
    /// The On* methods reset the speed to 0.02, so a new value only lasts if it is set after they
    /// run, as Rest does.
    /// </summary>
    public float AlphaSpeed
    {
        get { return alphaSpeed; }
        set { alphaSpeed = value; }
    }
    public bool GetFadeOut()
    {
        return fadeOut;
    }
    public bool GetFadeOut2()
    {
        return fadeOut2;
    }
    public bool GetFadeIn()
    {
        return fadeIn;
    }
    public float GetAlpha()
    {
        return alpha;
    }
    /// <summary>
    /// These setters return the value just stored. Unlike the On* methods, they neither show the
    /// panel nor reset alpha.
    /// </summary>
    public bool SetFadeOut(bool setFadeOut)
    {
        fadeOut = setFadeOut;
        return fadeOut;
    }
    public bool SetFadeOut2(bool setFadeOut2)
    {
        fadeOut2 = setFadeOut2;
        return fadeOut2;
    }
    public bool SetFadeIn(bool setFadeIn)
    {
        fadeIn = setFadeIn;
        return fadeIn;
    }
    /// <summary>
    /// Only the field changes here. The panel colour follows on the next frame that a running fade
    /// writes it.
    /// </summary>
    public float SetAlpha(float setalpha)
    {
        alpha = setalpha;
        return alpha;
    }

}

/*
 * Shows a skill-unlock panel and carries out the purchase. UnlockSkill checks the player's gems,
 * money or gold, two optional skill-use counts, and whether the chosen slot is still unlearned. It
 * fills the panel texts, stores the costs in fields, and enables the purchase button only when
 * every check passes. GetSkill then writes the skill into PlayerPrefs, subtracts the stored costs
 * from Asset and persists the balances, so UnlockSkill must run for the same skill before
 * GetSkill. The chosen skill comes from the getSkillNumber, getSkillName and getSkillLength
 * PlayerPrefs keys.
 */
using UnityEngine;
using UnityEngine.UI;

public class UnlockMonsterSkill : MonoBehaviour {

    public enum GemImage {RED, GREEN, BLUE}
    public enum MoneyImage {MONEY, GOLD}

    // script
    [SerializeField] private Message            M;

    // skill.1 ===============================================
    // skill.1 ================== gameobject
    [SerializeField] private GameObject         unlockPanel;
    [SerializeField] private GameObject         unlockFadePanel;

    // properties ============================================
    // properties ================== Asset
    [SerializeField] private Asset              A;
    
    // properties ================== Image
    [SerializeField] private Button             getSkillButton;
    [SerializeField] private Text               getSkillButtonText;
    [SerializeField] private Sprite[]           gemSprite;
    [SerializeField] private Image              gemImage;
    [SerializeField] private Text               gemNameText;
    [SerializeField] private Text               gemCostText;
    [SerializeField] private Sprite[]           moneySprite;
    [SerializeField] private Image              moneyImage;
    [SerializeField] private Text               moneyNameText;
    [SerializeField] private Text               moneyCostText;
    [SerializeField] private Text               skillNameText;
    [SerializeField] private Text               useSkillAText;
    [SerializeField] private Text               useSkillBText;
    /// <summary>
    /// After UnlockSkill with a gem color of 0 to 2, only one of the three gem costs is nonzero.
    /// GetSkill subtracts all three, so the other two subtract zero.
    /// </summary>
    [SerializeField] private int                redGemCost;
    [SerializeField] private int                greenGemCost;
    [SerializeField] private int                blueGemCost;

    // properties ================== Number
    [SerializeField] private int                moneyCost;
    /// <summary>
    /// In the same way, only one of moneyCost and goldCost is nonzero after UnlockSkill, which
    /// selects the balance that GetSkill charges.
    /// </summary>
    [SerializeField] private int                goldCost;

    private void Start () {

        // Start replaces the Inspector values by looking up the GameSystem and Canvas objects.
        // transform.Find reaches the panel children even while they are inactive.
        A                           = GameObject.Find ("GameSystem").GetComponent<Asset>();
        M                           = GameObject.Find ("GameSystem").GetComponent<Message>();
        unlockPanel                 = GameObject.Find ("Canvas").transform.Find ("Skill/UnlockPanel").gameObject;
        unlockFadePanel             = GameObject.Find ("Canvas").transform.Find ("Skill/UnlockFadePanel").gameObject;
        // Indexing by GemImage later assumes the loaded sprites come back in RED, GREEN, BLUE
        // order; the Money folder is indexed by MoneyImage in the same way.
        gemSprite                   = Resources.LoadAll<Sprite>("Gem/");
        gemImage                    = unlockPanel.transform.Find ("Gem/Icon").GetComponent<Image>();
        gemNameText                 = unlockPanel.transform.Find ("Gem/Name").GetComponent<Text>();
        gemCostText                 = unlockPanel.transform.Find ("Gem/Cost").GetComponent<Text>();
        moneySprite                 = Resources.LoadAll<Sprite>("Money/");
        moneyImage                  = unlockPanel.transform.Find ("Money/Icon").GetComponent<Image>();
        moneyNameText               = unlockPanel.transform.Find ("Money/Name").GetComponent<Text>();
        moneyCostText               = unlockPanel.transform.Find ("Money/Cost").GetComponent<Text>();
        getSkillButton              = unlockPanel.transform.Find ("Purchase").GetComponent<Button>();
        getSkillButtonText          = unlockPanel.transform.Find ("Purchase/Text").GetComponent<Text>();
        skillNameText               = unlockPanel.transform.Find ("SkillNameText").GetComponent<Text>();        
        useSkillAText               = unlockPanel.transform.Find ("UseSkillAText").GetComponent<Text>();
        useSkillBText               = unlockPanel.transform.Find ("UseSkillBText").GetComponent<Text>();
    }

	private void Update(){

    }

    public bool EndMessage () {
        return (M.GetIsEndMessage());
    }
    /// <summary>
    /// Fills and opens the panel for one skill. gemColor and money are GemImage and MoneyImage
    /// indices, and a need count of zero or less means that skill-use requirement is absent.
    /// </summary>
    public void UnlockSkill (string skillName, int gemColor, int gemCost, int money, int moneyCost, string needUseSkillNameA, int countUseSkillA, int needUseSkillA, string needUseSkillNameB, int countUseSkillB, int needUseSkillB) {

        skillNameText.text  = skillName;
        bool reqGem         = false;
        bool reqMoney       = false;
        bool reqSkillA      = false;
        bool reqSkillB      = false;
        bool reqCheck       = false;

        redGemCost          = gemCost;
        // this.moneyCost is the field, while plain moneyCost is the parameter. The cost text at
        // the end still shows the parameter even when the field is zeroed for gold.
        this.moneyCost      = moneyCost;

        // Each case charges one gem color and zeroes the others. reqGem is met when the balance is
        // at least the cost: 5 red gems against a cost of 5 passes, and 4 does not. A gemColor
        // outside 0 to 2 matches no case and leaves reqGem false.
        switch (gemColor){
            case (int)GemImage.RED: gemImage.sprite  = gemSprite[(int)GemImage.RED];         gemNameText.text       = "red";
                                    redGemCost       = gemCost;              greenGemCost           = 0;        blueGemCost     = 0;
                                    if (A.RedGem < gemCost)             reqGem      = false;
                                    else                                reqGem      = true;
                                    break;
            case (int)GemImage.GREEN: gemImage.sprite  = gemSprite[(int)GemImage.GREEN];      gemNameText.text       = "green";
                                    redGemCost       = 0;                   greenGemCost           = gemCost;  blueGemCost     = 0;
                                    if (A.GreenGem < gemCost)           reqGem      = false;
                                    else                                reqGem      = true;
                                    break;
            case (int)GemImage.BLUE: gemImage.sprite = gemSprite[(int)GemImage.BLUE];        gemNameText.text       = "blue";
                                    redGemCost       = 0;                   greenGemCost           = 0;        blueGemCost     = gemCost;
                                    if (A.BlueGem < gemCost)            reqGem      = false;
                                    else                                reqGem      = true;
                                    break;
        }
        switch (money){
            case (int)MoneyImage.MONEY: moneyImage.sprite         = moneySprite[(int)MoneyImage.MONEY];     moneyNameText.text      = "Money";
                                    this.moneyCost      = moneyCost;        goldCost            = 0;
                                    if (A.Money < moneyCost)            reqMoney    = false;
                                    else                                reqMoney    = true;
                                    break;
             case (int)MoneyImage.GOLD: moneyImage.sprite = moneySprite[(int)MoneyImage.GOLD];      moneyNameText.text      = "Gold";
                                    // For gold, the cost moves to goldCost. money 1 with cost 200
                                    // gives goldCost 200 and this.moneyCost 0, so GetSkill takes
                                    // 200 gold and no money.
                                    goldCost            = moneyCost;        this.moneyCost      = 0;
                                    if (A.Gold < moneyCost)             reqMoney    = false;
                                    else                                reqMoney    = true;
                                    break;
        }

        // The requirement is met when the count reaches the need. Need 5 with count 3 shows "name
        // 3/5" and fails, while count 5 passes.
        if ( needUseSkillA > 0 ){
            useSkillAText.text  = needUseSkillNameA + " " + countUseSkillA + "/" + needUseSkillA;

            if( needUseSkillA > countUseSkillA )            reqSkillA = false;
            else                                            reqSkillA = true;
        }
        else{ 
            // With no requirement, A shows "NONE" while B below shows nothing. Both count as met.
            useSkillAText.text  = "NONE";                                                                             
            reqSkillA = true;
        }

        if ( needUseSkillB > 0 ){
            useSkillBText.text  = needUseSkillNameB + " " + countUseSkillB + "/" + needUseSkillB;

            if( needUseSkillB > countUseSkillB )            reqSkillB = false;
            else                                            reqSkillB = true;
        }
        else{   
            useSkillBText.text  = string.Empty;                                                                      
            reqSkillB = true;
        }

        // The slot key is PLAYER_SKILL followed by the getSkillNumber value, so "3" gives
        // PLAYER_SKILL3. Only the stored value "NONE" counts as unlearned, so a missing key also
        // reads as learned and blocks the purchase.
        if(PlayerPrefs.GetString( MyMonster.MonsterStatus.PLAYER_SKILL.ToString() + PlayerPrefs.GetString("getSkillNumber")) == "NONE") reqCheck = true;
        else                                                                                                    reqCheck = false;      

        if (reqGem && reqMoney && reqSkillA && reqSkillB && reqCheck){
            getSkillButtonText.text         = "スキルを習得";
            getSkillButton.interactable     = true;
        }
        else{
            // Only one reason is shown, in this priority: already learned, gems, money or gold,
            // skill A, then skill B. If the player is short on both gems and gold, the gem message
            // is shown.
            if(!reqCheck)       getSkillButtonText.text          = "習得済み";
            else if(!reqGem)    getSkillButtonText.text          = "ジェム不足";
            else if(!reqMoney)  getSkillButtonText.text          = "Money不足";
            else if(!reqSkillA) getSkillButtonText.text          = "スキル不足";
            else if(!reqSkillB) getSkillButtonText.text          = "スキル不足";
            
            getSkillButton.interactable                          = false;
        }

        gemCostText.text                    = gemCost.ToString();
        moneyCostText.text                  = moneyCost.ToString();
        unlockPanel.SetActive (true);
        unlockFadePanel.SetActive (true);
    }

    public void CloseUnlockPanel () {
        unlockPanel.SetActive (false);
        unlockFadePanel.SetActive (false);
    }

    public void GetSkill () {
        // No requirement is checked again here. The purchase relies on UnlockSkill having enabled
        // the button and on the cost fields it left for this same skill.
        SetNewSkill();
        
        A.RedGem    -= redGemCost;
        A.GreenGem  -= greenGemCost;
        A.BlueGem   -= blueGemCost;

        A.Money     -= moneyCost;
        A.Gold      -= goldCost;

        // Each balance is written back under its Player status key before A.WriteAsset runs.
        PlayerPrefs.SetInt(Player.PlayerStatus.RED_GEM_NUMBER.ToString(),   A.RedGem);
        PlayerPrefs.SetInt(Player.PlayerStatus.GREEN_GEM_NUMBER.ToString(), A.GreenGem);
        PlayerPrefs.SetInt(Player.PlayerStatus.BLUE_GEM_NUMBER.ToString(),  A.BlueGem);
        PlayerPrefs.SetInt(Player.PlayerStatus.MONEY.ToString(),            A.Money);
        PlayerPrefs.SetInt(Player.PlayerStatus.GOLD.ToString(),             A.Gold);

        A.WriteAsset();
        
        // Disables the button at once, so a second press cannot charge the costs again.
        getSkillButton.interactable     = false;
        getSkillButtonText.text         = "習得済み";

        M.Talk (Message.Character.FIA.ToString(), (int)Uninstall.FIA_Face.SMILE, PlayerPrefs.GetString("getSkillName") + "を習得したよ");
    }

    public void SetNewSkill () {
        // Writing the name into the slot makes the "NONE" check in UnlockSkill fail the next time
        // the panel opens, so it then shows the skill as learned.
        PlayerPrefs.SetString( MyMonster.MonsterStatus.PLAYER_SKILL.ToString() + PlayerPrefs.GetString("getSkillNumber"), PlayerPrefs.GetString("getSkillName") );
        // The name is also stored under the getSkillLength value with "Skill" appended, so "2"
        // gives the key 2Skill.
        PlayerPrefs.SetString( PlayerPrefs.GetString("getSkillLength") + "Skill", PlayerPrefs.GetString("getSkillName") );
    }
}

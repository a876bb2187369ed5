/*
 * Loads money, gold and the three gem counts from PlayerPrefs in Awake, finds the UI Text objects
 * under the Canvas in Start, and then rewrites every Text from the cached fields on each frame.
 * The properties only change the cached fields, and nothing here writes them back to PlayerPrefs.
 * An updated value therefore shows on screen on the next frame but is stored only if other code
 * saves it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Asset : MonoBehaviour
{
    [SerializeField]
    private int money;
    [SerializeField]
    private int gold;
    [SerializeField]
    private Text moneyText;
    [SerializeField]
    private Text goldText;

    [SerializeField]
    private int redGemNumber;
    [SerializeField]
    private int greenGemNumber;
    [SerializeField]
    private int blueGemNumber;
    [SerializeField]
    private Text redGemNumberText;
    [SerializeField]
    private Text greenGemNumberText;
    [SerializeField]
    private Text blueGemNumberText;

    /// <summary>
    /// Runs before Start, so the fields hold stored values before the first WriteAsset.
    /// </summary>
    void Awake()
    {
        GetAsset();
    }

    void Start()
    {
        moneyText = GameObject.Find("Canvas/Money/Text").GetComponent<Text>();
        goldText = GameObject.Find("Canvas/Gold/Text").GetComponent<Text>();
        // The gem texts are looked up through the Canvas transform with Transform.Find, which also
        // finds an inactive Skill panel, unlike GameObject.Find.
        redGemNumberText = GameObject.Find("Canvas").transform.Find("Skill/Framework/RedGem/Text").GetComponent<Text>();
        greenGemNumberText = GameObject.Find("Canvas").transform.Find("Skill/Framework/GreenGem/Text").GetComponent<Text>();
        blueGemNumberText = GameObject.Find("Canvas").transform.Find("Skill/Framework/BlueGem/Text").GetComponent<Text>();

        WriteAsset();
    }

    // Update is called once per frame
    void Update()
    {
        // Keeps the labels in step with any property set since the last frame.
        WriteAsset();
    }

    public void GetAsset()
    {
        // A key that was never saved reads as 0.
        money = PlayerPrefs.GetInt(Player.PlayerStatus.MONEY.ToString());
        gold = PlayerPrefs.GetInt(Player.PlayerStatus.GOLD.ToString());
        redGemNumber = PlayerPrefs.GetInt(Player.PlayerStatus.RED_GEM_NUMBER.ToString());
        greenGemNumber = PlayerPrefs.GetInt(Player.PlayerStatus.GREEN_GEM_NUMBER.ToString());
        blueGemNumber = PlayerPrefs.GetInt(Player.PlayerStatus.BLUE_GEM_NUMBER.ToString());
    }

    public void WriteAsset()
    {
        moneyText.text = money.ToString();
        goldText.text = gold.ToString();
        redGemNumberText.text = redGemNumber.ToString();
        greenGemNumberText.text = greenGemNumber.ToString();
        blueGemNumberText.text = blueGemNumber.ToString();
    }
    #region
    public int Money
    {
        get { return money; }
        set { money = value; }
    }

    public int Gold
    {
        get { return gold; }
        set { gold = value; }
    }

    public int RedGem
    {
        get { return redGemNumber; }
        set { redGemNumber = value; }
    }

    public int BlueGem
    {
        get { return blueGemNumber; }
        set { blueGemNumber = value; }
    }

    public int GreenGem
    {
        get { return greenGemNumber; }
        set { greenGemNumber = value; }
    }
    #endregion
}

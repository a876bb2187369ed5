/*
 * Runs a tournament calendar panel whose buttons form a grid of six rank rows (S to E) by four
 * week columns, browsed one month at a time with wrap-around. OpenTournamentPanel must run first:
 * it finds the panel's Text and Button objects, loads the button sprites and copies the current
 * month and week from D, then ReleaseTournamentButton repaints the grid. That repaint greys every
 * button, colours and wires the week-4 column in months 3, 6, 9 and 12 through TournamentSchedule
 * and ChangeTournamentScheduleColor, then disables rows ranked above MM.Rank and every button
 * outside the current week of the current month. A click on a live button runs an Official_*_Rank
 * handler, which fills the tournament fields and saves them to PlayerPrefs with reset win and lose
 * counts and a checkTalk key. The click then shows those fields in the detail text and runs a
 * method of EB chosen per row, while Awake reads the saved fields back and the Get* properties
 * expose them.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Expects MyMonster and Date on the same GameObject, read in Start, and an active GameObject named
/// MonsterData carrying EnemyBitcoin.
/// </summary>
public class Tournament : MonoBehaviour
{
	/// <summary>
	/// Supplies Rank, compared against the letters S to E in ReleaseTournamentButton.
	/// </summary>
	[SerializeField] private MyMonster MM;
	/// <summary>
	/// Supplies the real Month, matched by the 1 to 12 switches, and Week, which is compared
	/// against the column index plus one.
	/// </summary>
	[SerializeField] private Date D;
	/// <summary>
	/// Source of the per-rank status methods handed to the buttons by EnemyStatusButtonAddListener.
	/// </summary>
	[SerializeField] private EnemyBitcoin EB;

	/// <summary>
	/// Month currently browsed in the panel, 1 to 12; it can differ from D.Month while browsing but
	/// is reset to it on open and on close.
	/// </summary>
	[SerializeField] private int tournamentMonth;
	/// <summary>
	/// Found under the Canvas in OpenTournamentPanel; each month change writes the number plus a
	/// month suffix into it.
	/// </summary>
	[SerializeField] private Text tournamentMonthText;
	
	/// <summary>
	/// Copy of D.Week taken in OpenTournamentPanel and not refreshed while the panel stays open.
	/// </summary>
	[SerializeField] private int tournamentWeek;
	
	/// <summary>
	/// Filled by WriteTournamentDetail and emptied by DeleteTournamentDetail.
	/// </summary>
	[SerializeField] private Text tournamentDetailText;
	
	/// <summary>
	/// These fields describe the last tournament chosen; the Official_*_Rank handlers set them and
	/// save them to PlayerPrefs under keys of the same names, which Awake reads back.
	/// </summary>
	[SerializeField] private string tournamentName;
	[SerializeField] private string tournamentRank;
	[SerializeField] private int tournamentRewardMoney;
	[SerializeField] private int tournamentRewardRedGemNumber;
	[SerializeField] private int tournamentRewardGreenGemNumber;
	[SerializeField] private string tournamentRewardItem;

	/// <summary>
	/// One delegate slot per rank row, overwritten and returned by EnemyStatusButtonAddListener.
	/// </summary>
	[SerializeField] private UnityEngine.Events.UnityAction[] enemyBitcoinStatus = new UnityEngine.Events.UnityAction[6];

	/// <summary>
	/// Indexed [rank row, week column]: rows 0 to 5 follow TournamentRank S to E, and columns 0 to
	/// 3 are weeks 1 to 4; filled at runtime by GetTournamentButton.
	/// </summary>
	[SerializeField] private Button[,] tournamentButton = new Button[6,4];
	[SerializeField] private Image[,] tournamentButtonImage = new Image[6,4];
	/// <summary>
	/// Indexed by TournamentButtonImage values, so element 0 must be the grey sprite, 1 green, 2
	/// orange and 3 red; replaced by Resources.LoadAll on each panel open.
	/// </summary>
	[SerializeField] private Sprite[] tournamentButtonSprite = new Sprite[4];

	/// <summary>
	/// Per-row slot for the Official_*_Rank handler; it persists between calls, so a row keeps its
	/// last handler.
	/// </summary>
	[SerializeField] private UnityEngine.Events.UnityAction[] tournamentDetailMethod = new UnityEngine.Events.UnityAction[6];
	
	public enum TournamentWeek{WEEK, WEEK1, WEEK2, WEEK3}
	/// <summary>
	/// Order matters: each letter's numeric value is its row index in the button grid, and its
	/// ToString is the row's path prefix, giving children S0 to E3.
	/// </summary>
	public enum TournamentRank{S, A, B, C, D, E}
	public enum TournamentName{OFFICIAL_S_RANK, OFFICIAL_A_RANK, OFFICIAL_B_RANK, OFFICIAL_C_RANK, OFFICIAL_D_RANK, OFFICIAL_E_RANK}
	/// <summary>
	/// Names written as strings to the checkTalk PlayerPrefs key; the KAREN entries replace the
	/// plain S and C entries until their flags read ALREADY.
	/// </summary>
	public enum Talk{OFFICIAL_S_RANK, OFFICIAL_A_RANK, OFFICIAL_B_RANK, OFFICIAL_C_RANK, OFFICIAL_D_RANK, OFFICIAL_E_RANK, AFTER_BATTLE, C_RANK_KAREN, AFTER_C_RANK_KAREN, S_RANK_KAREN, AFTER_S_RANK_KAREN}
	public enum Enemy_Status{S_RANK_STATUS, A_RANK_STATUS, B_RANK_STATUS, C_RANK_STATUS, D_RANK_STATUS, E_RANK_STATUS, C_RANK_KAREN_STATUS}

	/// <summary>
	/// The numeric value of each entry is the sprite array index passed as colorNumber.
	/// </summary>
	public enum TournamentButtonImage{GREY, GREEN, ORANGE, RED}
	/// <summary>
	/// Restores the last chosen tournament before Start runs; it reads only PlayerPrefs, so it
	/// needs none of the references set in Start.
	/// </summary>
	void Awake()
	{
		GetTournamentNameRankReward();
	}
    // Start is called before the first frame update
    void Start()
    {
    	// MM and D are taken from this GameObject, overwriting any serialized values.
    	MM = GetComponent<MyMonster>();
        D = GetComponent<Date>();
        // GameObject.Find returns null when no active object named MonsterData exists, and this
        // line then throws.
        EB = GameObject.Find("MonsterData").GetComponent<EnemyBitcoin>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Keys never written return an empty string or 0, so a fresh save shows a blank name and rank
    /// and zero rewards.
    /// </summary>
    public void GetTournamentNameRankReward()
    {
    	tournamentName = PlayerPrefs.GetString("tournamentName");
		tournamentRank = PlayerPrefs.GetString("tournamentRank");
    	tournamentRewardMoney = PlayerPrefs.GetInt("tournamentRewardMoney"); 
    	tournamentRewardRedGemNumber = PlayerPrefs.GetInt("tournamentRewardRedGemNumber");
		tournamentRewardGreenGemNumber = PlayerPrefs.GetInt("tournamentRewardGreenGemNumber");
    }

    /// <summary>
    /// Wraps 12 to 1, and any value below 12, including 0 or a negative one, is simply incremented.
    /// Needs OpenTournamentPanel first for the month text, the grid and the detail text.
    /// </summary>
    public void TournamentMonthUp()
    {
    	if(tournamentMonth <12)
    	{
					tournamentMonth++;
					tournamentMonthText.text = tournamentMonth.ToString() + "月";
					// Repaints the grid for the new month; buttons can stay live only if the new
					// month equals D.Month.
					ReleaseTournamentButton();
		}
		else if(tournamentMonth >= 12)
		{
			tournamentMonth = 1;
			tournamentMonthText.text = tournamentMonth.ToString() + "月";
			ReleaseTournamentButton();
		}
		// Clears any detail shown for the previous month, along with the Go and Quit buttons.
		DeleteTournamentDetail();
    }

    /// <summary>
    /// Mirror of TournamentMonthUp: 1 or anything lower wraps to 12, so 1 becomes 12 and 5 becomes
    /// 4.
    /// </summary>
    public void TournamentMonthDown()
    {
        if(tournamentMonth >1)
    	{
			tournamentMonth--;
			tournamentMonthText.text = tournamentMonth.ToString()+ "月";
			ReleaseTournamentButton();

		}
		else if(tournamentMonth <= 1)
		{
			tournamentMonth = 12;
			tournamentMonthText.text = tournamentMonth.ToString()+ "月";
			ReleaseTournamentButton();
		}
		DeleteTournamentDetail();
    }

    /// <summary>
    /// Looks up each button by path under the Canvas, with row i giving the rank letter and column
    /// j the digit; for example, i = 2 and j = 3 finds B3. A missing child makes Find return null,
    /// and the GetComponent call then throws.
    /// </summary>
    public void GetTournamentButton()
    {
    	for(int i =0;i <6;i++)
    	{
    		for(int j = 0;j < 4;j++)
    		{
    			tournamentButton[i,j] = GameObject.Find("Canvas").transform.Find("Tournament/TournamentPanel/TournamentButton/" + ((TournamentRank)i).ToString() + j.ToString()).GetComponent<Button>();
					// Finds the same child a second time for its Image, whose sprite
					// ChangeTournamentScheduleColor swaps.
					tournamentButtonImage[i,j] = GameObject.Find("Canvas").transform.Find("Tournament/TournamentPanel/TournamentButton/" + ((TournamentRank)i).ToString() + j.ToString()).GetComponent<Image>();
    		}
    	}
    }

    /// <summary>
    /// The three passes must run in this order: greying clears the last month's colours,
    /// TournamentSchedule then re-enables the scheduled buttons, and only after that can the rank
    /// and week checks disable them again.
    /// </summary>
    public void ReleaseTournamentButton()
    {
    	
   		for(int i = 0;i <6;i++)
   		{
   			for(int j = 0;j <4;j++)
   			{
   				ChangeTournamentScheduleColor(i,j,(int)TournamentButtonImage.GREY);
   			}
   		}
    	TournamentSchedule();

   		for(int i =0;i <6;i++)
    	{
    		for(int j = 0;j < 4;j++)
    		{
    			// Rows ranked above the player are locked; for example, Rank C disables rows 0 to
    			// 2 (S, A, B) and leaves C, D and E. Rank S, or any string not covered by the
    			// cases, locks no row.
    			switch(MM.Rank)
    			{
    				case "S":
    					break;

    				case "A":
    					if(i >= 0 && i < 1)
    					{
    						tournamentButton[i,j].interactable = false;
    					}
    					break;

    				case "B":
    					if(i >= 0 && i < 2)
    					{
    						tournamentButton[i,j].interactable = false;
    					}
    					break;

    				case "C":
    					if(i >= 0 && i < 3)
    					{
    						tournamentButton[i,j].interactable = false;
    					}
    					break;

    				case "D":
    					if(i >= 0 && i < 4)
    					{
    						tournamentButton[i,j].interactable = false;
    					}
    					break;

    				case "E":
    					if(i >= 0 && i < 5)
    					{
    						tournamentButton[i,j].interactable = false;
    					}
    					break;
    			}

    			// tournamentWeek is 1-based and j is 0-based, so week 4 keeps only column 3 live,
    			// and every button is disabled while another month than D.Month is browsed.
    			// Because only column 3 is ever scheduled, nothing is clickable unless the week
    			// copied at open is 4.
    			if(j != tournamentWeek - 1 || tournamentMonth != D.Month)
    			{
    				tournamentButton[i,j].interactable = false;
    			}
    		}
    	}
    }

    /// <summary>
    /// Entry point of the panel: it must run before the other methods here that touch the Text,
    /// Button or sprite fields, since those are looked up only here and in GetTournamentButton.
    /// </summary>
    public void OpenTournamentPanel()
    {
    	// Loads every sprite under Resources/TournamentButton; indexing by TournamentButtonImage
    	// relies on the returned order matching GREY, GREEN, ORANGE, RED.
    	tournamentButtonSprite = Resources.LoadAll<Sprite>("TournamentButton/");
    	tournamentMonth = D.Month;
		tournamentMonthText = GameObject.Find("Canvas").transform.Find("Tournament/Month/Text").GetComponent<Text>();
    	tournamentMonthText.text = tournamentMonth.ToString() + "月";
    	tournamentWeek = D.Week;
    	tournamentDetailText = GameObject.Find("Canvas").transform.Find("Tournament/Detail/Text").GetComponent<Text>();
    	// The buttons must be found before the repaint, which reads them.
    	GetTournamentButton();
		ReleaseTournamentButton();
    	// Transform.Find also reaches inactive children, so the lookups above work while the panel
    	// is still hidden, and it is shown only after the grid is prepared.
    	GameObject.Find("Canvas").transform.Find("Tournament").gameObject.SetActive(true);
    }

    /// <summary>
    /// Resets the browsed month so the next open starts on D.Month; the month text is not updated
    /// here, but OpenTournamentPanel rewrites it.
    /// </summary>
    public void CloseTournamentPanel()
    {
    	tournamentMonth = D.Month; 
    	DeleteTournamentDetail();
    	GameObject.Find("Canvas").transform.Find("Tournament").gameObject.SetActive(false);
    }

    /// <summary>
    /// Runs between the greying and locking passes of ReleaseTournamentButton. It keys on
    /// tournamentMonth, the browsed month, whereas the listener lookups key on D.Month.
    /// </summary>
    public void TournamentSchedule()
    {
    	switch(tournamentMonth)
    	{
    		case 1:
    			break;
    		case 2:
    			break;
    		case 3:
    			// Tournaments run only in months 3, 6, 9 and 12, always in week column 3; red is
    			// used for S and A, orange for B and C, and green for D and E.
    			ChangeTournamentScheduleColor(0,3,(int)TournamentButtonImage.RED);
    			ChangeTournamentScheduleColor(1,3,(int)TournamentButtonImage.RED);
    			ChangeTournamentScheduleColor(2,3,(int)TournamentButtonImage.ORANGE);
    			ChangeTournamentScheduleColor(3,3,(int)TournamentButtonImage.ORANGE);
    			ChangeTournamentScheduleColor(4,3,(int)TournamentButtonImage.GREEN);
    			ChangeTournamentScheduleColor(5,3,(int)TournamentButtonImage.GREEN);
    			break;
    		case 4:
    			break;
    		case 5:
    			break;
    		case 6:
    			ChangeTournamentScheduleColor(0,3,(int)TournamentButtonImage.RED);
    			ChangeTournamentScheduleColor(1,3,(int)TournamentButtonImage.RED);
    			ChangeTournamentScheduleColor(2,3,(int)TournamentButtonImage.ORANGE);
    			ChangeTournamentScheduleColor(3,3,(int)TournamentButtonImage.ORANGE);
    			ChangeTournamentScheduleColor(4,3,(int)TournamentButtonImage.GREEN);
    			ChangeTournamentScheduleColor(5,3,(int)TournamentButtonImage.GREEN);
    			break;
    		case 7:
    			break;
    		case 8:
    			break;
    		case 9:
    			ChangeTournamentScheduleColor(0,3,(int)TournamentButtonImage.RED);
    			ChangeTournamentScheduleColor(1,3,(int)TournamentButtonImage.RED);
    			ChangeTournamentScheduleColor(2,3,(int)TournamentButtonImage.ORANGE);
    			ChangeTournamentScheduleColor(3,3,(int)TournamentButtonImage.ORANGE);
    			ChangeTournamentScheduleColor(4,3,(int)TournamentButtonImage.GREEN);
    			ChangeTournamentScheduleColor(5,3,(int)TournamentButtonImage.GREEN);
    			break;
    		case 10:
    			break;
    		case 11:
    			break;
    		case 12:
    			ChangeTournamentScheduleColor(0,3,(int)TournamentButtonImage.RED);
    			ChangeTournamentScheduleColor(1,3,(int)TournamentButtonImage.RED);
    			ChangeTournamentScheduleColor(2,3,(int)TournamentButtonImage.ORANGE);
    			ChangeTournamentScheduleColor(3,3,(int)TournamentButtonImage.ORANGE);
    			ChangeTournamentScheduleColor(4,3,(int)TournamentButtonImage.GREEN);
    			ChangeTournamentScheduleColor(5,3,(int)TournamentButtonImage.GREEN);
    			break;
    	}
    }
    

    /// <summary>
    /// colorNumber is a TournamentButtonImage value used directly as the sprite index. A coloured
    /// cell is made interactable and rewired, while a grey one only gets the grey sprite and is
    /// disabled, keeping its existing listeners.
    /// </summary>
    public void ChangeTournamentScheduleColor(int i, int j, int colorNumber)
    {
    	if(colorNumber != (int)TournamentButtonImage.GREY)
    	{
    		tournamentButtonImage[i,j].sprite = tournamentButtonSprite[colorNumber];
    		tournamentButton[i,j].interactable = true;
			// The handlers of the last refresh of the calendar (every month change or panel open)
			// are removed first, so one click runs each of these three handlers once.
			tournamentButton[i,j].onClick.RemoveAllListeners();
			// The Official_*_Rank handler is added ahead of WriteTournamentDetail so that, with
			// listeners run in the order added, the fields are set before the detail text reads
			// them.
			SetDetail(i,j,TournamentDetailButtonAddListener(i,j));
			tournamentButton[i,j].onClick.AddListener(WriteTournamentDetail);
			// The enemy status method is added last, so it runs after the detail is shown.
			SetDetail(i,j,EnemyStatusButtonAddListener(i,j));
    	}
    	else if(colorNumber == (int)TournamentButtonImage.GREY)
    	{
    		tournamentButtonImage[i,j].sprite = tournamentButtonSprite[colorNumber];
    		tournamentButton[i,j].interactable = false;
    	}
    }

    /// <summary>
    /// Shows the fields of the last chosen tournament; for example, after Official_B_Rank the
    /// reward line reads 4000 and both gem lines read 40. Also reveals the Go and Quit buttons that
    /// DeleteTournamentDetail hides.
    /// </summary>
    public void WriteTournamentDetail()
    {
    	tournamentDetailText.text = "Name :     " + tournamentName + "\nRank: " + tournamentRank + "\nReward : " + tournamentRewardMoney.ToString() + "\nRedGem:  " + tournamentRewardRedGemNumber + "\nGreenGem: " + tournamentRewardGreenGemNumber;
    	GameObject.Find("Canvas").transform.Find("Tournament/Go").gameObject.SetActive(true);
    	GameObject.Find("Canvas").transform.Find("Tournament/Quit").gameObject.SetActive(true);
    }

    /// <summary>
    /// Called on every month change and on close, so a detail never stays on screen for a month
    /// other than the one it was chosen in.
    /// </summary>
    public void DeleteTournamentDetail()
    {
    	tournamentDetailText.text = string.Empty;
    	GameObject.Find("Canvas").transform.Find("Tournament/Go").gameObject.SetActive(false);
    	GameObject.Find("Canvas").transform.Find("Tournament/Quit").gameObject.SetActive(false);
    }

		/// <summary>
		/// Adds without removing, so callers must clear the button's listeners first, as
		/// ChangeTournamentScheduleColor does.
		/// </summary>
		public void SetDetail(int i, int j, UnityEngine.Events.UnityAction method)
		{
			tournamentButton[i, j].onClick.AddListener(method);
		}
    
    /// <summary>
    /// Picks the Official_*_Rank handler for row i when D.Month is 3, 6, 9 or 12 and j is 3.
    /// Because it keys on D.Month, a cell coloured while browsing another month still gets row i's
    /// handler whenever D.Month is a tournament month.
    /// </summary>
    public UnityEngine.Events.UnityAction TournamentDetailButtonAddListener(int i, int j)
    {
    	switch(D.Month)
    	{
    		case 1:
    			break;
    		case 2:
    			break;
    		case 3:
    			if(j == 3)
    			{
    				switch(i)
    				{
    					case 0:
    						tournamentDetailMethod[i] = Official_S_Rank;
    						break;
    					case 1:
    						tournamentDetailMethod[i] = Official_A_Rank;
    						break;
    					case 2:
    						tournamentDetailMethod[i] = Official_B_Rank;
    						break;
    					case 3:
    						tournamentDetailMethod[i] = Official_C_Rank;
    						break;
    					case 4:
    						tournamentDetailMethod[i] = Official_D_Rank;
    						break;
    					case 5:
    						tournamentDetailMethod[i] = Official_E_Rank;
    						break;
    				}
    			}
    			break;
    		case 4:
    			break;
    		case 5:
    			break;
    		case 6:
    			if(j == 3)
    			{
    				switch(i)
    				{
    					case 0:
    						tournamentDetailMethod[i] = Official_S_Rank;
    						break;
    					case 1:
    						tournamentDetailMethod[i] = Official_A_Rank;
    						break;
    					case 2:
    						tournamentDetailMethod[i] = Official_B_Rank;
    						break;
    					case 3:
    						tournamentDetailMethod[i] = Official_C_Rank;
    						break;
    					case 4:
    						tournamentDetailMethod[i] = Official_D_Rank;
    						break;
    					case 5:
    						tournamentDetailMethod[i] = Official_E_Rank;
    						break;
    				}
    			}
    			break;
    		case 7:
    			break;
    		case 8:
    			break;
    		case 9:
    			if(j == 3)
    			{
    				switch(i)
    				{
    					case 0:
    						tournamentDetailMethod[i] = Official_S_Rank;
    						break;
    					case 1:
    						tournamentDetailMethod[i] = Official_A_Rank;
    						break;
    					case 2:
    						tournamentDetailMethod[i] = Official_B_Rank;
    						break;
    					case 3:
    						tournamentDetailMethod[i] = Official_C_Rank;
    						break;
    					case 4:
    						tournamentDetailMethod[i] = Official_D_Rank;
    						break;
    					case 5:
    						tournamentDetailMethod[i] = Official_E_Rank;
    						break;
    				}
    			}
    			break;
    		case 10:
    			break;
    		case 11:
    			break;
    		case 12:
    			if(j == 3)
    			{
    				switch(i)
    				{
    					case 0:
    						tournamentDetailMethod[i] = Official_S_Rank;
    						break;
    					case 1:
    						tournamentDetailMethod[i] = Official_A_Rank;
    						break;
    					case 2:
    						tournamentDetailMethod[i] = Official_B_Rank;
    						break;
    					case 3:
    						tournamentDetailMethod[i] = Official_C_Rank;
    						break;
    					case 4:
    						tournamentDetailMethod[i] = Official_D_Rank;
    						break;
    					case 5:
    						tournamentDetailMethod[i] = Official_E_Rank;
    						break;
    				}
    			}
    			break;
    	}
    	// Outside those cases the row's previous entry is returned, or null if none was ever
    	// stored.
    	return tournamentDetailMethod[i];
    }

    /// <summary>
    /// Rewards fall by 1000 per rank, from 6000 here to 1000 for E, and each gem count is money /
    /// 100, so 6000 / 100 gives 60 red and 60 green gems.
    /// </summary>
    public void Official_S_Rank()
    {
    	tournamentName = TournamentName.OFFICIAL_S_RANK.ToString();
    	tournamentRank = TournamentRank.S.ToString();
    	tournamentRewardMoney = 6000;
    	tournamentRewardRedGemNumber = tournamentRewardMoney / 100;
			tournamentRewardGreenGemNumber = tournamentRewardMoney / 100;
    	// Saved at once so that Awake can restore the choice after a reload.
    	PlayerPrefs.SetString("tournamentName", tournamentName);
    	PlayerPrefs.SetString("tournamentRank", tournamentRank);
    	PlayerPrefs.SetInt("tournamentRewardMoney", tournamentRewardMoney);
			PlayerPrefs.SetInt("tournamentRewardRedGemNumber", tournamentRewardRedGemNumber);
			PlayerPrefs.SetInt("tournamentRewardGreenGemNumber", tournamentRewardGreenGemNumber);
    	// Resets the win and lose counters kept in PlayerPrefs for the new tournament.
    	PlayerPrefs.SetInt("win", 0);
			PlayerPrefs.SetInt("lose", 0);
			// Only the exact string ALREADY counts as done; a missing key or any other value
			// selects the S_RANK_KAREN talk, and the two branches together cover every value.
			if(PlayerPrefs.GetString("S_RANK_KAREN") != "ALREADY")
    	{
    		PlayerPrefs.SetString("checkTalk", Talk.S_RANK_KAREN.ToString());
    	}
    	else if(PlayerPrefs.GetString("S_RANK_KAREN") == "ALREADY")
    	{
    		PlayerPrefs.SetString("checkTalk", Talk.OFFICIAL_S_RANK.ToString());
    	}
    }

    /// <summary>
    /// Same steps as Official_S_Rank, with 5000 money, 50 of each gem and no KAREN check.
    /// </summary>
    public void Official_A_Rank()
    {
    	tournamentName = TournamentName.OFFICIAL_A_RANK.ToString();
    	tournamentRank = TournamentRank.A.ToString();
    	tournamentRewardMoney = 5000;
    	tournamentRewardRedGemNumber = tournamentRewardMoney / 100;
			tournamentRewardGreenGemNumber = tournamentRewardMoney / 100;
    	PlayerPrefs.SetString("tournamentName", tournamentName);
    	PlayerPrefs.SetString("tournamentRank", tournamentRank);
    	PlayerPrefs.SetInt("tournamentRewardMoney", tournamentRewardMoney);
			PlayerPrefs.SetInt("tournamentRewardRedGemNumber", tournamentRewardRedGemNumber);
			PlayerPrefs.SetInt("tournamentRewardGreenGemNumber", tournamentRewardGreenGemNumber);
    	PlayerPrefs.SetInt("win", 0);
			PlayerPrefs.SetInt("lose", 0);
    	PlayerPrefs.SetString("checkTalk", Talk.OFFICIAL_A_RANK.ToString());
    }

    /// <summary>
    /// Same steps, with 4000 money and 40 of each gem.
    /// </summary>
    public void Official_B_Rank()
    {
    	tournamentName = TournamentName.OFFICIAL_B_RANK.ToString();
    	tournamentRank = TournamentRank.B.ToString();
    	tournamentRewardMoney = 4000;
    	tournamentRewardRedGemNumber = tournamentRewardMoney / 100;
			tournamentRewardGreenGemNumber = tournamentRewardMoney / 100;
    	PlayerPrefs.SetString("tournamentName", tournamentName);
    	PlayerPrefs.SetString("tournamentRank", tournamentRank);
    	PlayerPrefs.SetInt("tournamentRewardMoney", tournamentRewardMoney);
			PlayerPrefs.SetInt("tournamentRewardRedGemNumber", tournamentRewardRedGemNumber);
			PlayerPrefs.SetInt("tournamentRewardGreenGemNumber", tournamentRewardGreenGemNumber);
    	PlayerPrefs.SetInt("win", 0);
			PlayerPrefs.SetInt("lose", 0);
    	PlayerPrefs.SetString("checkTalk", Talk.OFFICIAL_B_RANK.ToString());
    }

    /// <summary>
    /// Same steps, with 3000 money and 30 of each gem; like S rank, it picks the C_RANK_KAREN talk
    /// until that flag reads ALREADY.
    /// </summary>
    public void Official_C_Rank()
    {
    	tournamentName = TournamentName.OFFICIAL_C_RANK.ToString();
    	tournamentRank = TournamentRank.C.ToString();
    	tournamentRewardMoney = 3000;
    	tournamentRewardRedGemNumber = tournamentRewardMoney / 100;
			tournamentRewardGreenGemNumber = tournamentRewardMoney / 100;
    	PlayerPrefs.SetString("tournamentName", tournamentName);
    	PlayerPrefs.SetString("tournamentRank", tournamentRank);
			PlayerPrefs.SetInt("tournamentRewardMoney", tournamentRewardMoney);
			PlayerPrefs.SetInt("tournamentRewardRedGemNumber", tournamentRewardRedGemNumber);
			PlayerPrefs.SetInt("tournamentRewardGreenGemNumber", tournamentRewardGreenGemNumber);
    	PlayerPrefs.SetInt("win", 0);
			PlayerPrefs.SetInt("lose", 0);
			if(PlayerPrefs.GetString("C_RANK_KAREN") != "ALREADY")
    	{
    		PlayerPrefs.SetString("checkTalk", Talk.C_RANK_KAREN.ToString());
    	}
    	else if(PlayerPrefs.GetString("C_RANK_KAREN") == "ALREADY")
    	{
    		PlayerPrefs.SetString("checkTalk", Talk.OFFICIAL_C_RANK.ToString());
    	}
    }

    /// <summary>
    /// Same steps, with 2000 money and 20 of each gem.
    /// </summary>
    public void Official_D_Rank()
    {
    	tournamentName = TournamentName.OFFICIAL_D_RANK.ToString();
    	tournamentRank = TournamentRank.D.ToString();
    	tournamentRewardMoney = 2000;
    	tournamentRewardRedGemNumber = tournamentRewardMoney / 100;
			tournamentRewardGreenGemNumber = tournamentRewardMoney / 100;
    	PlayerPrefs.SetString("tournamentName", tournamentName);
    	PlayerPrefs.SetString("tournamentRank", tournamentRank);
			PlayerPrefs.SetInt("tournamentRewardMoney", tournamentRewardMoney);
			PlayerPrefs.SetInt("tournamentRewardRedGemNumber", tournamentRewardRedGemNumber);
			PlayerPrefs.SetInt("tournamentRewardGreenGemNumber", tournamentRewardGreenGemNumber);
    	PlayerPrefs.SetInt("win", 0);
			PlayerPrefs.SetInt("lose", 0);
    	PlayerPrefs.SetString("checkTalk", Talk.OFFICIAL_D_RANK.ToString());
    }

    /// <summary>
    /// Same steps, with 1000 money and 10 of each gem.
    /// </summary>
    public void Official_E_Rank()
    {
    	tournamentName = TournamentName.OFFICIAL_E_RANK.ToString();
    	tournamentRank = TournamentRank.E.ToString();
    	tournamentRewardMoney = 1000;
    	tournamentRewardRedGemNumber = tournamentRewardMoney / 100;
			tournamentRewardGreenGemNumber = tournamentRewardMoney / 100;
    	PlayerPrefs.SetString("tournamentName", tournamentName);
    	PlayerPrefs.SetString("tournamentRank", tournamentRank);
			PlayerPrefs.SetInt("tournamentRewardMoney", tournamentRewardMoney);
			PlayerPrefs.SetInt("tournamentRewardRedGemNumber", tournamentRewardRedGemNumber);
			PlayerPrefs.SetInt("tournamentRewardGreenGemNumber", tournamentRewardGreenGemNumber);
    	PlayerPrefs.SetInt("win", 0);
			PlayerPrefs.SetInt("lose", 0);
    	PlayerPrefs.SetString("checkTalk", Talk.OFFICIAL_E_RANK.ToString());
    }

    /// <summary>
    /// Returns a method bound to the EB instance for row i, which the button runs on click after
    /// the detail handlers. The KAREN choice is re-evaluated on each repaint, so a flag saved
    /// between repaints changes the next wiring.
    /// </summary>
    public UnityEngine.Events.UnityAction EnemyStatusButtonAddListener(int i, int j)
    {
    	// Like the detail lookup, this keys on D.Month rather than the browsed month; row 0 (S
    	// rank) is given the KAREN status until S_RANK_KAREN is stored as "ALREADY", and row 3
    	// (C rank) until C_RANK_KAREN is.
    	switch(D.Month)
    	{
    		case 1:
    			break;
    		case 2:
    			break;
    		case 3:
    			if(j == 3)
    			{
    				switch(i)
    				{
    					case 0:
    						if(PlayerPrefs.GetString("S_RANK_KAREN") != "ALREADY")
    						{
    							enemyBitcoinStatus[i] = EB.S_Rank_KAREN_Status;
    						}
    						else if(PlayerPrefs.GetString("S_RANK_KAREN") == "ALREADY")
    						{
    							enemyBitcoinStatus[i] = EB.S_Rank_Status;
    						}
    						break;
    					case 1:
    						enemyBitcoinStatus[i] = EB.A_Rank_Status;
    						break;
    					case 2:
    						enemyBitcoinStatus[i] = EB.B_Rank_Status;
    						break;
    					case 3:
    						if(PlayerPrefs.GetString("C_RANK_KAREN") != "ALREADY")
    						{
    							enemyBitcoinStatus[i] = EB.C_Rank_KAREN_Status;
    						}
    						else if(PlayerPrefs.GetString("C_RANK_KAREN") == "ALREADY")
    						{
    							enemyBitcoinStatus[i] = EB.C_Rank_Status;
    						}
    						break;
    					case 4:
    						enemyBitcoinStatus[i] = EB.D_Rank_Status;
    						break;
    					case 5:
    						enemyBitcoinStatus[i] = EB.E_Rank_Status;
    						break;
    				}
    			}
    			break;
    		case 4:
    			break;
    		case 5:
    			break;
    		case 6:
    			if(j == 3)
    			{
    				switch(i)
    				{
    					case 0:
    						if(PlayerPrefs.GetString("S_RANK_KAREN") != "ALREADY")
    						{
    							enemyBitcoinStatus[i] = EB.S_Rank_KAREN_Status;
    						}
    						else if(PlayerPrefs.GetString("S_RANK_KAREN") == "ALREADY")
    						{
    							enemyBitcoinStatus[i] = EB.S_Rank_Status;
    						}
    						break;
    					case 1:
    						enemyBitcoinStatus[i] = EB.A_Rank_Status;
    						break;
    					case 2:
    						enemyBitcoinStatus[i] = EB.B_Rank_Status;
    						break;
    					case 3:
    						if(PlayerPrefs.GetString("C_RANK_KAREN") != "ALREADY")
    						{
    							enemyBitcoinStatus[i] = EB.C_Rank_KAREN_Status;
    						}
    						else if(PlayerPrefs.GetString("C_RANK_KAREN") == "ALREADY")
    						{
    							enemyBitcoinStatus[i] = EB.C_Rank_Status;
    						}
    						break;
    					case 4:
    						enemyBitcoinStatus[i] = EB.D_Rank_Status;
    						break;
    					case 5:
    						enemyBitcoinStatus[i] = EB.E_Rank_Status;
    						break;
    				}
    			}
    			break;
    		case 7:
    			break;
    		case 8:
    			break;
    		case 9:
    			if(j == 3)
    			{
    				switch(i)
    				{
    					case 0:
    						if(PlayerPrefs.GetString("S_RANK_KAREN") != "ALREADY")
    						{
    							enemyBitcoinStatus[i] = EB.S_Rank_KAREN_Status;
    						}
    						else if(PlayerPrefs.GetString("S_RANK_KAREN") == "ALREADY")
    						{
    							enemyBitcoinStatus[i] = EB.S_Rank_Status;
    						}
    						break;
    					case 1:
    						enemyBitcoinStatus[i] = EB.A_Rank_Status;
    						break;
    					case 2:
    						enemyBitcoinStatus[i] = EB.B_Rank_Status;
    						break;
    					case 3:
    						if(PlayerPrefs.GetString("C_RANK_KAREN") != "ALREADY")
    						{
    							enemyBitcoinStatus[i] = EB.C_Rank_KAREN_Status;
    						}
    						else if(PlayerPrefs.GetString("C_RANK_KAREN") == "ALREADY")
    						{
    							enemyBitcoinStatus[i] = EB.C_Rank_Status;
    						}
    						break;
    					case 4:
    						enemyBitcoinStatus[i] = EB.D_Rank_Status;
    						break;
    					case 5:
    						enemyBitcoinStatus[i] = EB.E_Rank_Status;
    						break;
    				}
    			}
    			break;
    		case 10:
    			break;
    		case 11:
    			break;
    		case 12:
    			if(j == 3)
    			{
    				switch(i)
    				{
    					case 0:
    						if(PlayerPrefs.GetString("S_RANK_KAREN") != "ALREADY")
    						{
    							enemyBitcoinStatus[i] = EB.S_Rank_KAREN_Status;
    						}
    						else if(PlayerPrefs.GetString("S_RANK_KAREN") == "ALREADY")
    						{
    							enemyBitcoinStatus[i] = EB.S_Rank_Status;
    						}
    						break;
    					case 1:
    						enemyBitcoinStatus[i] = EB.A_Rank_Status;
    						break;
    					case 2:
    						enemyBitcoinStatus[i] = EB.B_Rank_Status;
    						break;
    					case 3:
    						if(PlayerPrefs.GetString("C_RANK_KAREN") != "ALREADY")
    						{
    							enemyBitcoinStatus[i] = EB.C_Rank_KAREN_Status;
    						}
    						else if(PlayerPrefs.GetString("C_RANK_KAREN") == "ALREADY")
    						{
    							enemyBitcoinStatus[i] = EB.C_Rank_Status;
    						}
    						break;
    					case 4:
    						enemyBitcoinStatus[i] = EB.D_Rank_Status;
    						break;
    					case 5:
    						enemyBitcoinStatus[i] = EB.E_Rank_Status;
    						break;
    				}
    			}
    			break;
    	}
		// Follows the same rule as the detail lookup: other months or columns return the row's
		// earlier delegate, or null.
		return enemyBitcoinStatus[i];
	}
	
	/// <summary>
	/// The setter ignores an empty string, so the name cannot be cleared through it, but null is
	/// not blocked; it also leaves the saved PlayerPrefs value unchanged.
	/// </summary>
	public string GetTournamentName
	{
		get
		{
			return tournamentName;
		}
		set
		{
			if(value != string.Empty)
			{
				tournamentName = value;
			}

		}
	}
	/// <summary>
	/// Same guard as GetTournamentName: an empty string is ignored and null is stored.
	/// </summary>
	public string GetTournamentRank
	{
		get
		{
			return tournamentRank;
		}
		set
		{
			if(value != string.Empty)
			{
				tournamentRank = value;
			}
			
		}
	}
	/// <summary>
	/// Zero is ignored, so setting 0 after a 3000 reward leaves 3000, while negative values are
	/// stored.
	/// </summary>
	public int GetTournamentRewardMoney
	{
		get
		{
			return tournamentRewardMoney;
		}
		set
		{
			if(value != 0)
			{
				tournamentRewardMoney = value;
			}
		}
	}
	/// <summary>
	/// Same zero guard as the money property.
	/// </summary>
	public int GetTournamentRewardRedGemNumber
	{
		get
		{
			return tournamentRewardRedGemNumber;
		}
		set
		{
			if(value != 0)
			{
				tournamentRewardRedGemNumber = value;
			}
		}
	}

	/// <summary>
	/// Same zero guard; like the other setters, it changes only the field and not the saved
	/// PlayerPrefs value.
	/// </summary>
	public int GetTournamentRewardGreenGemNumber
	{
		get
		{
			return tournamentRewardGreenGemNumber;
		}
		set
		{
			if(value != 0)
			{
				tournamentRewardGreenGemNumber = value;
			}
		}
	}
}

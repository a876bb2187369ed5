/*
 * Colours a battle screen's skill buttons and skill-name plate from the skill names held by
 * BattleSkill, with a first set of widgets driven by MyMonster and a second set driven by
 * EnemyMonster. Start binds the components and looks up the Canvas widgets once, then Update
 * redraws both sides every frame. Each redraw first gives the short, middle and long buttons a
 * colour based on their skill name, then paints the button for the distance returned by
 * BattleCamera red. The nine boolean flags per side remember each button's last non-red colour, so
 * the name plate can show it while the button itself is red. GetSkillList fills the twelve
 * skill-list entries once at start.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every field is serialized for the Inspector, but Start and GetBattleSkill overwrite nearly all
/// object references at runtime, so only the sprites and flags keep their Inspector values.
/// </summary>
public class BattleSkillChangeColor : MonoBehaviour
{
    /// <summary>
    /// Replaced in Start by the MyMonster on this same GameObject; its MonsterName picks the colour
    /// table and its PlayerSkill array must hold at least 12 entries for GetSkillList.
    /// </summary>
    [SerializeField]
    MyMonster MM;
    [SerializeField]
    EnemyMonster EM;
    /// <summary>
    /// Source of every displayed skill string: NowSkill, ShortSkill, MiddleSkill and LongSkill for
    /// the first set, and the same names ending in 2 for the second.
    /// </summary>
    [SerializeField]
    BattleSkill BS;
    /// <summary>
    /// CheckDistance returns a string that both redraw methods match against "short", "middle",
    /// "long" and "out"; both sides read the same distance each frame.
    /// </summary>
    [SerializeField]
    BattleCamera BC;
    /// <summary>
    /// Filled by GetBattleSkill from fixed paths under the Canvas object; they are null until then,
    /// so GetPlayerSkill and GetPlayerSkill2 must not run earlier.
    /// </summary>
    [SerializeField]
    Text skillNameText, shortSkillText, middleSkillText, longSkillText;
    [SerializeField]
    Text skillNameText2, shortSkillText2, middleSkillText2, longSkillText2;
    /// <summary>
    /// Working slots for GetSkillList: each loop pass reassigns them to the entry just found, so
    /// after the loop they point at the last entry of each row.
    /// </summary>
    [SerializeField]
    Text shortSkillList, middleSkillList, longSkillList;
    [SerializeField]
    Image shortSkillListImage, middleSkillListImage, longSkillListImage;
    /// <summary>
    /// red marks the button for the current distance; orange, green and grey are the resting button
    /// colours, and the three Name sprites are their counterparts for the skill-name plate.
    /// </summary>
    [SerializeField]
    Sprite red, orange, green, grey, orangeName, greenName, greyName;
    [SerializeField]
    Image skillNameImage, shortButtonImage, middleButtonImage, longButtonImage;
    /// <summary>
    /// Per-button record of the last resting colour set by ChangeSkillColor; at most one of each
    /// button's three flags is true, and a red paint leaves them untouched.
    /// </summary>
    [SerializeField]
    bool shortOrangeFrag, shortGreenFrag, shortGreyFrag, middleOrangeFrag, middleGreenFrag, middleGreyFrag, longOrangeFrag, longGreenFrag, longGreyFrag;
    [SerializeField]
    Image skillNameImage2, shortButtonImage2, middleButtonImage2, longButtonImage2;
    /// <summary>
    /// Same record for the second set, written only by ChangeSkillColor2.
    /// </summary>
    [SerializeField]
    bool shortOrangeFrag2, shortGreenFrag2, shortGreyFrag2, middleOrangeFrag2, middleGreenFrag2, middleGreyFrag2, longOrangeFrag2, longGreenFrag2, longGreyFrag2;
    public enum BITCOIN_Skill
    {
        PRESS,
        PLASMA_TACKLE,
        METEO_TACKLE,
        NONE,
        TACKLE,
        PLASMA,
        TERA_PRESS,
        FIRE_TACKLE,
        EXPLOSION,
        MEGA_PRESS,
        METEO,
        METEO_PRESS,
    }

    // Start is called before the first frame update
    void Start()
    {
        // GetComponent replaces the Inspector references, so all four components must sit on the
        // same GameObject as this script, or the later calls fail on null.
        MM = gameObject.GetComponent<MyMonster>();
        EM = gameObject.GetComponent<EnemyMonster>();
        BS = gameObject.GetComponent<BattleSkill>();
        BC = GetComponent<BattleCamera>();
        // Order matters: GetBattleSkill binds the Text and Image fields that GetPlayerSkill2
        // writes to. GetPlayerSkill is not called here, so the first set is first drawn in the
        // first Update.
        GetBattleSkill();
        GetPlayerSkill2();
        GetSkillList();
    }

    // Update is called once per frame
    void Update()
    {
        // Both sides are redrawn every frame, so changes to the skill strings or the camera
        // distance show up without any explicit refresh call.
        GetPlayerSkill();
        GetPlayerSkill2();
    }

    /// <summary>
    /// Looks up the Canvas by name on every line and then descends by relative path with
    /// Transform.Find; if the Canvas or any path is missing, the chained call throws a
    /// NullReferenceException.
    /// </summary>
    public void GetBattleSkill()
    {
        skillNameText = GameObject.Find("Canvas").transform.Find("SkillName/Text").GetComponent<Text>();
        shortSkillText = GameObject.Find("Canvas").transform.Find("SkillButton/Short/Text").GetComponent<Text>();
        middleSkillText = GameObject.Find("Canvas").transform.Find("SkillButton/Middle/Text").GetComponent<Text>();
        longSkillText = GameObject.Find("Canvas").transform.Find("SkillButton/Long/Text").GetComponent<Text>();
        skillNameText2 = GameObject.Find("Canvas").transform.Find("SkillName2/Text").GetComponent<Text>();
        shortSkillText2 = GameObject.Find("Canvas").transform.Find("SkillButton2/Short/Text").GetComponent<Text>();
        middleSkillText2 = GameObject.Find("Canvas").transform.Find("SkillButton2/Middle/Text").GetComponent<Text>();
        longSkillText2 = GameObject.Find("Canvas").transform.Find("SkillButton2/Long/Text").GetComponent<Text>();
        skillNameImage = GameObject.Find("Canvas").transform.Find("SkillName").GetComponent<Image>();
        shortButtonImage = GameObject.Find("Canvas").transform.Find("SkillButton/Short").GetComponent<Image>();
        middleButtonImage = GameObject.Find("Canvas").transform.Find("SkillButton/Middle").GetComponent<Image>();
        longButtonImage = GameObject.Find("Canvas").transform.Find("SkillButton/Long").GetComponent<Image>();
        skillNameImage2 = GameObject.Find("Canvas").transform.Find("SkillName2").GetComponent<Image>();
        shortButtonImage2 = GameObject.Find("Canvas").transform.Find("SkillButton2/Short").GetComponent<Image>();
        middleButtonImage2 = GameObject.Find("Canvas").transform.Find("SkillButton2/Middle").GetComponent<Image>();
        longButtonImage2 = GameObject.Find("Canvas").transform.Find("SkillButton2/Long").GetComponent<Image>();
    }

    public void GetPlayerSkill()
    {
        // Copies the four skill strings into the labels before colouring, so the text is current
        // even when a name matches no colour case.
        skillNameText.text = BS.NowSkill;
        shortSkillText.text = BS.ShortSkill;
        middleSkillText.text = BS.MiddleSkill;
        longSkillText.text = BS.LongSkill;

        // Resting colours come from fixed per-monster string tables. A monster name or skill name
        // with no case leaves that button's sprite and flags as they were from the previous frame,
        // for example still red after the distance changes.
        switch (MM.MonsterName)
        {
            case "BITCOIN":
                switch (BS.ShortSkill)
                {
                    case "NONE":
                        ChangeSkillColor("short", "grey");
                        break;
                    case "PRESS":
                        ChangeSkillColor("short", "orange");
                        break;
                    case "PLASMA_TACKLE":
                        ChangeSkillColor("short", "green");
                        break;
                    case "METEO_TACKLE":
                        ChangeSkillColor("short", "orange");
                        break;
                }
                // Several names share a colour here: TACKLE, FIRE_TACKLE and TERA_PRESS all give
                // orange and its flag.
                switch (BS.MiddleSkill)
                {
                    case "NONE":
                        ChangeSkillColor("middle", "grey");
                        break;
                    case "TACKLE":
                        ChangeSkillColor("middle", "orange");
                        break;
                    case "PLASMA":
                        ChangeSkillColor("middle", "green");
                        break;
                    case "FIRE_TACKLE":
                        ChangeSkillColor("middle", "orange");
                        break;
                    case "TERA_PRESS":
                        ChangeSkillColor("middle", "orange");
                        break;
                }
                // In the long row only MEGA_PRESS gives orange; EXPLOSION, METEO and METEO_PRESS
                // all give green.
                switch (BS.LongSkill)
                {
                    case "NONE":
                        ChangeSkillColor("long", "grey");
                        break;
                    case "EXPLOSION":
                        ChangeSkillColor("long", "green");
                        break;
                    case "MEGA_PRESS":
                        ChangeSkillColor("long", "orange");
                        break;
                    case "METEO":
                        ChangeSkillColor("long", "green");
                        break;
                    case "METEO_PRESS":
                        ChangeSkillColor("long", "green");
                        break;
                }
                break;
            // RIPPLE matches fewer names than BITCOIN; in the long row only "NONE" has a case, so
            // any other long skill keeps its previous sprite.
            case "RIPPLE":
                switch (BS.ShortSkill)
                {
                    case "NONE":
                        ChangeSkillColor("short", "grey");
                        break;
                    case "PLASMA_SPINNER":
                        ChangeSkillColor("short", "green");
                        break;
                }
                switch (BS.MiddleSkill)
                {
                    case "NONE":
                        ChangeSkillColor("middle", "grey");
                        break;
                    case "SPINNER":
                        ChangeSkillColor("middle", "orange");
                        break;
                }
                switch (BS.LongSkill)
                {
                    case "NONE":
                        ChangeSkillColor("long", "grey");
                        break;
                }
                break;
        }
        // Runs after the resting colours so that red wins for the slot in range. If the two steps
        // were swapped, the red would be overwritten by the resting colour within the same frame.
        switch (BC.CheckDistance())
        {
            case "short":
                ChangeSkillColor("short", "red");
                // The plate shows the resting colour of the red button: for example, a short skill
                // of PLASMA_TACKLE set shortGreenFrag, so the plate becomes greenName. If no flag
                // is set, the plate keeps its previous sprite.
                if (shortOrangeFrag)
                {
                    skillNameImage.sprite = orangeName;
                }
                else if (shortGreenFrag)
                {
                    skillNameImage.sprite = greenName;
                }
                else if (shortGreyFrag)
                {
                    skillNameImage.sprite = greyName;
                }
                break;
            case "middle":
                ChangeSkillColor("middle", "red");
                if (middleOrangeFrag)
                {
                    skillNameImage.sprite = orangeName;
                }
                else if (middleGreenFrag)
                {
                    skillNameImage.sprite = greenName;
                }
                else if (middleGreyFrag)
                {
                    skillNameImage.sprite = greyName;
                }
                break;
            case "long":
                ChangeSkillColor("long", "red");
                if (longOrangeFrag)
                {
                    skillNameImage.sprite = orangeName;
                }
                else if (longGreenFrag)
                {
                    skillNameImage.sprite = greenName;
                }
                else if (longGreyFrag)
                {
                    skillNameImage.sprite = greyName;
                }
                break;
            // Out of range: no button turns red, and the plate is forced grey whatever the flags
            // say.
            case "out":
                skillNameImage.sprite = greyName;
                break;
        }
    }

    /// <summary>
    /// Sets one button's sprite from a distance and colour pair. Green, orange and grey also set
    /// exactly one of that button's three flags and clear the other two, while red only swaps the
    /// sprite. Unknown strings do nothing.
    /// </summary>
    public void ChangeSkillColor(string distance, string color)
    {
        switch (distance)
        {
            case "short":
                switch (color)
                {
                    // Red leaves the flags alone so that they still hold the colour underneath,
                    // which the name plate needs.
                    case "red":
                        shortButtonImage.sprite = red;
                        break;
                    case "green":
                        shortButtonImage.sprite = green;
                        shortOrangeFrag = false;
                        shortGreenFrag = true;
                        shortGreyFrag = false;
                        break;
                    case "orange":
                        shortButtonImage.sprite = orange;
                        shortOrangeFrag = true;
                        shortGreenFrag = false;
                        shortGreyFrag = false;
                        break;
                    case "grey":
                        shortButtonImage.sprite = grey;
                        shortOrangeFrag = false;
                        shortGreenFrag = false;
                        shortGreyFrag = true;
                        break;
                }
                break;
            case "middle":
                switch (color)
                {
                    case "red":
                        middleButtonImage.sprite = red;
                        break;
                    case "green":
                        middleButtonImage.sprite = green;
                        middleOrangeFrag = false;
                        middleGreenFrag = true;
                        middleGreyFrag = false;
                        break;
                    case "orange":
                        middleButtonImage.sprite = orange;
                        middleOrangeFrag = true;
                        middleGreenFrag = false;
                        middleGreyFrag = false;
                        break;
                    case "grey":
                        middleButtonImage.sprite = grey;
                        middleOrangeFrag = false;
                        middleGreenFrag = false;
                        middleGreyFrag = true;
                        break;
                }
                break;
            case "long":
                switch (color)
                {
                    case "red":
                        longButtonImage.sprite = red;
                        break;
                    case "green":
                        longButtonImage.sprite = green;
                        longOrangeFrag = false;
                        longGreenFrag = true;
                        longGreyFrag = false;
                        break;
                    case "orange":
                        longButtonImage.sprite = orange;
                        longOrangeFrag = true;
                        longGreenFrag = false;
                        longGreyFrag = false;
                        break;
                    case "grey":
                        longButtonImage.sprite = grey;
                        longOrangeFrag = false;
                        longGreenFrag = false;
                        longGreyFrag = true;
                        break;
                }
                break;
        }
    }

        /// <summary>
        /// Mirror of GetPlayerSkill for the second widget set: it reads EM.MonsterName2 and
        /// BattleSkill's ...2 strings, colours through ChangeSkillColor2 and sets skillNameImage2.
        /// It shares the sprites and the BC distance with the first set.
        /// </summary>
        public void GetPlayerSkill2()
    {
        skillNameText2.text = BS.NowSkill2;
        shortSkillText2.text = BS.ShortSkill2;
        middleSkillText2.text = BS.MiddleSkill2;
        longSkillText2.text = BS.LongSkill2;

        // Same colour tables as the first side, so a given skill name gets the same colour on both
        // sets of buttons.
        switch (EM.MonsterName2)
        {
            case "BITCOIN":
                switch (BS.ShortSkill2)
                {
                    case "NONE":
                        ChangeSkillColor2("short", "grey");
                        break;
                    case "PRESS":
                        ChangeSkillColor2("short", "orange");
                        break;
                    case "PLASMA_TACKLE":
                        ChangeSkillColor2("short", "green");
                        break;
                    case "METEO_TACKLE":
                        ChangeSkillColor2("short", "orange");
                        break;
                }
                switch (BS.MiddleSkill2)
                {
                    case "NONE":
                        ChangeSkillColor2("middle", "grey");
                        break;
                    case "TACKLE":
                        ChangeSkillColor2("middle", "orange");
                        break;
                    case "PLASMA":
                        ChangeSkillColor2("middle", "green");
                        break;
                    case "FIRE_TACKLE":
                        ChangeSkillColor2("middle", "orange");
                        break;
                    case "TERA_PRESS":
                        ChangeSkillColor2("middle", "orange");
                        break;
                }
                switch (BS.LongSkill2)
                {
                    case "NONE":
                        ChangeSkillColor2("long", "grey");
                        break;
                    case "EXPLOSION":
                        ChangeSkillColor2("long", "green");
                        break;
                    case "MEGA_PRESS":
                        ChangeSkillColor2("long", "orange");
                        break;
                    case "METEO":
                        ChangeSkillColor2("long", "green");
                        break;
                    case "METEO_PRESS":
                        ChangeSkillColor2("long", "green");
                        break;
                }
                break;
            case "RIPPLE":
                switch (BS.ShortSkill2)
                {
                    case "NONE":
                        ChangeSkillColor2("short", "grey");
                        break;
                    case "PLASMA_SPINNER":
                        ChangeSkillColor2("short", "green");
                        break;
                }
                switch (BS.MiddleSkill2)
                {
                    case "NONE":
                        ChangeSkillColor2("middle", "grey");
                        break;
                    case "SPINNER":
                        ChangeSkillColor2("middle", "orange");
                        break;
                }
                switch (BS.LongSkill2)
                {
                    case "NONE":
                        ChangeSkillColor2("long", "grey");
                        break;
                }
                break;
        }
        // Same distance result as the first side, so both sets highlight the same slot in the same
        // frame.
        switch (BC.CheckDistance())
        {
            case "short":
                ChangeSkillColor2("short", "red");
                // Reads only the ...2 flags, which ChangeSkillColor2 keeps separate from the first
                // side's flags.
                if (shortOrangeFrag2)
                {
                    skillNameImage2.sprite = orangeName;
                }
                else if (shortGreenFrag2)
                {
                    skillNameImage2.sprite = greenName;
                }
                else if (shortGreyFrag2)
                {
                    skillNameImage2.sprite = greyName;
                }
                break;
            case "middle":
                ChangeSkillColor2("middle", "red");
                if (middleOrangeFrag2)
                {
                    skillNameImage2.sprite = orangeName;
                }
                else if (middleGreenFrag2)
                {
                    skillNameImage2.sprite = greenName;
                }
                else if (middleGreyFrag2)
                {
                    skillNameImage2.sprite = greyName;
                }
                break;
            case "long":
                ChangeSkillColor2("long", "red");
                if (longOrangeFrag2)
                {
                    skillNameImage2.sprite = orangeName;
                }
                else if (longGreenFrag2)
                {
                    skillNameImage2.sprite = greenName;
                }
                else if (longGreyFrag2)
                {
                    skillNameImage2.sprite = greyName;
                }
                break;
            // As on the first side, "out" greys the second name plate and leaves all three
            // second-set buttons in their resting colours.
            case "out":
                skillNameImage2.sprite = greyName;
                break;
        }
    }

    /// <summary>
    /// Same rules as ChangeSkillColor but on the ...ButtonImage2 images and ...Frag2 flags; red
    /// again changes only the sprite.
    /// </summary>
    public void ChangeSkillColor2(string distance, string color)
    {
        switch (distance)
        {
            case "short":
                switch (color)
                {
                    case "red":
                        shortButtonImage2.sprite = red;
                        break;
                    case "green":
                        shortButtonImage2.sprite = green;
                        shortOrangeFrag2 = false;
                        shortGreenFrag2 = true;
                        shortGreyFrag2 = false;
                        break;
                    case "orange":
                        shortButtonImage2.sprite = orange;
                        shortOrangeFrag2 = true;
                        shortGreenFrag2 = false;
                        shortGreyFrag2 = false;
                        break;
                    case "grey":
                        shortButtonImage2.sprite = grey;
                        shortOrangeFrag2 = false;
                        shortGreenFrag2 = false;
                        shortGreyFrag2 = true;
                        break;
                }
                break;
            case "middle":
                switch (color)
                {
                    case "red":
                        middleButtonImage2.sprite = red;
                        break;
                    case "green":
                        middleButtonImage2.sprite = green;
                        middleOrangeFrag2 = false;
                        middleGreenFrag2 = true;
                        middleGreyFrag2 = false;
                        break;
                    case "orange":
                        middleButtonImage2.sprite = orange;
                        middleOrangeFrag2 = true;
                        middleGreenFrag2 = false;
                        middleGreyFrag2 = false;
                        break;
                    case "grey":
                        middleButtonImage2.sprite = grey;
                        middleOrangeFrag2 = false;
                        middleGreenFrag2 = false;
                        middleGreyFrag2 = true;
                        break;
                }
                break;
            case "long":
                switch (color)
                {
                    case "red":
                        longButtonImage2.sprite = red;
                        break;
                    case "green":
                        longButtonImage2.sprite = green;
                        longOrangeFrag2 = false;
                        longGreenFrag2 = true;
                        longGreyFrag2 = false;
                        break;
                    case "orange":
                        longButtonImage2.sprite = orange;
                        longOrangeFrag2 = true;
                        longGreenFrag2 = false;
                        longGreyFrag2 = false;
                        break;
                    case "grey":
                        longButtonImage2.sprite = grey;
                        longOrangeFrag2 = false;
                        longGreenFrag2 = false;
                        longGreyFrag2 = true;
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// Fills the three four-entry skill lists once from MM.PlayerSkill, where indices 0–3 belong to
    /// the short list, 4–7 to middle and 8–11 to long.
    /// </summary>
    public void GetSkillList()
    {
        // The upper bound 12 assumes PlayerSkill has at least 12 entries; a shorter array throws
        // IndexOutOfRangeException.
        for (int i = 0; i < 12; i++)
        {
            if (i >= 0 && i < 4)
            {
                // The image is looked up before ColorChangeSkillList runs, because that method
                // writes through shortSkillListImage and would otherwise recolour the previous
                // entry.
                shortSkillList = GameObject.Find("Canvas").transform.Find("SkillButton/Short/SkillList/Skill" + i + "/Text").GetComponent<Text>();
                shortSkillListImage = GameObject.Find("Canvas").transform.Find("SkillButton/Short/SkillList/Skill" + i).GetComponent<Image>();
                // The raw stored string is shown, including the literal "NONE" for an empty slot.
                shortSkillList.text = MM.PlayerSkill[i];
                ColorChangeSkillList(i);
            }
            else if (i >= 4 && i < 8)
            {
                // Converts the array index to the child number: for example, i = 6 gives j = 2, so
                // the path is SkillButton/Middle/SkillList/Skill2.
                int j = i - 4;
                middleSkillList = GameObject.Find("Canvas").transform.Find("SkillButton/Middle/SkillList/Skill" + j + "/Text").GetComponent<Text>();
                middleSkillListImage = GameObject.Find("Canvas").transform.Find("SkillButton/Middle/SkillList/Skill" + j).GetComponent<Image>();
                middleSkillList.text = MM.PlayerSkill[i];
                ColorChangeSkillList(i);
            }
            else if (i >= 8 && i < 12)
            {
                // Same offset for the long row: i = 11 gives j = 3, the fourth child Skill3.
                int j = i - 8;
                longSkillList = GameObject.Find("Canvas").transform.Find("SkillButton/Long/SkillList/Skill" + j + "/Text").GetComponent<Text>();
                longSkillListImage = GameObject.Find("Canvas").transform.Find("SkillButton/Long/SkillList/Skill" + j).GetComponent<Image>();
                longSkillList.text = MM.PlayerSkill[i];
                ColorChangeSkillList(i);
            }
        }
    }

    /// <summary>
    /// Recolours whichever list entry image GetSkillList most recently stored for the row; "red"
    /// and unknown strings have no case, so they change nothing.
    /// </summary>
    public void SetColorChangeSkillList(string distance, string color)
    {
        switch (distance)
        {
            case "short":
                switch (color)
                {
                    case "green":
                        shortSkillListImage.sprite = green;
                        break;
                    case "orange":
                        shortSkillListImage.sprite = orange;
                        break;
                    case "grey":
                        shortSkillListImage.sprite = grey;
                        break;
                }
                break;
            case "middle":
                switch (color)
                {
                    case "green":
                        middleSkillListImage.sprite = green;
                        break;
                    case "orange":
                        middleSkillListImage.sprite = orange;
                        break;
                    case "grey":
                        middleSkillListImage.sprite = grey;
                        break;
                }
                break;
            case "long":
                switch (color)
                {
                    case "green":
                        longSkillListImage.sprite = green;
                        break;
                    case "orange":
                        longSkillListImage.sprite = orange;
                        break;
                    case "grey":
                        longSkillListImage.sprite = grey;
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// Chooses a list entry's colour from its array index, not from the skill name, and relies on
    /// GetSkillList having just set the matching row image.
    /// </summary>
    public void ColorChangeSkillList(int skillNumber)
    {
        // Any empty slot turns grey in its row, whatever the monster; the index range picks the
        // row, so 5 maps to middle.
        if (MM.PlayerSkill[skillNumber] == "NONE")
        {
            if (skillNumber >= 0 && skillNumber < 4)
            {
                SetColorChangeSkillList("short", "grey");
            }
            else if (skillNumber >= 4 && skillNumber < 8)
            {
                SetColorChangeSkillList("middle", "grey");
            }
            else if (skillNumber >= 8 && skillNumber < 12)
            {
                SetColorChangeSkillList("long", "grey");
            }
        }
        else
        {
            // For filled slots only BITCOIN has a table, so filled entries for any other monster
            // keep whatever sprite the list image already had.
            switch (MM.MonsterName)
            {
                case "BITCOIN":
                    switch(skillNumber)
                    {
                        // Fixed per-index colours: 0 and 2 orange, 1 green in the short row; the
                        // colour depends only on position, so reordering PlayerSkill changes the
                        // colours shown.
                        case 0:
                            SetColorChangeSkillList("short", "orange");
                            break;
                        case 1:
                            SetColorChangeSkillList("short", "green");
                            break;
                        case 2:
                            SetColorChangeSkillList("short", "orange");
                            break;
                        // Index 3 is grey even when it holds a skill name, matching the grey used
                        // for empty slots.
                        case 3:
                            SetColorChangeSkillList("short", "grey");
                            break;
                        // Middle row: 4, 6 and 7 orange, 5 green.
                        case 4:
                            SetColorChangeSkillList("middle", "orange");
                            break;
                        case 5:
                            SetColorChangeSkillList("middle", "green");
                            break;
                        case 6:
                            SetColorChangeSkillList("middle", "orange");
                            break;
                        case 7:
                            SetColorChangeSkillList("middle", "orange");
                            break;
                        // Long row: 8, 10 and 11 green, 9 orange.
                        case 8:
                            SetColorChangeSkillList("long", "green");
                            break;
                        case 9:
                            SetColorChangeSkillList("long", "orange");
                            break;
                        case 10:
                            SetColorChangeSkillList("long", "green");
                            break;
                        case 11:
                            SetColorChangeSkillList("long", "green");
                            break;
                    }
                    break;
            }
        }
    }
}

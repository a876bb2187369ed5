/*
 * Opens and closes the skill panel for the current monster, showing only the Content child named
 * MM.MonsterName plus "Skill"; MM is taken from the GameSystem object in Start.
 */
using UnityEngine;
using UnityEngine.UI;
public class FarmSkill : MonoBehaviour
{
    [SerializeField] MyMonster MM;

    /// <summary>宝石</summary>
    [SerializeField] bool checkGem;

    // Use this for initialization
    void Start()
    {
        MM = GameObject.Find("GameSystem").gameObject.GetComponent<MyMonster>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OpenGetSkill()
    {
        GameObject.Find("Canvas").transform.Find("Skill").gameObject.SetActive(true);
        checkGem = true;
        // For a MonsterName of X, the child path ends in XSkill; CloseGetSkill hides the same path
        // again.
        GameObject.Find("Canvas").transform.Find("Skill/Scroll View/Viewport/Content/" + MM.MonsterName + "Skill").gameObject.SetActive(true);
    }

    public void CloseGetSkill()
    {
        checkGem = false;
        Toggle toggle = GameObject.Find("Canvas").transform.Find("Menu/SkillButton").GetComponent<Toggle>();
        // Inverting isOn also fires the toggle's onValueChanged listeners.
        toggle.isOn = !toggle.isOn;
        GameObject.Find("Canvas").transform.Find("Skill/Scroll View/Viewport/Content/" + MM.MonsterName + "Skill").gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.Find("Skill").gameObject.SetActive(false);
    }
}

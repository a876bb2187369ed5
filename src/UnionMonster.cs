/*
 * Declares status-name and save-key enumerations and, on Start, replaces the inspector-assigned
 * MyMonster with the component on its own GameObject. The serialized fields hold per-monster
 * values, but no method here reads them.
 */
using System.Collections.Generic;
using UnityEngine;

public class UnionMonster : MonoBehaviour
{
    public enum MonsterStatus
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
        STRESS,
    }

    /// <summary>
    /// Member names match some of SaveMonster.Save's names, so ToString gives the same key
    /// prefixes. SAVE_RANK and the later members are absent, so numeric values differ from
    /// SaveMonster.Save from SAVE_LIFE onward.
    /// </summary>
    public enum Save
    {
        SAVE_MONSTER_NAME,
        SAVE_NICKNAME,
        SAVE_LIFE,
        SAVE_POWER,
        SAVE_WISDOM,
        SAVE_HIT,
        SAVE_AVOIDANCE,
        SAVE_ROBUSTNESS,
        SAVE_AGE,
        SAVE_TRUE_AGE,
        SAVE_MOVE_SPEED,
        SAVE_AP_SPEED,
        SAVE_LIFESPAN,
        SAVE_FATIGUE,
        SAVE_STRESS,
    }

    [SerializeField]
    private MyMonster MM = default;
    [SerializeField]
    private List<int> lifeList = new List<int>();
    [SerializeField]
    private int slotNumber = 0;
    [SerializeField]
    private int life = 0;
    [SerializeField]
    private int power = 0;
    [SerializeField]
    private int wisdom = 0;
    [SerializeField]
    private int hit = 0;
    [SerializeField]
    private int avoidance = 0;
    [SerializeField]
    private int robustness = 0;
    [SerializeField]
    private int age = 0;
    [SerializeField]
    private int trueAge = 0;
    [SerializeField]
    private float moveSpeed = 0.0f;
    [SerializeField]
    private float APSpeed = 0.0f;
    [SerializeField]
    private int lifespan = 0;
    [SerializeField]
    private int fatigue = 0;
    [SerializeField]
    private int stress = 0;
    [SerializeField]
    private string checkRetire = default;
    [SerializeField]
    private GameObject slotNumberObject = default;

    // Start is called before the first frame update
    void Start()
    {
        // Returns null if no MyMonster sits on this GameObject, replacing whatever the inspector
        // held.
        MM = GetComponent<MyMonster>();
    }

    // Update is called once per frame
    void Update()
    {

    }
}

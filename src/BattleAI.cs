/*
 * Drives the second monster as a computer opponent. Each frame Move compares its AP from BattleAP
 * with a randomly rerolled threshold. Below it, a timed random movement behaviour runs. At or
 * above it, a timed attack behaviour steers Player2 into the distance band, read from
 * BattleCamera, of a skill picked from BattleDamage's values, and calls Bitcoin.Attack2 there. The
 * anim flag is shared state: an attack or push sets it, and AI skips Move until Push or the Anim
 * property clears it. Time spent near player 1 is also counted, and after three seconds a push
 * drives player 1 left through BattleButton.
 */
using UnityEngine;
using UnityEngine.UI;

/*
관련 클래스
BattleTimer
BattleJudge
BattleSetMonster
BattleButton
BattleAP
BattleDamage
BattleCamera
Bitcoin
BattleAnimation
*/

public class BattleAI : MonoBehaviour
{
    [SerializeField]
    private MyMonster MM;
    [SerializeField]
    private EnemyMonster EM;
    [SerializeField]
    private BattleSetMonster BSM;
    [SerializeField]
    private BattleAP BAP;
    [SerializeField]
    private BattleButton BB;
    [SerializeField]
    private BattleTimer BT;
    [SerializeField]
    private BattleJudge BJ;
    [SerializeField]
    private bool rightMove;
    [SerializeField]
    private bool leftMove;
    [SerializeField]
    private BattleCamera BC;
    [SerializeField]
    private BattleDamage BD;
    [SerializeField]
    private Bitcoin B;
    [SerializeField]
    private BattleAnimation BA;
    [SerializeField]
    private string outSkill;
    /// <summary>
    /// Index into RandomMove for the movement phase; it is kept, not rerolled, while
    /// randomMoveTimer is nonzero.
    /// </summary>
    [SerializeField]
    private int randomMove;
    /// <summary>
    /// Index into RandomAttack for the attack phase; Push resets it to NEUTRAL while a push runs.
    /// </summary>
    [SerializeField]
    private int randomAttack;
    /// <summary>
    /// AP2 level that splits the movement phase (below) from the attack phase (at or above);
    /// rerolled about every three seconds.
    /// </summary>
    [SerializeField]
    private float randomAP;
    [SerializeField]
    private float timer;
    /// <summary>
    /// Seconds spent in the current movement behaviour; exactly 0 means a new behaviour is rolled
    /// on the next Move call.
    /// </summary>
    [SerializeField]
    private float randomMoveTimer;
    /// <summary>
    /// Seconds spent in the current attack behaviour, with the same roll-on-zero rule as
    /// randomMoveTimer.
    /// </summary>
    [SerializeField]
    private float randomAttackTimer;
    /// <summary>
    /// Seconds since randomAP was last rerolled.
    /// </summary>
    [SerializeField]
    private float randomAPTimer;
    /// <summary>
    /// Seconds player 1 has stood at or past x 265 during the attack phase; three of them select
    /// PUSH.
    /// </summary>
    [SerializeField]
    private float rightLimitTimer;
    /// <summary>
    /// Lock set when an attack or push begins; while true, AI skips Move entirely.
    /// </summary>
    [SerializeField]
    private bool anim;
    /// <summary>
    /// Seconds accumulated within 2.5 units of player 1; reaching 3 starts a push.
    /// </summary>
    [SerializeField]
    private float pushTimer;
    /// <summary>
    /// True while Push is holding player 1's left button.
    /// </summary>
    [SerializeField]
    private bool pushStart;
    /// <summary>
    /// Player 1's move speed saved when a push starts, so Push can restore it after forcing speed
    /// 8.
    /// </summary>
    [SerializeField]
    private float moveSpeed;

    /// <summary>
    /// Values match the integers rolled in Move; Random.Range(0, 3) only yields NEUTRAL through
    /// PRIORITIZING_HIT, so PUSH is assigned only by the right-limit timer.
    /// </summary>
    public enum RandomAttack
    {
        NEUTRAL,
        PRIORITIZING_ATTACK,
        PRIORITIZING_HIT,
        PUSH,
    }

    /// <summary>
    /// Random.Range(0, 5) in Move covers all five values.
    /// </summary>
    public enum RandomMove
    {
        NEUTRAL,
        PRIORITIZING_ROBUSTNESS,
        PRIORITIZING_AVOIDANCE,
        RIGHT_MOVE,
        LEFT_MOVE,
    }

    // Start is called before the first frame update
    void Start()
    {
        // All battle components are fetched from this same GameObject; only Bitcoin is looked up
        // on the scene object named MonsterData.
        MM = gameObject.GetComponent<MyMonster>();
        EM = gameObject.GetComponent<EnemyMonster>();
        BT = gameObject.GetComponent<BattleTimer>();

        BC = GetComponent<BattleCamera>();
        BSM = gameObject.GetComponent<BattleSetMonster>();
        BD = GetComponent<BattleDamage>();
        BA = GetComponent<BattleAnimation>();
        BB = gameObject.GetComponent<BattleButton>();
        BAP = gameObject.GetComponent<BattleAP>();
        BJ = gameObject.GetComponent<BattleJudge>();

        B = GameObject.Find("MonsterData").GetComponent<Bitcoin>();
        // Integer Random.Range excludes its maximum, so the first threshold is 40 to 69, while
        // later rerolls in Move use 30 to 69.
        randomAP = Random.Range(40, 70);
    }

    // Update is called once per frame
    void Update()
    {
        // The AI only decides while the battle is running, but the push check, push movement and
        // damage update below still run every frame.
        if(BJ.GetBattleStart && BJ.BattleEnd == false)
        {
            AI();
        }
        
        // ActivatePush runs before Push, so a push triggered this frame starts moving player 1 in
        // the same frame.
        ActivatePush();
        Push();
        BD.AttackDamageForAI();
    }

    //플레이어2 무브먼트
    public void Player2Move(string move)
    {
        // Translate moves Player2 in its local space along this object's right axis, scaled by
        // speed and frame time. Callers use "right" when too close to player 1 and "left" when too
        // far, so "right" widens the gap and "left" closes it.
        switch (move)
        {
            case "neutral":
                Neutral();
                break;
            case "right":
                // Translating by zero leaves Player2 in place once player 1 is at or beyond x 265.
                if (BC.PlayerPosition.x >= 265f)
                { 
                    BSM.Player2.transform.Translate(transform.right * 0f * Time.deltaTime);
                }
                else if(BC.PlayerPosition2.x < 265f)
                {
                    BSM.Player2.transform.Translate(transform.right * -EM.MoveSpeed2 * Time.deltaTime);
                }

                break;
            case "left":
                // Keeps Player2 at least 0.5 units ahead of player 1 on x. With player 1 at 10 and
                // Player2 at 10.4, 9.9 <= 10, so it holds still.
                if((BC.PlayerPosition2.x)-0.5 <= BC.PlayerPosition.x)
                {
                    BSM.Player2.transform.Translate(transform.right * 0f * Time.deltaTime);
                }
                else if((BC.PlayerPosition2.x)-0.5 > BC.PlayerPosition.x)
                {
                    BSM.Player2.transform.Translate(transform.right * EM.MoveSpeed2 * Time.deltaTime);
                }

                break;

        }
    }

    public void Neutral()
    {
        rightMove = false;
        leftMove = false;
    }

    public void RightButtonDown()
    {
        rightMove = true;
        leftMove = false;
    }

    public void RightButtonUp()
    {
        rightMove = false;
    }

    public void LeftButtonDown()
    {
        leftMove = true;
        rightMove = false;
    }

    public void LeftButtonUp()
    {
        leftMove = false;
    }

    public void AI()
    {
        // Skipping Move while anim is set keeps an attack or push in progress from being
        // interrupted by new movement or attack choices.
        if(anim == false)
        {
            Move();
        }
    }

    public void Move()
    {
        randomAPTimer += Time.deltaTime;

        // The truncated timer equals 3 once three seconds have passed, so the threshold is
        // rerolled roughly every three seconds.
        if((int)randomAPTimer == 3)
        {
            randomAP = Random.Range(30, 70);
            randomAPTimer = 0;
        }

        if(BAP.GetAP2 < randomAP)
        {
            // A new behaviour is rolled only when the timer is exactly 0, which each case restores
            // once its duration (3, 5 or 2 seconds) runs out.
            if(randomMoveTimer == 0f)
            {
                randomMove = Random.Range(0, 5);
            }

            switch(randomMove)
            {
                case (int)RandomMove.NEUTRAL:
                    Neutral();
                    randomMoveTimer += Time.deltaTime;
                    if(randomMoveTimer >= 3)
                    {
                        randomMoveTimer = 0;
                    }
                    break;
                case (int)RandomMove.PRIORITIZING_ROBUSTNESS:
                    PrioritizingRobustness();
                    randomMoveTimer += Time.deltaTime;
                    if(randomMoveTimer >= 5)
                    {
                        randomMoveTimer = 0;
                    }
                    break;
                case (int)RandomMove.PRIORITIZING_AVOIDANCE:
                    PrioritizingAvoidance();
                    randomMoveTimer += Time.deltaTime;
                    if (randomMoveTimer >= 5)
                    {
                        randomMoveTimer = 0;
                    }
                    break;
                case (int)RandomMove.RIGHT_MOVE:
                    Player2Move("right");
                    randomMoveTimer += Time.deltaTime;
                    if(randomMoveTimer >= 2)
                    {
                        // Restarting at 0.1 with randomMove set to NEUTRAL avoids an immediate
                        // reroll: a 2-second step is followed by neutral until the timer reaches
                        // 3, about 2.9 seconds more.
                        randomMoveTimer = 0.1f;
                        randomMove = (int)RandomMove.NEUTRAL;
                    }
                    break;
                case (int)RandomMove.LEFT_MOVE:
                    Player2Move("left");
                    randomMoveTimer += Time.deltaTime;
                    if(randomMoveTimer >= 2)
                    {
                        randomMoveTimer = 0.1f;
                        randomMove = (int)RandomMove.NEUTRAL;
                    }
                    break;
            }
        }
        else if(BAP.GetAP2 >= randomAP)
        {
            // If player 1 stays at the right limit for three seconds in this phase, PUSH is
            // chosen, which walks Player2 toward it with "left".
            if(BC.PlayerPosition.x >= 265f)
            {
                rightLimitTimer += Time.deltaTime;

                if(rightLimitTimer >= 3f)
                {
                    randomAttack = (int)RandomAttack.PUSH;
                    rightLimitTimer = 0f;
                }
            }

            // Same roll-when-zero pattern as the movement phase; each behaviour lasts until the
            // truncated timer equals 2.
            if(randomAttackTimer == 0f)
            {
                randomAttack = Random.Range(0,3);
            }
            
            switch (randomAttack)
            {
                case (int)RandomAttack.NEUTRAL:
                    Neutral();
                    randomAttackTimer += Time.deltaTime;
                    if ((int)randomAttackTimer == 2)
                    {
                        randomAttackTimer = 0;
                    }
                    break;
                case (int)RandomAttack.PRIORITIZING_ATTACK:
                    PrioritizingAttack();
                    randomAttackTimer += Time.deltaTime;
                    if((int)randomAttackTimer == 2)
                    {
                        randomAttackTimer = 0;
                    }
                    break;
                case (int)RandomAttack.PRIORITIZING_HIT:
                    PrioritizingHit();
                    randomAttackTimer += Time.deltaTime;
                    if ((int)randomAttackTimer == 2)
                    {
                        randomAttackTimer = 0;
                    }
                    break;
                case (int)RandomAttack.PUSH:
                    Player2Move("left");
                    break;
            }
            // Clearing the movement choice makes the next movement phase resume from neutral.
            randomMove = (int)RandomMove.NEUTRAL;
        }
    }

    /// <summary>
    /// Finds which range's damage equals BD.MinSkillDamage, checking short, middle, long and then
    /// out, and holds the distance inside that range's band: short 1.5-2.5, middle 3.5-5.5, long
    /// 6.5-8.5, out 9.5-11.5. For the middle range, a distance of 3.0 calls "right" and 6.0 calls
    /// "left". At an exact edge such as 1.5 in the short range, no branch matches and nothing is
    /// called.
    /// </summary>
    public void PrioritizingRobustness()
    {
        if (BD.MinSkillDamage == BD.ShortSkillDamage)
        {
            if (BC.PlayerDistance > 1.5f && BC.PlayerDistance < 2.5f)
            {
                Player2Move("Neutral");
            }
            else if (BC.PlayerDistance < 1.5f)
            {
                Player2Move("right");
            }
            else if (BC.PlayerDistance > 1.5f)
            {
                Player2Move("left");
            }
        }
        else if (BD.MinSkillDamage == BD.MiddleSkillDamage)
        {
            if (BC.PlayerDistance > 3.5f && BC.PlayerDistance < 5.5f)
            {
                Player2Move("Neutral");
            }
            else if (BC.PlayerDistance < 4.5f)
            {
                Player2Move("right");
            }
            else if (BC.PlayerDistance > 4.5f)
            {
                Player2Move("left");
            }
        }
        else if (BD.MinSkillDamage == BD.LongSkillDamage)
        {
            if (BC.PlayerDistance > 6.5f && BC.PlayerDistance < 8.5f)
            {
                Player2Move("Neutral");
            }
            else if (BC.PlayerDistance < 7.5f)
            {
                Player2Move("right");
            }
            else if (BC.PlayerDistance > 7.5f)
            {
                Player2Move("left");
            }
        }
        else if (BD.MinSkillDamage == BD.OutSkillDamage)
        {
            if (BC.PlayerDistance > 9.5f && BC.PlayerDistance < 11.5f)
            {
                Player2Move("Neutral");
            }
            else if (BC.PlayerDistance < 10f)
            {
                Player2Move("right");
            }
            else if (BC.PlayerDistance > 10f)
            {
                Player2Move("left");
            }
        }
    }

    /// <summary>
    /// Same bands and steering as PrioritizingRobustness, but the range is chosen by matching
    /// BD.MinSkillAccuracy against each range's accuracy.
    /// </summary>
    public void PrioritizingAvoidance()
    {
        if (BD.MinSkillAccuracy == BD.ShortSkillAccuracy)
        {
            if (BC.PlayerDistance > 1.5f && BC.PlayerDistance < 2.5f)
            {
                Player2Move("Neutral");
            }
            else if (BC.PlayerDistance < 1.5f)
            {
                Player2Move("right");
            }
            else if (BC.PlayerDistance > 1.5f)
            {
                Player2Move("left");
            }
        }
        else if (BD.MinSkillAccuracy == BD.MiddleSkillAccuracy)
        {
            if (BC.PlayerDistance > 3.5f && BC.PlayerDistance < 5.5f)
            {
                Player2Move("Neutral");
            }
            else if (BC.PlayerDistance < 4.5f)
            {
                Player2Move("right");
            }
            else if (BC.PlayerDistance > 4.5f)
            {
                Player2Move("left");
            }
        }
        else if (BD.MinSkillAccuracy == BD.LongSkillAccuracy)
        {
            if (BC.PlayerDistance > 6.5f && BC.PlayerDistance < 8.5f)
            {
                Player2Move("Neutral");
            }
            else if (BC.PlayerDistance < 7.5f)
            {
                Player2Move("right");
            }
            else if (BC.PlayerDistance > 7.5f)
            {
                Player2Move("left");
            }
        }
        else if (BD.MinSkillAccuracy == BD.OutSkillAccuracy)
        {
            if (BC.PlayerDistance > 9.5f && BC.PlayerDistance < 11.5f)
            {
                Player2Move("Neutral");
            }
            else if (BC.PlayerDistance < 10f)
            {
                Player2Move("right");
            }
            else if (BC.PlayerDistance > 10f)
            {
                Player2Move("left");
            }
        }
    }

    /// <summary>
    /// Chooses the range whose player-2 damage equals BD.MaxSkillDamage2 and steers into its band
    /// like PrioritizingRobustness. Inside the band it sets anim and calls B.Attack2 once, which
    /// also halts Move until anim is cleared. The short band starts at 1.4 here, and the out range
    /// only positions and never attacks.
    /// </summary>
    public void PrioritizingAttack()
    {
        if (BD.MaxSkillDamage2 == BD.ShortSkillDamage2)
        {
            if (BC.PlayerDistance >= 1.4f && BC.PlayerDistance < 2.5f)
            {
                if(anim == false)
                {
                    anim = true;
                    Player2Move("Neutral");
                    B.Attack2();
                }
            }
            else if (BC.PlayerDistance < 1.5f)
            {
                Player2Move("right");
            }
            else if (BC.PlayerDistance > 1.5f)
            {
                Player2Move("left");
            }
        }
        else if (BD.MaxSkillDamage2 == BD.MiddleSkillDamage2)
        {
            if (BC.PlayerDistance > 3.5f && BC.PlayerDistance < 5.5f)
            {
                if (anim == false)
                {
                    anim = true;
                    Player2Move("Neutral");
                    B.Attack2();
                }
            }
            else if (BC.PlayerDistance < 4.5f)
            {
                Player2Move("right");
            }
            else if (BC.PlayerDistance > 4.5f)
            {
                Player2Move("left");
            }
        }
        else if (BD.MaxSkillDamage2 == BD.LongSkillDamage2)
        {
            if (BC.PlayerDistance > 6.5f && BC.PlayerDistance < 8.5f)
            {
                if (anim == false)
                {
                    anim = true;
                    Player2Move("Neutral");
                    B.Attack2();
                }
            }
            else if (BC.PlayerDistance < 7.5f)
            {
                Player2Move("right");
            }
            else if (BC.PlayerDistance > 7.5f)
            {
                Player2Move("left");
            }
        }
        else if (BD.MaxSkillDamage2 == BD.OutSkillDamage2)
        {
            if (BC.PlayerDistance > 9.5f && BC.PlayerDistance < 11.5f)
            {
                Player2Move("Neutral");
            }
            else if (BC.PlayerDistance < 10f)
            {
                Player2Move("right");
            }
            else if (BC.PlayerDistance > 10f)
            {
                Player2Move("left");
            }
        }
    }

    /// <summary>
    /// Matches BD.MaxSkillAccuracy2 instead of damage; otherwise it uses the same bands, attack
    /// call and anim lock as PrioritizingAttack, with the short band starting at 1.5.
    /// </summary>
    public void PrioritizingHit()
    {
        if (BD.MaxSkillAccuracy2 == BD.ShortSkillAccuracy2)
        {
            if (BC.PlayerDistance > 1.5f && BC.PlayerDistance < 2.5f)
            {
                if (anim == false)
                {
                    anim = true;
                    Player2Move("Neutral");
                    B.Attack2();
                }
            }
            else if (BC.PlayerDistance < 1.5f)
            {
                Player2Move("right");
            }
            else if (BC.PlayerDistance > 1.5f)
            {
                Player2Move("left");
            }
        }
        else if (BD.MaxSkillAccuracy2 == BD.MiddleSkillAccuracy2)
        {
            if (BC.PlayerDistance > 3.5f && BC.PlayerDistance < 5.5f)
            {
                if (anim == false)
                {
                    anim = true;
                    Player2Move("Neutral");
                    B.Attack2();
                }
            }
            else if (BC.PlayerDistance < 4.5f)
            {
                Player2Move("right");
            }
            else if (BC.PlayerDistance > 4.5f)
            {
                Player2Move("left");
            }
        }
        else if (BD.MaxSkillAccuracy2 == BD.LongSkillAccuracy2)
        {
            if (BC.PlayerDistance > 6.5f && BC.PlayerDistance < 8.5f)
            {
                if (anim == false)
                {
                    anim = true;
                    Player2Move("Neutral");
                    B.Attack2();
                }
            }
            else if (BC.PlayerDistance < 7.5f)
            {
                Player2Move("right");
            }
            else if (BC.PlayerDistance > 7.5f)
            {
                Player2Move("left");
            }
        }
        else if (BD.MaxSkillAccuracy2 == BD.OutSkillAccuracy2)
        {
            if (BC.PlayerDistance > 9.5f && BC.PlayerDistance < 11.5f)
            {
                Player2Move("Neutral");
            }
            else if (BC.PlayerDistance < 10f)
            {
                Player2Move("right");
            }
            else if (BC.PlayerDistance > 10f)
            {
                Player2Move("left");
            }
        }
    }

    //밀쳐내기 스킬 발동
    public void ActivatePush()
    {
        // Time counts up only while close, idle, with the battle timer non-negative and the battle
        // not ended. It is not reset on leaving range, so separate close stretches add up toward
        // the 3 seconds.
        if (BC.PlayerDistance <= 2.5f && anim == false && BT.Timer >= 0f && BJ.BattleEnd == false)
        {
            pushTimer += Time.deltaTime;
        }

        // Truncation matches any value from 3 up to just under 4. If one long frame pushes the
        // timer to 4 or more, the branch below clamps it to 3 so the next frame still triggers.
        if ((int)pushTimer == 3)
        {
            BC.PlayerDistance = BC.PlayerDistance;
            anim = true;
            Neutral();
            // The HIT trigger goes to player 1's animator, and the current speed is saved so Push
            // can restore it.
            BA.Animations("HIT");
            moveSpeed = MM.MoveSpeed;
            pushStart = true;
            pushTimer = 0;
        }
        else if (pushTimer >= 3)
        {
            pushTimer = 3;
        }
    }

    //밀쳐내기 작동
    public void Push()
    {
        if (pushStart == true)
        {
            // While pushing, the AI's attack choice is cleared, player 1's buttons are disabled
            // and player 1 is forced to speed 8.
            randomAttack = (int)RandomAttack.NEUTRAL;
            BB.ButtonDisabled();
            BB.Neutral();
            MM.MoveSpeed = 8;

            // Player 1's left button stays held until its x position is 245 or less. Then the push
            // releases the button, re-enables input, restores the saved speed and clears the anim
            // lock.
            if (BC.PlayerDistance <= BC.PlayerDistance + 12f && BC.PlayerPosition.x > 245f)
            {
                BB.LeftButtonDown();
            }
            else
            {
                LeftButtonUp();
                BB.ButtonAble();
                MM.MoveSpeed = moveSpeed;
                anim = false;
                pushStart = false;
            }
        }
    }

    //소유권
    public bool Anim
    {
        // Clearing this lets AI call Move again; setting it pauses movement and attack choices.
        get
        {
            return anim;
        }
        set
        {
            anim = value;
        }
    }

    public int GetRandomMove
    {
        // Writable despite its name; values are RandomMove indices, and GetRandomAttack likewise
        // holds RandomAttack indices.
        get
        {
            return randomMove;
        }
        set
        {
            randomMove = value;
        }
    }

    public int GetRandomAttack
    {
        get
        {
            return randomAttack;
        }
        set
        {
            randomAttack = value;
        }
    }
}

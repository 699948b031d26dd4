/*
 * Runs a boss that covers a 2×2 block of tiles on the puzzle board. Init reads the stage data and
 * builds child objects for the body animation, the countdown digits and the life gauge; the gauge
 * is redrawn on every Update, so Init has to run before Update. Outside code calls AttackCountDown
 * once per turn and AddDamage for hits. When the count reaches zero the attack animation plays,
 * and Update, once it ends, either reshuffles the target colors through OnShuffleTargets or passes
 * the three attack params to OnPlaceBrokenWall. It then restarts the countdown from
 * mAttackInterval. ATTACK, DAMAGE and DEAD each wait for their one-shot animation to finish before
 * moving on.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ボスギミック.
/// </summary>
public class BossGimmick : MonoBehaviour
{
    /// <summary>
    /// Receives the colors picked by ShuffleAttackTarget and whether the change should apply at
    /// once.
    /// </summary>
    public delegate void ShuffleTargetsDelegate(Def.TILE_KIND[] newTargets, bool immediate);
    /// <summary>
    /// Receives mAttackParam1..3 unchanged.
    /// </summary>
    public delegate void PlaceBrokenWallDelegate(int num1, int num2, int num3);

    // ボスの状態
    public enum STATE
    {
        INIT = 0,
        STAY,           // 待機.
        ATTACK,         // 攻撃動作.
        DAMAGE,         // ダメージ動作.
        DEAD,           // 倒された.
        DEAD_FINISHED,  // 倒されきった.
	}

    /// <summary>
    /// Animation keys for one boss; a row of AnimationSetting is picked by mIndex.
    /// </summary>
    struct BOSS_SETTING
    {
        public string attack;
        public string die;
        public string damage;
        public string idle;
        public BOSS_SETTING(string _attack, string _die, string _damage, string _idle)
        {
            attack = _attack;
            die = _die;
            damage = _damage;
            idle = _idle;
        }
    }

    GameMain    mGame;

    SsSprite    mSprite;    // アニメーション.

    PartsChangedSprite mCountDownSprite; // カウントダウン数字.

    FixedSprite mLifeGaugeFrame;    // 体力ゲージフレーム.
    FixedSprite mLifeGauge;         // 体力ゲージ.

    protected StatusManager<STATE> mState = new StatusManager<STATE>(STATE.INIT);

    /// <summary>
    /// Index into AnimationSetting, so it must be 0 or 1.
    /// </summary>
    int mIndex = 0;     // どのボスか.

    // 体力.
    int mLifeMax;
    int mLife;

    // 攻撃対象.
    List<Def.TILE_KIND> mAttackTargetList = new List<Def.TILE_KIND>();
    /// <summary>
    /// How many colors are kept in mTargets; each CHANGE_COLORS attack lowers it by one, down to a
    /// floor of 1.
    /// </summary>
    int mAttackTargetNum;
    /// <summary>
    /// Colors currently under attack; AttackCountDown treats an empty list as "not chosen yet".
    /// </summary>
    List<Def.TILE_KIND>    mTargets = new List<Def.TILE_KIND>();

    Def.BOSS_ATTACK mAttackPattern;

    /// <summary>
    /// Passed through to OnPlaceBrokenWall for SPAWN_PLATE attacks.
    /// </summary>
    int mAttackParam1       = 0;
    int mAttackParam2       = 0;
    int mAttackParam3       = 0;

    // 攻撃間隔.
    int mFirstAttackInterval = 0;
    int mAttackInterval;        // ターン後に攻撃してくる.
    /// <summary>
    /// Reaching 0 means an attack is under way; Damage and AttackCountDown both check for it.
    /// </summary>
    int mAttackCount    = 0;    // 攻撃までのターン数.
    

    /// <summary>
    /// Used to centre the body, countdown and gauge over the boss's tiles.
    /// </summary>
    int mTileWidth      = 2;
    int mTileHeight     = 2;

    // 体力ゲージ位置.
    Vector2     mLifeGaugeBasePos;

    /// <summary>
    /// Seconds left of gauge shaking; Damage sets it to 0.5.
    /// </summary>
    float       mShakeTimer;

    static readonly BOSS_SETTING[] AnimationSetting =
    {
        new BOSS_SETTING( "GIMMICK_BOSS00_ATTACK",  "GIMMICK_BOSS00_DEAD", "GIMMICK_BOSS00_DAMAGE",  "GIMMICK_BOSS00_IDLE" ),    // ミルク.
        new BOSS_SETTING( "GIMMICK_BOSS01_ATTACK",  "GIMMICK_BOSS01_DEAD", "GIMMICK_BOSS01_DAMAGE",  "GIMMICK_BOSS01_IDLE" ),    // ダーク.
    };

    // 数字スプライト名.
    static string[] NumSpriteName = new string[]
    {
        "combo0",
        "combo1",
        "combo2",
        "combo3",
        "combo4",
        "combo5",
        "combo6",
        "combo7",
        "combo8",
        "combo9",
    };

    // 攻撃色変更.
    public ShuffleTargetsDelegate OnShuffleTargets = (newTargets, immediate) => { };

    // 攻撃ブロック配置.
    public PlaceBrokenWallDelegate OnPlaceBrokenWall = (num1, num2, num3) => { };

    //--------------------------------------------------------------------------------------------
    void Start()
    {
        // Attack, Damage and Dead play their sounds through mGame.
        mGame = SingletonMonoBehaviour<GameMain>.Instance;
    }

    //--------------------------------------------------------------------------------------------
    void Update()
    {
        switch (mState.GetStatus())
        {
        case STATE.INIT:
            // On the first frame mTargets is empty, so this call only picks the first target
            // colors (immediately) and does not count down.
            AttackCountDown(0);
            mState.Change(STATE.STAY);
            break;

        case STATE.STAY:    // 待機中.
            break;

        case STATE.ATTACK:  // 攻撃中.
            // Waits for the one-shot attack animation to finish before applying its effect.
            if (mSprite.IsPlaying() == false)
            {
                // 攻撃内容に応じて攻撃終了.

                if (mAttackPattern == Def.BOSS_ATTACK.CHANGE_COLORS)
                {
                    // Not immediate, and the color count shrinks by one, e.g. 3 colors become 2.
                    ShuffleAttackTarget(false, true);
                }

                if (mAttackPattern == Def.BOSS_ATTACK.SPAWN_PLATE)
                {
                    PlaceBrokenWall();
                }

                // Restarts the countdown, e.g. with an interval of 3 the display shows 3 and the
                // third later AttackCountDown call triggers the next attack.
                mAttackCount = mAttackInterval;
                ChangeCountDown();
                Stay();
            }
            break;

        case STATE.DAMAGE:  // 攻撃された.
            if (mSprite.IsPlaying() == false)
            {
                Stay();
            }
            break;

        case STATE.DEAD:    // 死亡中.
            if (mSprite.IsPlaying() == false)
            {
                mState.Change(STATE.DEAD_FINISHED);
            }
            break;

        case STATE.DEAD_FINISHED:   // 死亡.
            break;
        }

        // Runs in every state, so the shake and bar position keep updating even after death hides
        // the sprites.
        UpdateLifeGauge();

        mState.Update();
    }

    /// <summary>
    /// 初期化.
    /// </summary>
    public void Init(ref ISMStageData stageData)
    {
        // スプライト作成.
        mSprite = Util.CreateGameObject("Body", gameObject).AddComponent<SsSprite>();

        // Selects the animation set; values other than 0 or 1 would fall outside AnimationSetting.
        mIndex = stageData.BossID;

        mLifeMax = stageData.BossHP;

        mAttackTargetNum = stageData.AttackCandyNum;

        // 攻撃対象を設定.
        mAttackTargetList.Clear();
        // Candidate colors are added in CHARACTER0..5 order for each flag that is set.
        if (stageData.AttackUseCandy0)
        {
            mAttackTargetList.Add(Def.TILE_KIND.CHARACTER0);
        }
        if (stageData.AttackUseCandy1)
        {
            mAttackTargetList.Add(Def.TILE_KIND.CHARACTER1);
        }
        if (stageData.AttackUseCandy2)
        {
            mAttackTargetList.Add(Def.TILE_KIND.CHARACTER2);
        }
        if (stageData.AttackUseCandy3)
        {
            mAttackTargetList.Add(Def.TILE_KIND.CHARACTER3);
        }
        if (stageData.AttackUseCandy4)
        {
            mAttackTargetList.Add(Def.TILE_KIND.CHARACTER4);
        }
        if (stageData.AttackUseCandy5)
        {
            mAttackTargetList.Add(Def.TILE_KIND.CHARACTER5);
        }

        // 攻撃設定.
        mAttackPattern      = stageData.BossAttackPattern;
        mAttackParam1       = stageData.BossAttackParam;
        mAttackParam2       = stageData.BossAttackParam2;
        mAttackParam3       = stageData.BossAttackParam3;
        mFirstAttackInterval = stageData.BossFirstAttack;
        mAttackInterval     = stageData.BossAttackInterval;
        // Only the first countdown uses BossFirstAttack; later ones are reset to mAttackInterval.
        mAttackCount        = mFirstAttackInterval;

        mLife = mLifeMax;

        // With a width of 2 the offset is (2-1)/2 = 0.5 pitch, placing the body midway across the
        // 2×2 block.
        float posX = (mTileWidth - 1) / 2.0f * Def.TILE_PITCH_H;
        float posY = (mTileHeight - 1) / 2.0f * Def.TILE_PITCH_V;
        mSprite.transform.localPosition = new Vector3(posX, posY, 0.0f);

        // Starts the idle animation and the STAY state before the digits and gauge exist.
        Stay();



        var atlas = ResourceManager.LoadImage("PUZZLE_TILE1").Image;

        // カウントダウン.
        mCountDownSprite = Util.CreateGameObject("Count", gameObject).AddComponent<PartsChangedSprite>();
        
        // Puts the digits near the top-right corner: 2×pitch − 0.8×pitch = 1.2 pitch on each axis,
        // at z −1.1 in front.
        posX   = Def.TILE_PITCH_H * mTileWidth  - Def.TILE_PITCH_H * 0.8f;
        posY  = Def.TILE_PITCH_V * mTileHeight - Def.TILE_PITCH_V * 0.8f;
        mCountDownSprite.transform.localPosition = new Vector3(posX, posY, -1.1f);
        mCountDownSprite.Atlas = atlas;

        // Shows the starting count, i.e. BossFirstAttack.
        ChangeCountDown();



        // 体力ゲージ.

        // ゲージ位置.
        posX = Def.TILE_PITCH_H * mTileWidth / 2.0f - Def.TILE_PITCH_H / 2.0f;
        // x = 2×pitch/2 − pitch/2 = 0.5 pitch, centred like the body; y sits half a tile below the
        // origin, raised by 8 units.
        posY  = -Def.TILE_PITCH_V / 2.0f + 8.0f;
        mLifeGaugeBasePos = new Vector2(posX, posY);

        // ゲージ枠作成.
        mLifeGaugeFrame = Util.CreateGameObject("LifeFrame", gameObject).AddComponent<FixedSprite>();
        // The frame sits at z −1.0 and the bar at −1.1, so the bar draws over it.
        mLifeGaugeFrame.Init("PUZZLETILE_FIXED_SPRITE", "gimmick_boss05", new Vector3(posX, posY, -1.0f), atlas);

        // ゲージ作成.
        mLifeGauge = Util.CreateGameObject("Life", gameObject).AddComponent<FixedSprite>();
        mLifeGauge.Init("PUZZLETILE_FIXED_SPRITE", "gimmick_boss04", new Vector3( posX, posY, -1.1f ), atlas);
    }

    
    //--------------------------------------------------------------------------------------------
    /// <summary>
    /// 体力ゲージ更新.
    /// </summary>
    void UpdateLifeGauge()
    {
        Vector2 shakePos = Vector2.zero;

        // 振動.
        if (mShakeTimer > 0.0f)
        {
            // Counts down by frame time; while it is positive both gauge sprites jitter by up to
            // ±5 units.
            mShakeTimer -= Time.deltaTime;

            float shake = 5.0f;
            shakePos = new Vector2(
                Random.Range(-shake, shake),
                Random.Range(-shake, shake));
        }


        // ゲージバー.
        Color gaugeColor = Color.white;

        float GAUGE_WIDTH = 128.0f;
        // Fraction of life left; with an 80 HP maximum and 20 HP left, this is 0.25.
        float lifePer = (float)mLife / mLifeMax;
        float width = GAUGE_WIDTH * lifePer;
        // Shrinks the bar horizontally around its centre.
        mLifeGauge.transform.localScale = new Vector3(lifePer, 1.0f, 1.0f);

        // 表色変更.
        if (lifePer <= 0.2f)
        {
            // Each frame a sprite is picked by the life fraction: at or below 20% (the same
            // threshold as IsWeak) gimmick_boss07, at or below 50% gimmick_boss06, otherwise
            // gimmick_boss04.
            mLifeGauge.ChangeSprite("gimmick_boss07");
        }
        else if (lifePer <= 0.5f)
        {
            mLifeGauge.ChangeSprite("gimmick_boss06");
        }
        else
        {
            mLifeGauge.ChangeSprite("gimmick_boss04");
        }

        // 左詰めに.
        float cutLength = -(GAUGE_WIDTH - width) / 2.0f;

        // Scaling around the centre trims both ends, so shifting left by half the lost width keeps
        // the left edge fixed; at 50% life, width 64 gives cutLength −(128−64)/2 = −32.
        mLifeGauge.transform.localPosition = new Vector3(mLifeGaugeBasePos.x + shakePos.x + cutLength, mLifeGaugeBasePos.y + shakePos.y, -1.1f);
        mLifeGaugeFrame.transform.localPosition = new Vector3(mLifeGaugeBasePos.x + shakePos.x, mLifeGaugeBasePos.y + shakePos.y, -1.0f);
    }

    //--------------------------------------------------------------------------------------------
    /// <summary>
    /// カウントダウン数字を変更.
    /// </summary>
    void ChangeCountDown()
    {
        // Unused parts get the sprite name "null".
        CHANGE_PART_INFO[] info = new CHANGE_PART_INFO[3];

        info[0].partName = "change_000";
        info[0].spriteName = "null";

        info[1].partName = "change_001";
        info[1].spriteName = "null";

        info[2].partName = "change_002";
        info[2].spriteName = "null";


        if (mAttackCount < 10)
        {
            // Counts below 10 use part 0. Two-digit counts put the ones in part 1 and the tens in
            // part 2, e.g. 12 gives combo2 and combo1. NumSpriteName only covers counts up to 99.
            info[0].spriteName = NumSpriteName[mAttackCount];
        }
        else
        {
            info[1].spriteName = NumSpriteName[mAttackCount % 10];
            info[2].spriteName = NumSpriteName[mAttackCount / 10];
        }

        mCountDownSprite.ChangeAnime("GIMMICK_BOSS_NUM_IDLE", info);
    }

    //--------------------------------------------------------------------------------------------
    /// <summary>
    /// 待機.
    /// </summary>
    void Stay()
    {
        // Plays with a play count of 0; no state waits for the idle animation to end.
        ChangeAnime(AnimationSetting[mIndex].idle, 0);

        mState.Change(STATE.STAY);
    }

    /// <summary>
    /// 攻撃.
    /// </summary>
    void Attack()
    {
       mGame.PlaySe("SE_BOSS_ATTACK", 4);

        // Played once; Update's ATTACK case waits for it to stop.
        ChangeAnime(AnimationSetting[mIndex].attack, 1);

        mState.Change(STATE.ATTACK);
    }

    /// <summary>
    /// ダメージ.
    /// </summary>
    void Damage()
    {
        // The shake restarts on every hit, even when the attack animation is left running.
        mShakeTimer = 0.5f;

        mGame.PlaySe("SE_BOSS_DAMAGE", -1);

        // 攻撃中(カウント0)は攻撃動作を最後まで続け、攻撃終了処理を飛ばさない.
        if (mAttackCount == 0)
        {
            return;
        }
        
        ChangeAnime(AnimationSetting[mIndex].damage, 1);

        mState.Change(STATE.DAMAGE);
    }

    /// <summary>
    /// 死亡.
    /// </summary>
    void Dead()
    {
        // Hides the gauge and countdown while the death animation plays.
        mLifeGauge.enabled = false;
        mLifeGaugeFrame.enabled = false;
        mCountDownSprite.enabled = false;

        mGame.PlaySe("SE_BOSS_DEAD", -1);

        ChangeAnime(AnimationSetting[mIndex].die, 1);

        float posX = (mTileWidth - 1) / 2.0f * Def.TILE_PITCH_H;
        float posY = (mTileHeight - 1) / 2.0f * Def.TILE_PITCH_V;
        // Spawns at the body's centre offset, far in front at z −30.
        Util.CreateOneShotParticle("Dead", "Particles/PuzzleGimmick/Boss_Dead",
            gameObject, new Vector3(posX, posY, -30), new Vector3(1, 1, 0.1f), 5.0f);

        mState.Reset(STATE.DEAD, true);
    }


    /// <summary>
    /// アニメ設定.
    /// </summary>
    void ChangeAnime(string key, int playCount)
    {
        // Loads the key, resets the sprite's animation status and starts it; PlayCount is set
        // after Play, and 1 gives the finite animations that Update polls with IsPlaying.
        mSprite.Animation = ResourceManager.LoadSsAnimation(key).SsAnime;

        mSprite.ResetAnimationStatus();

        mSprite.Play();

        mSprite.PlayCount = playCount;
    }

    /// <summary>
    /// 攻撃対象をランダム選出.
    /// </summary>
    void ShuffleAttackTarget(bool immediate, bool subTargetNum)
    {
        // Copies the full candidate list each time, so removals never touch mAttackTargetList.
        mTargets = new List<Def.TILE_KIND>(mAttackTargetList);

        if (subTargetNum)
        {
            // 攻撃色数を減らす.
            --mAttackTargetNum;
            if (mAttackTargetNum < 1)
            {
                mAttackTargetNum = 1;
            }
        }

        // Removes Count − mAttackTargetNum random entries, e.g. 5 candidates with 3 wanted removes
        // 2; when the wanted number reaches or exceeds the count, all candidates stay.
        for (int i = mAttackTargetList.Count - mAttackTargetNum; i > 0; --i)
        {
            int r = Random.Range(0, mTargets.Count);
            mTargets.RemoveAt(r);
        }

        // Subscribers get an array built from mTargets.
        OnShuffleTargets(mTargets.ToArray(), immediate);
    }

    /// <summary>
    /// 攻撃ブロック配置.
    /// </summary>
    void PlaceBrokenWall()
    {
        // Sends the SPAWN_PLATE attack params as stored.
        OnPlaceBrokenWall(mAttackParam1, mAttackParam2, mAttackParam3);
    }



    //--------------------------------------------------------------------------------------------
    // 外部公開.

    /// <summary>
    /// ダメージを与える。引数:ダメージ値 戻り値:倒したならtrue.
    /// </summary>
    public bool AddDamage(int amount)
    {
        // 倒されてるなら処理しない.
        if (IsDead() == true)
        {
            // Hits after death are ignored and never report a kill again, so true comes back only
            // once.
            return false;
        }

        // Runs before HP is subtracted, so even a killing blow shakes the gauge and plays the
        // damage sound before Dead switches the animation.
        Damage();

        // HP計算.
        mLife -= amount;

        // マイナス防止.
        if (mLife <= 0)
        {
            // Clamped so the gauge fraction never goes negative.
            mLife = 0;

            // 死亡.
            Dead();
            return true;
        }

        return false;
    }

    /// <summary>
    /// 攻撃までをカウントダウンする。引数:減らす値(0固定) 戻り値:発動するならtrue.
    /// </summary>
    public bool AttackCountDown(int amount)
    {
        // 倒されてるなら処理しない.
        if (mLife == 0)
        {
            // Checks HP rather than state, so it stops counting from the moment of the killing
            // blow.
            return false;
        }

        // 攻撃対象色がない場合、色を選出.
        if (mTargets.Count <= 0)
        {
            // If no candidate color flags were set, mTargets stays empty, every call lands here,
            // and the countdown never advances.
            ShuffleAttackTarget(true, false);
            return false;
        }

        if (mAttackCount == 0)
        {
            // While an attack is under way the count stays at 0 and turns are ignored until Update
            // resets it.
            return false;
        }

        // The amount argument is ignored; each call lowers the count by exactly one.
        --mAttackCount;

        ChangeCountDown();
        
        if (mAttackCount == 0)
        {
            // 攻撃.
            Attack();
            // True only on the turn the count reaches zero and the attack starts.
            return true;
        }

        return false;
    }

    /// <summary>
    /// ボスが弱っているか返す。true=弱り状態.
    /// </summary>
    public bool IsWeak()
    {
        // HP20%以下で弱り.
        float hpPer = (float)mLife / mLifeMax;

        // Uses the same 20% threshold as the gauge's last color, e.g. 20 of 100 HP is weak.
        if (hpPer <= 0.2f)
        {
            return true;
        }

        return false;
    }



    /// <summary>
    /// 死にかけかどうかを返す。true=死にかけ中.
    /// </summary>
    public bool IsDeadBusy()
    {
        // True only while the death animation is still playing, not after DEAD_FINISHED.
        if (mState.GetStatus() == STATE.DEAD)
        {
            return true;
        }

        return false;
    }



    /// <summary>
    /// 死んでいるかどうかを返す。true=死んでいる.
    /// </summary>
    public bool IsDead()
    {
        // True from the killing blow onward, whether or not the death animation has finished.
        if (mState.GetStatus() == STATE.DEAD)
        {
            return true;
        }

        if (mState.GetStatus() == STATE.DEAD_FINISHED)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 中心座標を取得。.
    /// </summary>
    public Vector3 GetCenterPos()
    {
        // World position of the body sprite, which Init offsets to the centre of the 2×2 block.
        return mSprite.transform.position;
    }

    /// <summary>
    /// 現在の攻撃タイプを返す.
    /// </summary>
    public Def.BOSS_ATTACK GetAttackType()
    {
        // Fixed at Init from BossAttackPattern; Update uses it to choose the attack's effect.
        return mAttackPattern;
    }
}

/*
 * Steps a character's running skill one frame at a time as a state machine, keeping separate phase
 * and work values for the regular skill and the bond skill. Each call loads that kind's fields
 * into locals, fetches the nine skill parameters into mSkillParams again, and switches on the
 * phase. A start phase launches the AttackSkill coroutine, applies its effect (heal, revive,
 * status, buff, resistance change, board recovery or form change) and jumps to its wait phase,
 * which polls CheckSkillUpdateFinish, mAttackSkilling or mSkillTime. Start and wait phases share
 * mSkillTargetList, mSkillDamageList and mSkillTime through fields. The caller calls again each
 * frame while skilling until true comes back once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class AdvCharacterInstance : PuzzleTileSpeedSsSprite, IComparable<AdvCharacterInstance> {
    /// <summary>
    /// Runs one frame of the character's active skill (SKILL) or bond skill (KIZUNA) and returns
    /// true once the skill is done. The phase counter and work values live in separate fields per
    /// kind, so both kinds can be stepped independently; they are copied into locals here and
    /// written back at the end, so every path must fall through to that write-back rather than
    /// return early.
    /// </summary>
    private bool SkillUpdate(Def.SkillKind skillKind) {
        // Stays false on every path except the finish case, so a phase that is still waiting
        // returns false and the caller steps it again next frame.
        bool finished = false;

        // With no skill running there is nothing to step, and true tells the caller the skill
        // counts as finished.
        if (!skilling) return true;

        // Only SKILL and KIZUNA have state fields; any other kind is reported as finished at once
        // without touching state.
        if (skillKind != Def.SkillKind.SKILL && skillKind != Def.SkillKind.KIZUNA) return true;

        // Locals that mirror the per-kind fields; any change made to them inside the switch only
        // sticks because of the write-back after it.
        int state = 0;
        // The integer work values carry per-skill codes. Cases read work0 as a status, an element,
        // an effect type or a slot index; only the form change and the two-status cases read
        // work1.
        int work0 = 0;
        int work1 = 0;
        // The string work values hold status text names for StatusTextAnime, StatusBadTextAnime
        // and SetSkillBadStatus. In the status-roll cases, an empty string skips the text.
        string strWork0 = string.Empty;
        string strWork1 = string.Empty;
        // Cases that call methods on the enemy target (status killer, status rolls, attack down,
        // resistance changes and buff removal) need it to be set for this kind.
        AdvEnemyInstance sSkillTarget = null;
        List<AdvCharacterInstance> sSkillTargetCharacterList = null;
        // Stays 0 for a bond skill; the regular branch overwrites it.
        int skillParam0 = 0;
        int skillLevel = 0;
        // A bond skill reads its own phase and work fields, its own enemy target and the bond
        // skill level.
        if (skillKind == Def.SkillKind.KIZUNA) {
            state = kizunaskillstate;
            work0 = kizunaskillwork0;
            work1 = kizunaskillwork1;
            strWork0 = kizunaskillstrwork0;
            // Only the two-status cases read strWork1.
            strWork1 = kizunaskillstrwork1;

            // The bond skill keeps its enemy target in mKizunaSkillTarget, apart from the regular
            // skill's mSkillTarget.
            sSkillTarget = mKizunaSkillTarget;
            sSkillTargetCharacterList = mSkillTargetCharacterList;
            // The bond level comes from the character, while the regular skill level comes from
            // the save data below.
            skillLevel = character.kizunaSkillLevel;
            // Bond skills pass 0 as the attack power to AttackSkill, so the attack cases rely on
            // AttackSkill or the KIZUNA branches to supply the power.
            skillParam0 = 0;
            // All nine parameter slots are fetched again every frame, so mSkillParams always
            // matches the current kind and level, even when the two kinds interleave.
            for (int i = 0, max = 9; i < max; i++) {
                // mSkillParams needs room for nine entries. Every case reads its values from here
                // rather than from GetSkillParam, except the party attack-and-gimmick case, which
                // calls GetSkillParam for slots 1 and 2 itself.
                mSkillParams[i] = character.GetSkillParam(skillKind, mSkillArrIndex, i, skillLevel);
            }
        } else {
            // The regular skill's phase and work values.
            state = skillstate;
            work0 = skillwork0;
            work1 = skillwork1;
            strWork0 = skillstrwork0;
            strWork1 = skillstrwork1;

            sSkillTarget = mSkillTarget;
            // Both kinds share one list of character targets; only the enemy target differs by
            // kind.
            sSkillTargetCharacterList = mSkillTargetCharacterList;
            // The regular skill's level comes from mSkillSaveData rather than from the character.
            skillLevel = mSkillSaveData.otomonSkill.lv;
            // Parameter 0 is the attack power for the regular skill; slots 1 to 8 carry each
            // case's own values (amount, turns, chance, and so on).
            skillParam0 = character.GetSkillParam(skillKind, mSkillArrIndex, 0, skillLevel);
            // For the regular skill, skillParam0 comes from the same call as slot 0 of this loop,
            // so it matches mSkillParams[0].
            for (int i = 0, max = 9; i < max; i++) {
                mSkillParams[i] = character.GetSkillParam(skillKind, mSkillArrIndex, i, skillLevel);
            }
        }
        // Each skill type has a start phase that does the work once and a wait phase that polls
        // for completion. The start phase jumps straight into its wait phase with goto, so the
        // first check runs in the same frame. Every wait phase ends by jumping to the finish case.
        switch (state) {
        // Start phase of the plain attack. The fifth AttackSkill argument is 1 here and in most
        // cases; the multi-hit case passes param1 in that position.
        case 1048576:
            {
                // A plain single-target attack; the skill ends once the attack coroutine stops.
                StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                    skillParam0, 1));
                // The charge is cleared right when the skill fires, not when it ends.
                EraseChargePerNum();
                // The new phase is stored before the jump, so the write-back records it when the
                // attack has not finished this frame.
                state = 1052672;
            }
            // The first completion check runs in this same frame.
            goto case 1052672;
        case 1052672:
            {
                // Completion is decided by CheckSkillUpdateFinish with the attack-only pattern;
                // this case sets no timer.
                if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckAttackSkilling)) {
                    state = SU_FINISH;
                    goto case 2130706432;
                }
            }
            // Leaving with the phase unchanged means the next frame re-enters this same check.
            break;
        // Start phase of the attack whose power is drawn from a band.
        case 1114112:
            {
                // Parameters 1 and 2 give a random power band as percentages. With param1 = 20 and
                // param2 = 150, the band runs from 0.8 to 1.5.
                float powMin = (100 - mSkillParams[1]) / 100.0f;
                // param1 = 0 gives a lower bound of 1.0, and a param1 above 100 gives a negative
                // lower bound.
                float powMax = (mSkillParams[2]) / 100.0f;
                // Besides the band, this passes null target and damage lists, false in the
                // killer-flag position and 1.0 as the killer rate.
                StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget, skillParam0, 1, null, null, false, 1.0f, powMin, powMax));
                EraseChargePerNum();
                state = 1118208;
            }
            goto case 1118208;
        case 1118208:
            {
                // Same attack-only wait as the plain attack.
                if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckAttackSkilling)) {
                    state = SU_FINISH;
                    goto case 2130706432;
                }
            }
            break;
        // Start phase of the multi-hit attack, used only by the regular skill.
        case 4194304:
            {
                // This multi-hit skill does nothing as a bond skill; it finishes at once without
                // attacking or clearing the charge.
                if (skillKind == Def.SkillKind.KIZUNA) {
                    state = SU_FINISH;
                    goto case 2130706432;
                }

                // The targetable enemies are taken once here. The wait phase and the finish case
                // work on this same list, which the finish case then drops.
                mSkillTargetList = mPuzzleManager.mGameStatePuzzle.mEnemyManager.GetCanTargetedEnemyInstances();
                // A new damage list replaces any earlier one each time the skill starts.
                mSkillDamageList = new List<AdvDamage>();
                // param1 fills the hit-count position, and both lists built here are passed, so
                // AttackSkill works on the same enemies the finish case later drops.
                StartCoroutine(AttackSkill(skillKind, ATTACKKIND.MULTI, sSkillTarget,
                    skillParam0, mSkillParams[1],
                    mSkillTargetList, mSkillDamageList));
                // The charge is cleared only when a regular skill actually fires the multi-hit
                // attack.
                EraseChargePerNum();
                state = 4198400;
            }
            goto case 4198400;
        case 4198400:
            {
                // Attack-only wait for the multi-hit attack.
                if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckAttackSkilling)) {
                    state = SU_FINISH;
                    goto case 2130706432;
                }
            }
            break;
        // Start phase of the all-enemy attack.
        case 8388608:
            {
                // The lists are built for both kinds, though only the regular skill passes them
                // on; the finish case drops them either way.
                mSkillTargetList = mPuzzleManager.mGameStatePuzzle.mEnemyManager.GetCanTargetedEnemyInstances();
                mSkillDamageList = new List<AdvDamage>();
                // As a bond skill the all-enemy attack gets no target or damage lists, so
                // AttackSkill has to pick its own targets.
                if (skillKind == Def.SkillKind.KIZUNA) {
                    // The trailing false sits in the position that carries isHit in the
                    // status-killer call.
                    StartCoroutine(AttackSkill(skillKind, ATTACKKIND.ALL, sSkillTarget,
                        skillParam0, 1,
                        null, null, false));
                } else {
                    StartCoroutine(AttackSkill(skillKind, ATTACKKIND.ALL, sSkillTarget,
                        skillParam0, 1,
                        mSkillTargetList, mSkillDamageList));
                }
                // The charge is cleared once for either kind, after the coroutine starts.
                EraseChargePerNum();
                state = 8392704;
            }
            goto case 8392704;
        case 8392704:
            {
                // Attack-only wait for the all-enemy attack.
                if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckAttackSkilling)) {
                    state = SU_FINISH;
                    goto case 2130706432;
                }
            }
            break;
        // Start phase of the status-killer attack.
        case 12582912:
            {
                // Status-killer attack: the bonus only applies if the target already has the
                // status chosen by work0. Work codes 201 to 208 each select one enemy status; any
                // other code never hits.
                bool isHit = false;
                // A miss keeps the killer rate at 1.0 and leaves isHit false, so the attack runs
                // as a plain hit.
                float badStatusKillerPer = 1.0f;
                // Each code asks the target's character whether it has that status, and asks the
                // target for its killer rate only on a hit. The order of the case labels has no
                // effect.
                switch (work0) {
                    case 201:
                        isHit = sSkillTarget.character.CheckBadStatus(AdvEnemy.BadStatus.POISON);
                        badStatusKillerPer = isHit ? sSkillTarget.GetBadStatusKillerPer(AdvEnemy.BadStatus.POISON) : 1.0f;
                        break;
                    case 202:
                        isHit = sSkillTarget.character.CheckBadStatus(AdvEnemy.BadStatus.HARD_POISON);
                        badStatusKillerPer = isHit ? sSkillTarget.GetBadStatusKillerPer(AdvEnemy.BadStatus.HARD_POISON) : 1.0f;
                        break;
                    case 208:
                        isHit = sSkillTarget.character.CheckBadStatus(AdvEnemy.BadStatus.BLINDNESS);
                        badStatusKillerPer = isHit ? sSkillTarget.GetBadStatusKillerPer(AdvEnemy.BadStatus.BLINDNESS) : 1.0f;
                        break;
                    case 205:
                        isHit = sSkillTarget.character.CheckBadStatus(AdvEnemy.BadStatus.BURN);
                        badStatusKillerPer = isHit ? sSkillTarget.GetBadStatusKillerPer(AdvEnemy.BadStatus.BURN) : 1.0f;
                        break;
                    case 204:
                        isHit = sSkillTarget.character.CheckBadStatus(AdvEnemy.BadStatus.PARALISYS);
                        badStatusKillerPer = isHit ? sSkillTarget.GetBadStatusKillerPer(AdvEnemy.BadStatus.PARALISYS) : 1.0f;
                        break;
                    case 207:
                        isHit = sSkillTarget.character.CheckBadStatus(AdvEnemy.BadStatus.SKILL_DISABLE);
                        badStatusKillerPer = isHit ? sSkillTarget.GetBadStatusKillerPer(AdvEnemy.BadStatus.SKILL_DISABLE) : 1.0f;
                        break;
                    case 203:
                        isHit = sSkillTarget.character.CheckBadStatus(AdvEnemy.BadStatus.SLEEP);
                        badStatusKillerPer = isHit ? sSkillTarget.GetBadStatusKillerPer(AdvEnemy.BadStatus.SLEEP) : 1.0f;
                        break;
                    case 206:
                        isHit = sSkillTarget.character.CheckBadStatus(AdvEnemy.BadStatus.TIMER_BOMB);
                        badStatusKillerPer = isHit ? sSkillTarget.GetBadStatusKillerPer(AdvEnemy.BadStatus.TIMER_BOMB) : 1.0f;
                        break;
                    // Unknown codes leave isHit false, so the attack runs at 100 with a rate of
                    // 1.0.
                    default:
                        break;
                }

                // On a hit, parameter 0 is used as the attack percentage; otherwise the attack
                // runs at 100, meaning no bonus.
                int bonusAtk = isHit ? skillParam0 : 100;

                // For a regular skill with param0 = 150 on a target that has the tested status,
                // the call gets 150, true and the target's killer rate; on a target without it,
                // 100, false and 1.0. A bond skill has skillParam0 = 0, so on a hit it passes 0.
                StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                    bonusAtk, 1, null, null, isHit, badStatusKillerPer));
                EraseChargePerNum();
                state = 12587008;
            }
            goto case 12587008;
        case 12587008:
            {
                // Attack-only wait for the status-killer attack.
                if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckAttackSkilling)) {
                    state = SU_FINISH;
                    goto case 2130706432;
                }
            }
            break;
        // Attack, then a flat heal of parameter 1.
        case 16777216:
            {
                // Start phase of the attack with a flat heal. The heal, its number, the sound and
                // the animation all happen in this frame, while the attack coroutine may still be
                // running.
                StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                    skillParam0, 1));

                // In total-HP mode the heal goes to the shared party HP pool instead of to a
                // single unit.
                if (SingletonMonoBehaviour<GameMain>.Instance.IsTotalHPMode) {
                    // With param1 = 300 the pool gains 300, and the recover number shows 300.
                    var hp = mSkillParams[1];
                    mPuzzleManager.AddHp(hp);

                    // エフェクト出します
                    AdvRecoverEffectNum.Make(
                        mPuzzleManager.mGameStatePuzzle.mPuzzleHud.mTotalHPBack.gameObject,
                        "RecoverEffectNum",
                        new Vector3(0.0f, 0.0f, 0.0f),
                        mPuzzleManager.mGameStatePuzzle.mPuzzleHud.mTotalHPBack.depth + 4,
                        hp
                    );

                    // SE
                    SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GC_HEAL");

                    // アニメーション
                    var effobj00 = Util.CreateOneShotAnime("Debris", "M_HEAL_EFFECT",
                        mPuzzleManager.mGameStatePuzzle.mPuzzleHud.mTotalHPBack.gameObject,
                    new Vector3(0.0f, 0.0f, -0.1f),
                    new Vector3(1.0f, 1.0f, 1.0f));
                } else {
                    // Outside total-HP mode, the same param1 amount goes to one unit.
                    var hp = mSkillParams[1];

                    // In co-op the heal amount is also reported to the co-op manager, but only
                    // when it is positive. The cast assumes the puzzle manager is a
                    // CoopPuzzleManager whenever the state is COOP_BATTLE.
                    if (PhotonManager.Instance.RPP.mCurrentReactiveState.Value == PHOTON_STATE.COOP_BATTLE) {
                        // A zero or negative amount is not reported to the co-op manager, but it
                        // is still passed to AddHp below.
                        if (hp > 0) {
                            var coopPuzzleManager = (mPuzzleManager as CoopPuzzleManager);
                            coopPuzzleManager.AddHealValue(hp);
                        }
                    }

                    // Reads the shared character target list; both kinds read the same list.
                    var static_sSkillTargetCharacterList = sSkillTargetCharacterList;
                    AdvCharacterInstance targetPower;
                    // An explicitly chosen character target is used first; otherwise the heal goes
                    // to the targetable unit with the lowest HP.
                    if (static_sSkillTargetCharacterList != null && static_sSkillTargetCharacterList.Count > 0) {
                        // Only the first chosen ally is healed, even when the list holds more.
                        targetPower = static_sSkillTargetCharacterList[0];
                    }
                    else {
                        targetPower = mPuzzleManager.mGameStatePuzzle.mCharacterManager.GetMinHPCanTargetedSDCharInstance();
                    }

                    // The recover number, the sound and the heal animation below all attach to
                    // this unit's HP gauge, found through its mIndex.
                    targetPower.AddHp(hp);

                    // エフェクト
                    AdvRecoverEffectNum.Make(
                        mPuzzleManager.mGameStatePuzzle.mPuzzleHud.GetUnitHPGauge(targetPower.mIndex).gameObject,
                        "RecoverEffectNum",
                        new Vector3(0.0f, 0.0f, 0.0f),
                        mPuzzleManager.mGameStatePuzzle.mPuzzleHud.GetUnitHPGauge(targetPower.mIndex).mDepth + 4,
                        hp
                    );

                    // SE
                    SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GC_HEAL");

                    // アニメーション
                    var effobj01 = Util.CreateOneShotAnime("Debris", "M_HEAL_EFFECT",
                        mPuzzleManager.mGameStatePuzzle.mPuzzleHud.GetUnitHPGauge(targetPower.mIndex).gameObject,
                    new Vector3(0.0f, 0.0f, -0.1f),
                    new Vector3(1.0f, 1.0f, 1.0f));
                }

                // The charge is cleared after the heal, not right after the attack starts as in
                // the attack-only cases.
                EraseChargePerNum();

                // Heal skills also wait out the skillwait timer, so the heal effects get time to
                // play before the skill ends.
                mSkillTime = skillwait;
                // Moves on to the wait on the timer and the attack together.
                state = 16781312;
            }
            goto case 16781312;
        case 16781312:
            {
                // The combined pattern waits on both the skillwait timer and the attack coroutine.
                if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                    state = SU_FINISH;
                    goto case 2130706432;
                }
            }
            break;
        // Drain skill: the attack must finish first, because the heal amount depends on the damage
        // it dealt.
        case 17301504:
            {
                // Start phase of the drain attack; nothing else happens until the attack ends.
                StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                    skillParam0, 1));
                // The charge is cleared as the drain attack fires, before any heal.
                EraseChargePerNum();
                state = 17301760;
            }
            goto case 17301760;
        // Wait-then-heal phase. It polls mAttackSkilling itself rather than going through
        // CheckSkillUpdateFinish.
        case 17301760:
            {
                // Break without changing state, so the same phase is checked again next frame
                // until the attack coroutine stops.
                if (mAttackSkilling) {
                    // The heal below runs only on the first frame in which mAttackSkilling is
                    // false.
                    break;
                }

                if (skillKind == Def.SkillKind.KIZUNA) {
                    // A bond skill heals from the total bond damage, scaled by param1 percent and
                    // capped at param2. For example, 5000 damage at rate 20 with limit 800 gives
                    // 1000, which is cut to 800. The math is integer, so fractions are dropped
                    // before the cap is applied.
                    var kizunaPower = mKizunaTotalDamage;
                    // param1 is the drain rate in percent, and param2 is the heal cap.
                    var rate = mSkillParams[1];
                    var limit = mSkillParams[2];
                    // The multiply happens before the divide, so 999 damage at rate 10 gives 99,
                    // not 90.
                    kizunaPower = kizunaPower * rate / 100;
                    // Only an upper cap is applied; the result has no lower limit.
                    if (kizunaPower > limit) {
                        kizunaPower = limit;
                    }

                    // In total-HP mode the drain goes to the shared pool and shows on the total HP
                    // display.
                    if (SingletonMonoBehaviour<GameMain>.Instance.IsTotalHPMode) {
                        mPuzzleManager.AddHp(kizunaPower);

                        // エフェクト出します
                        var wpos = mPuzzleManager.mGameStatePuzzle.mPuzzleHud.GetTotalHPWPos();
                        AdvRecoverEffectNum.Make(
                            mPuzzleManager.mGameStatePuzzle.mPuzzleHud.mTotalHPBack.gameObject,
                            "RecoverEffectNum",
                            new Vector3(0.0f, 0.0f, 0.0f),
                            mPuzzleManager.mGameStatePuzzle.mPuzzleHud.mTotalHPBack.depth + 4,
                            kizunaPower
                        );

                        // SE
                        SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GC_HEAL");

                        // アニメーション
                        var effobj00 = Util.CreateOneShotAnime("Debris", "M_HEAL_EFFECT",
                            mPuzzleManager.mGameStatePuzzle.mPuzzleHud.mTotalHPBack.gameObject,
                        new Vector3(0.0f, 0.0f, -0.1f),
                        new Vector3(1.0f, 1.0f, 1.0f));
                    } else {
                        // The co-op report runs only outside total-HP mode and only for a positive
                        // amount.
                        if (PhotonManager.Instance.RPP.mCurrentReactiveState.Value == PHOTON_STATE.COOP_BATTLE) {
                            if (kizunaPower > 0) {
                                var coopPuzzleManager = (mPuzzleManager as CoopPuzzleManager);
                                coopPuzzleManager.AddHealValue(kizunaPower);
                            }
                        }

                        // Outside total-HP mode the drain heals the caster itself.
                        AddHp(kizunaPower);

                        // エフェクト出します
                        AdvRecoverEffectNum.Make(
                            mPuzzleManager.mGameStatePuzzle.mPuzzleHud.GetUnitHPGauge(mIndex).gameObject,
                            "RecoverEffectNum",
                            new Vector3(0.0f, 0.0f, 0.0f),
                            mPuzzleManager.mGameStatePuzzle.mPuzzleHud.GetUnitHPGauge(mIndex).mDepth + 4,
                            kizunaPower
                        );
                        // SE
                        SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GC_HEAL");

                        // アニメーション
                        var effobj00 = Util.CreateOneShotAnime("Debris", "M_HEAL_EFFECT",
                            mPuzzleManager.mGameStatePuzzle.mPuzzleHud.GetUnitHPGauge(mIndex).gameObject,
                            new Vector3(0.0f, 0.0f, -0.1f),
                            new Vector3(1.0f, 1.0f, 1.0f));
                    }
                } else {
                    // The regular skill heals from the damage it dealt, using the same rate and
                    // cap as the bond branch.
                    var damaged = mAttackSkillDamaged;
                    // Uses the same rate and cap slots as the bond branch.
                    var rate = mSkillParams[1];
                    var limit = mSkillParams[2];
                    // mAttackSkillDamaged is read only after mAttackSkilling has gone false. For
                    // example, 250 damage at rate 40 gives 100.
                    damaged = damaged * rate / 100;
                    // With a limit of 80, that 100 is cut to 80.
                    if (damaged > limit) {
                        damaged = limit;
                    }

                    if (SingletonMonoBehaviour<GameMain>.Instance.IsTotalHPMode) {
                        mPuzzleManager.AddHp(damaged);

                        // エフェクト出します
                        var wpos = mPuzzleManager.mGameStatePuzzle.mPuzzleHud.GetTotalHPWPos();
                        AdvRecoverEffectNum.Make(
                            mPuzzleManager.mGameStatePuzzle.mPuzzleHud.mTotalHPBack.gameObject,
                            "RecoverEffectNum",
                            new Vector3(0.0f, 0.0f, 0.0f),
                            mPuzzleManager.mGameStatePuzzle.mPuzzleHud.mTotalHPBack.depth + 4,
                            damaged
                        );

                        // SE
                        SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GC_HEAL");

                        // アニメーション
                        var effobj00 = Util.CreateOneShotAnime("Debris", "M_HEAL_EFFECT",
                            mPuzzleManager.mGameStatePuzzle.mPuzzleHud.mTotalHPBack.gameObject,
                            new Vector3(0.0f, 0.0f, -0.1f),
                            new Vector3(1.0f, 1.0f, 1.0f));
                    } else {
                        // The same condition as the nested form in the bond branch, written as one
                        // test.
                        if ((PhotonManager.Instance.RPP.mCurrentReactiveState.Value == PHOTON_STATE.COOP_BATTLE) && (damaged > 0)) {
                            var coopPuzzleManager = (mPuzzleManager as CoopPuzzleManager);
                            coopPuzzleManager.AddHealValue(damaged);
                        }

                        // The caster heals itself, and its own HP gauge shows the number.
                        AddHp(damaged);

                        // エフェクト出します
                        AdvRecoverEffectNum.Make(
                            mPuzzleManager.mGameStatePuzzle.mPuzzleHud.GetUnitHPGauge(mIndex).gameObject,
                            "RecoverEffectNum",
                            new Vector3(0.0f, 0.0f, 0.0f),
                            mPuzzleManager.mGameStatePuzzle.mPuzzleHud.GetUnitHPGauge(mIndex).mDepth + 4,
                            damaged
                        );

                        // SE
                        SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GC_HEAL");

                        // アニメーション
                        var effobj00 = Util.CreateOneShotAnime("Debris", "M_HEAL_EFFECT",
                            mPuzzleManager.mGameStatePuzzle.mPuzzleHud.GetUnitHPGauge(mIndex).gameObject,
                            new Vector3(0.0f, 0.0f, -0.1f),
                            new Vector3(1.0f, 1.0f, 1.0f));
                    }
                }

                // Since this case waits for the attack first, the charge stays until the heal
                // frame.
                EraseChargePerNum();

                // The timer starts only now, after the attack has ended, so the skill lasts for
                // the attack plus skillwait.
                mSkillTime = skillwait;
                state = 17305600;
            }
            goto case 17305600;
        case 17305600:
            {
                // The attack is already known to be over, so only the timer is checked.
                if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTime)) {
                    state = SU_FINISH;
                    goto case 2130706432;
                }
            }
            break;
        // Heals every targetable party member by parameter 1.
        case 17825792:
            {
                // Start phase of the party heal that is also synced to partners.
                StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                    skillParam0, 1));

                // In total-HP mode the pool gets one heal of param1, not one per unit.
                if (SingletonMonoBehaviour<GameMain>.Instance.IsTotalHPMode) {
                    var hp = mSkillParams[1];
                    mPuzzleManager.AddHp(hp);

                    // エフェクト出します
                    AdvRecoverEffectNum.Make(
                        mPuzzleManager.mGameStatePuzzle.mPuzzleHud.mTotalHPBack.gameObject,
                        "RecoverEffectNum",
                        new Vector3(0.0f, 0.0f, 0.0f),
                        mPuzzleManager.mGameStatePuzzle.mPuzzleHud.mTotalHPBack.depth + 4,
                        hp
                    );

                    // SE
                    SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GC_HEAL");

                    // アニメーション
                    var effobj00 = Util.CreateOneShotAnime("Debris", "M_HEAL_EFFECT",
                        mPuzzleManager.mGameStatePuzzle.mPuzzleHud.mTotalHPBack.gameObject,
                    new Vector3(0.0f, 0.0f, -0.1f),
                    new Vector3(1.0f, 1.0f, 1.0f));
                } else {
                    // Outside total-HP mode every targetable unit is healed by param1.
                    var hp = mSkillParams[1];

                    // In co-op, the heal and the skill's effect type and name are sent to
                    // partners. The bond and regular skills read their data from different
                    // sources.
                    if (PhotonManager.Instance.RPP.mCurrentReactiveState.Value == PHOTON_STATE.COOP_BATTLE) {
                        // The sync carries the heal, this player's id, and the skill's effective
                        // type and name, taken from useKizunaSkillData for a bond skill and from
                        // mSkillData otherwise.
                        if (skillKind == Def.SkillKind.KIZUNA) {
                            PhotonManager.Instance.SyncCoopSkillHeal(hp,
                                                                     PhotonManager.Instance.RPP.mMineCoopPlayer.PhotonPlayerID,
                                                                     (int)this.character.useKizunaSkillData.EffectiveType,
                                                                     this.character.useKizunaSkillData.name);
                        } else {
                            PhotonManager.Instance.SyncCoopSkillHeal(hp,
                                                                     PhotonManager.Instance.RPP.mMineCoopPlayer.PhotonPlayerID,
                                                                     (int)this.mSkillData.EffectiveType,
                                                                     this.mSkillData.name);
                        }
                    }

                    // Sent apart from the sync above, and only for a positive heal.
                    if (PhotonManager.Instance.RPP.mCurrentReactiveState.Value == PHOTON_STATE.COOP_BATTLE) {
                        if (hp > 0) {
                            var coopPuzzleManager = (mPuzzleManager as CoopPuzzleManager);
                            coopPuzzleManager.AddHealValue(hp);
                        }
                    }

                    // Each unit gets its own heal, effect and sound, so the heal sound plays once
                    // for every unit.
                    var list = mAdvCharacterManager.GetCanTargetedList();
                    // Only targetable units are visited, and each gets the full param1, not a
                    // share.
                    for (int i = 0, max = list.Count; i < max; ++i) {
                        var singleTargetPower = list[i];

                        singleTargetPower.AddHp(hp);

                        // エフェクト
                        AdvRecoverEffectNum.Make(
                            mPuzzleManager.mGameStatePuzzle.mPuzzleHud.GetUnitHPGauge(singleTargetPower.mIndex).gameObject,
                            "RecoverEffectNum",
                            new Vector3(0.0f, 0.0f, 0.0f),
                            mPuzzleManager.mGameStatePuzzle.mPuzzleHud.GetUnitHPGauge(singleTargetPower.mIndex).mDepth + 4,
                            hp
                        );

                        // SE
                        SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GC_HEAL");

                        // アニメーション
                        var effobj00 = Util.CreateOneShotAnime("Debris", "M_HEAL_EFFECT",
                            mPuzzleManager.mGameStatePuzzle.mPuzzleHud.GetUnitHPGauge(singleTargetPower.mIndex).gameObject,
                        new Vector3(0.0f, 0.0f, -0.1f),
                        new Vector3(1.0f, 1.0f, 1.0f));
                    }
                }

                EraseChargePerNum();

                // The timer starts after the heals, so their effects get skillwait to play.
                mSkillTime = skillwait;
                state = 17829888;
            }
            goto case 17829888;
        case 17829888:
            {
                // Timer-and-attack wait for the synced party heal.
                if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                    state = SU_FINISH;
                    goto case 2130706432;
                }
            }
            break;
        // The same party heal as the case above, but without the partner sync message.
        case 18350080:
            {
                // Start phase of the party heal without the partner sync.
                StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                    skillParam0, 1));

                // Same split as the synced case: a single pool heal in total-HP mode, one heal per
                // targetable unit otherwise.
                if (SingletonMonoBehaviour<GameMain>.Instance.IsTotalHPMode) {
                    var hp = mSkillParams[1];
                    mPuzzleManager.AddHp(hp);

                    // エフェクト出します
                    AdvRecoverEffectNum.Make(
                        mPuzzleManager.mGameStatePuzzle.mPuzzleHud.mTotalHPBack.gameObject,
                        "RecoverEffectNum",
                        new Vector3(0.0f, 0.0f, 0.0f),
                        mPuzzleManager.mGameStatePuzzle.mPuzzleHud.mTotalHPBack.depth + 4,
                        hp
                    );

                    // SE
                    SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GC_HEAL");

                    // アニメーション
                    var effobj00 = Util.CreateOneShotAnime("Debris", "M_HEAL_EFFECT",
                        mPuzzleManager.mGameStatePuzzle.mPuzzleHud.mTotalHPBack.gameObject,
                    new Vector3(0.0f, 0.0f, -0.1f),
                    new Vector3(1.0f, 1.0f, 1.0f));
                } else {
                    var hp = mSkillParams[1];

                    if (PhotonManager.Instance.RPP.mCurrentReactiveState.Value == PHOTON_STATE.COOP_BATTLE) {
                        if (hp > 0) {
                            var coopPuzzleManager = (mPuzzleManager as CoopPuzzleManager);
                            coopPuzzleManager.AddHealValue(hp);
                        }
                    }

                    // Only targetable units get the heal, the number, the sound and the animation.
                    var list = mAdvCharacterManager.GetCanTargetedList();
                    for (int i = 0, max = list.Count; i < max; ++i) {
                        var singleTargetPower = list[i];

                        singleTargetPower.AddHp(hp);

                        // エフェクト
                        AdvRecoverEffectNum.Make(
                            mPuzzleManager.mGameStatePuzzle.mPuzzleHud.GetUnitHPGauge(singleTargetPower.mIndex).gameObject,
                            "RecoverEffectNum",
                            new Vector3(0.0f, 0.0f, 0.0f),
                            mPuzzleManager.mGameStatePuzzle.mPuzzleHud.GetUnitHPGauge(singleTargetPower.mIndex).mDepth + 4,
                            hp
                        );

                        // SE
                        SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GC_HEAL");

                        // アニメーション
                        var effobj00 = Util.CreateOneShotAnime("Debris", "M_HEAL_EFFECT",
                            mPuzzleManager.mGameStatePuzzle.mPuzzleHud.GetUnitHPGauge(singleTargetPower.mIndex).gameObject,
                        new Vector3(0.0f, 0.0f, -0.1f),
                        new Vector3(1.0f, 1.0f, 1.0f));
                    }
                }

                EraseChargePerNum();

                mSkillTime = skillwait;
                state = 18354176;
            }
            goto case 18354176;
        case 18354176:
            {
                // Timer-and-attack wait for the unsynced party heal.
                if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                    state = SU_FINISH;
                    goto case 2130706432;
                }
            }
            break;
        // Attack, then try one status effect once both the attack and the timer are done.
        case 22020096:
            {
                // Start phase of the attack with one delayed status.
                StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                    skillParam0, 1));
                // The charge is cleared at launch; the status comes later.
                EraseChargePerNum();

                mSkillTime = skillwait;
                state = 22024192;
            }
            goto case 22024192;
        case 22024192:
            {
                // Until both the attack and the timer are done, the status is not applied.
                if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                    // The status is applied only after the wait, so it lands on the target after
                    // the damage. Its chance, turns and effect values come from parameters 1 to 6.
                    SetSkillBadStatus(sSkillTarget, work0, mSkillParams[1], skillKind, strWork0,
                                      0.0f, mSkillParams[2], mSkillParams[3], mSkillParams[4], mSkillParams[5], mSkillParams[6]);
                    state = SU_FINISH;
                    goto case 2130706432;
                }
            }
            break;
        // Start phase of the attack with two delayed statuses on one enemy.
        case 22544384:
            {
                StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                    skillParam0, 1));
                // The charge is cleared at launch, as in the one-status form.
                EraseChargePerNum();

                mSkillTime = skillwait;
                state = 22548480;
            }
            goto case 22548480;
        case 22548480:
            {
                if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                    // Two statuses in turn. The second one takes a different float argument (1.0)
                    // and reads parameters 5 to 8 in a different order than the first.
                    SetSkillBadStatus(sSkillTarget, work0, mSkillParams[1], skillKind, strWork0,
                                      0.0f, mSkillParams[2], mSkillParams[3], mSkillParams[4], 0, 0);
                    // The second call leaves its last two arguments to SetSkillBadStatus's
                    // defaults.
                    SetSkillBadStatus(sSkillTarget, work1, mSkillParams[5], skillKind, strWork1,
                                      1.0f, mSkillParams[7], mSkillParams[8], mSkillParams[6]);
                    state = SU_FINISH;
                    goto case 2130706432;
                }
            }
            break;
        // Start phase of the all-enemy attack with one delayed status on each enemy.
        case 23068672:
            {
                // The list stays on the field, so the wait phase applies statuses to these same
                // enemies.
                mSkillTargetList = mPuzzleManager.mGameStatePuzzle.mEnemyManager.GetCanTargetedEnemyInstances();
                mSkillDamageList = new List<AdvDamage>();
                StartCoroutine(AttackSkill(skillKind, ATTACKKIND.ALL, sSkillTarget,
                    skillParam0, 1, mSkillTargetList, mSkillDamageList));

                EraseChargePerNum();

                // The timer set here is checked together with the attack in the wait phase.
                mSkillTime = skillwait;
                EraseChargePerNum();
                state = 23072768;
            }
            goto case 23072768;
        case 23072768:
            {
                if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                    // Applies to the enemy list taken at the start phase, which may still hold
                    // enemies that have since become untargetable.
                    var listCount = mSkillTargetList.Count;
                    // Every enemy gets its own SetSkillBadStatus call with the same arguments.
                    for (int i = 0; i < listCount; i++) {
                        var enemyInstance = mSkillTargetList[i];

                        SetSkillBadStatus(enemyInstance, work0, mSkillParams[1], skillKind, strWork0,
                                          0.0f, mSkillParams[2], mSkillParams[3], mSkillParams[4],
                                          mSkillParams[5], mSkillParams[6]);
                    }
                    state = SU_FINISH;
                    goto case 2130706432;
                }
            }
            break;
        // Start phase of the all-enemy attack with two statuses on each enemy.
        case 23592960:
            {
                mSkillTargetList = mPuzzleManager.mGameStatePuzzle.mEnemyManager.GetCanTargetedEnemyInstances();
                mSkillDamageList = new List<AdvDamage>();
                StartCoroutine(AttackSkill(skillKind, ATTACKKIND.ALL, sSkillTarget,
                    skillParam0, 1, mSkillTargetList, mSkillDamageList));

                EraseChargePerNum();

                mSkillTime = skillwait;
                EraseChargePerNum();
                state = 23597056;
            }
            goto case 23597056;
        case 23597056:
            {
                if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                    var listCount = mSkillTargetList.Count;
                    for (int i = 0; i < listCount; i++) {
                        var enemyInstance = mSkillTargetList[i];

                        // Both statuses land on one enemy before the loop moves to the next.
                        SetSkillBadStatus(enemyInstance, work0, mSkillParams[1], skillKind, strWork0,
                                          0.0f, mSkillParams[2], mSkillParams[3], mSkillParams[4], 0, 0);
                        SetSkillBadStatus(enemyInstance, work1, mSkillParams[5], skillKind, strWork1,
                                          1.0f, mSkillParams[7], mSkillParams[8], mSkillParams[6]);
                    }
                    state = SU_FINISH;
                    goto case 2130706432;
                }
            }
            break;
        // 状態異常付与
        case 24117248:
            {
                // Start phase of the single attack with a rolled status that lasts a random number
                // of turns.
                StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                    skillParam0, 1));
                EraseChargePerNum();

                mSkillTime = skillwait;
                state = 24121344;
            }
            goto case 24121344;
        case 24121344:
            {
                if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                    // A negative work0 means there is no status to apply. Param1 is the percent
                    // chance to attempt (0 to 99 are rolled). The enemy's own resistance is then
                    // rolled in [0,1], and a failed roll shows the guard effect.
                    if ((work0 >= 0) && (UnityEngine.Random.Range(0, 100) < mSkillParams[1])) {
                        // Unity's float Random.Range includes both ends, so a GetBadStatusPer
                        // value of 1 always passes, and 0 passes only on an exact 0.0 roll.
                        if ((UnityEngine.Random.Range(0.0f, 1.0f) <= sSkillTarget.GetBadStatusPer((AdvEnemy.BadStatus)work0))) {
                            // The turn count comes from RandomBadStatusTurn with param2 and
                            // param3.
                            int turn = RandomBadStatusTurn(mSkillParams[2], mSkillParams[3]);
                            // The turn count is forced to at least 1, so a successful hit never
                            // applies a zero-length status.
                            if (turn <= 0) {
                                turn = 1;
                            }
                            // param4 is passed on as the status's effect type.
                            int effectType = mSkillParams[4];

                            sSkillTarget.SetBadStatusTurn(skillKind, (AdvEnemy.BadStatus)work0, turn, effectType);
                            // The status text plays only when strWork0 holds a name.
                            if (!string.IsNullOrEmpty(strWork0)) {
                                sSkillTarget.StatusBadTextAnime(strWork0);
                            }
                        } else {
                            // The guard effect shows only when the chance roll passed and this
                            // roll failed; a failed chance roll shows nothing at all.
                            sSkillTarget.MakeGuardEffect();
                        }
                    }

                    state = SU_FINISH;
                    goto case 2130706432;
                }
            }
            break;
        case 24182784:
            {
                // Start phase of the all-enemy random-turn version; the list kept here is walked
                // in the wait phase.
                mSkillTargetList = mPuzzleManager.mGameStatePuzzle.mEnemyManager.GetCanTargetedEnemyInstances();
                mSkillDamageList = new List<AdvDamage>();
                StartCoroutine(AttackSkill(skillKind, ATTACKKIND.ALL, sSkillTarget,
                    skillParam0, 1, mSkillTargetList, mSkillDamageList));

                EraseChargePerNum();

                mSkillTime = skillwait;
                EraseChargePerNum();
                state = 24186880;
            }
            goto case 24186880;
        case 24186880:
            {
                if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                    var listCount = mSkillTargetList.Count;
                    for (int i = 0; i < listCount; i++) {
                        var enemyInstance = mSkillTargetList[i];
                        // Each enemy rolls its own chance and its own GetBadStatusPer check, so
                        // some may get the status, some the guard effect and some nothing. With
                        // param1 = 50, each enemy independently passes the chance roll half the
                        // time.
                        if ((work0 >= 0) && (UnityEngine.Random.Range(0, 100) < mSkillParams[1])) {
                            if ((UnityEngine.Random.Range(0.0f, 1.0f) <= enemyInstance.GetBadStatusPer((AdvEnemy.BadStatus)work0))) {
                                // Each affected enemy also gets its own random turn count.
                                int turn = RandomBadStatusTurn(mSkillParams[2], mSkillParams[3]);
                                if (turn <= 0) {
                                    turn = 1;
                                }
                                int effectType = mSkillParams[4];

                                enemyInstance.SetBadStatusTurn(skillKind, (AdvEnemy.BadStatus)work0, turn, effectType);
                                if (!string.IsNullOrEmpty(strWork0)) {
                                    enemyInstance.StatusBadTextAnime(strWork0);
                                }
                            } else {
                                enemyInstance.MakeGuardEffect();
                            }
                        }
                    }

                    state = SU_FINISH;
                    goto case 2130706432;
                }
            }
            break;
        case 24379392:
            {
                // Start phase of the single attack with a rolled status of fixed length.
                StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                    skillParam0, 1));
                EraseChargePerNum();

                mSkillTime = skillwait;
                state = 24383488;
            }
            goto case 24383488;
        case 24383488:
            {
                if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                    if ((work0 >= 0) && (UnityEngine.Random.Range(0, 100) < mSkillParams[1])) {
                        if ((UnityEngine.Random.Range(0.0f, 1.0f) <= sSkillTarget.GetBadStatusPer((AdvEnemy.BadStatus)work0))) {
                            // Unlike the random-turn variant above, this uses param2 directly as a
                            // fixed turn count.
                            int turn = mSkillParams[2];
                            // A param2 of zero or below becomes 1 turn; param2 = 3 stays 3.
                            if (turn <= 0) {
                                turn = 1;
                            }
                            // This form passes no effect type.
                            sSkillTarget.SetBadStatusTurn(skillKind, (AdvEnemy.BadStatus)work0, turn);
                            if (!string.IsNullOrEmpty(strWork0)) {
                                sSkillTarget.StatusBadTextAnime(strWork0);
                            }
                        } else {
                            sSkillTarget.MakeGuardEffect();
                        }
                    }

                    state = SU_FINISH;
                    goto case 2130706432;
                }
            }
            break;
        case 24444928:
            {
                // Start phase of the all-enemy fixed-turn version.
                mSkillTargetList = mPuzzleManager.mGameStatePuzzle.mEnemyManager.GetCanTargetedEnemyInstances();
                mSkillDamageList = new List<AdvDamage>();
                StartCoroutine(AttackSkill(skillKind, ATTACKKIND.ALL, sSkillTarget,
                    skillParam0, 1, mSkillTargetList, mSkillDamageList));

                EraseChargePerNum();

                mSkillTime = skillwait;
                EraseChargePerNum();
                state = 24449024;
            }
            goto case 24449024;
        case 24449024:
            {
                if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                    var listCount = mSkillTargetList.Count;
                    for (int i = 0; i < listCount; i++) {
                        var enemyInstance = mSkillTargetList[i];
                        // Each enemy rolls on its own, with the same fixed turn count.
                        if ((work0 >= 0) && (UnityEngine.Random.Range(0, 100) < mSkillParams[1])) {
                            if ((UnityEngine.Random.Range(0.0f, 1.0f) <= enemyInstance.GetBadStatusPer((AdvEnemy.BadStatus)work0))) {
                                int turn = mSkillParams[2];
                                if (turn <= 0) {
                                    turn = 1;
                                }
                                enemyInstance.SetBadStatusTurn(skillKind, (AdvEnemy.BadStatus)work0, turn);
                                if (!string.IsNullOrEmpty(strWork0)) {
                                    enemyInstance.StatusBadTextAnime(strWork0);
                                }
                            } else {
                                enemyInstance.MakeGuardEffect();
                            }
                        }
                    }

                    state = SU_FINISH;
                    goto case 2130706432;
                }
            }
            break;
        // Gives the caster regeneration: param2 is passed as the turns and param1 as the amount.
        case 18874368:
        {
            // Start phase of the caster's regeneration.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget, skillParam0, 1));

            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1211");

            // Always the caster; the character target list is not read here.
            AdvCharacterInstance characterTarget = this;

            // ステータス追加
            characterTarget.SetGoodStatusTurn(skillKind, GoodStatus.GOODSTATUS.RECOVER_TURN, mSkillParams[2], mSkillParams[1]);

            // エフェクト出します
            Util.CreateOneShotAnime("effct",
                                    "M_EFFECT_HEAL00",
                                    characterTarget.transform.parent.gameObject,
                                    new Vector3(0.0f, 0.0f, -2.0f),
                                    new Vector3(1.0f, 1.0f, 1.0f));

            // ステータスのテキスト追加
            characterTarget.StatusTextAnime("StText_Regene");

            mSkillTime = skillwait;
            state = 18878464;

            goto case 18878464;
        }
        case 18878464:
        {
            // Timer-and-attack wait for the caster's regeneration.
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 19398656:
        {
            // Start phase of regeneration on one ally.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget, skillParam0, 1));

            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1211");

            // Regeneration on the chosen ally, or on the lowest-HP targetable unit if none is
            // chosen.
            AdvCharacterInstance characterTarget;
            var static_sSkillTargetCharacterList = sSkillTargetCharacterList;
            if (static_sSkillTargetCharacterList != null && static_sSkillTargetCharacterList.Count > 0) {
                characterTarget = static_sSkillTargetCharacterList[0];
            } else {
                // Falls back to the lowest-HP targetable unit, while the revive cases fall back to
                // the caster.
                characterTarget = mPuzzleManager.mGameStatePuzzle.mCharacterManager.GetMinHPCanTargetedSDCharInstance();
            }

            // ステータス追加
            characterTarget.SetGoodStatusTurn(skillKind, GoodStatus.GOODSTATUS.RECOVER_TURN, mSkillParams[2], mSkillParams[1]);

            // エフェクト出します
            Util.CreateOneShotAnime("effct",
                                    "M_EFFECT_HEAL00",
                                    characterTarget.transform.parent.gameObject,
                                    new Vector3(0.0f, 0.0f, -2.0f),
                                    new Vector3(1.0f, 1.0f, 1.0f));

            // ステータスのテキスト追加
            characterTarget.StatusTextAnime("StText_Regene");

            mSkillTime = skillwait;
            state = 19402752;

            goto case 19402752;
        }
        case 19402752:
        {
            // Timer-and-attack wait for the ally regeneration.
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        // Revive with a chance of param1 percent, restoring param2 percent of max HP. It falls
        // back to the caster when no ally is chosen.
        case 19922944:
        {
            // Start phase of the revive that may fail.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget, skillParam0, 1));

            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1211");

            AdvCharacterInstance characterTarget;
            var static_sSkillTargetCharacterList = sSkillTargetCharacterList;
            if (static_sSkillTargetCharacterList != null && static_sSkillTargetCharacterList.Count > 0) {
                characterTarget = static_sSkillTargetCharacterList[0];
            } else {
                // With no chosen ally, the caster itself is the revive target.
                characterTarget = this;
            }

            int prob = mSkillParams[1];
            // Range(0, 100) on ints yields 0 to 99, so param1 = 100 always revives and param1 = 0
            // never does.
            if (UnityEngine.Random.Range(0, 100) < prob) {
                // The float math truncates the result; for example, a max HP of 1234 at 50 gives
                // 617.
                int hp = (int)(characterTarget.character.WMaxHp * mSkillParams[2] / 100.0f);
                characterTarget.AddHp(hp);
                // The dead flag is cleared after HP is added, so the unit comes back already
                // holding the healed amount.
                characterTarget.ClearDead();
                // The recover number shows the hp worked out above.
                AdvRecoverEffectNum.Make(
                    mPuzzleManager.mGameStatePuzzle.mPuzzleHud.GetUnitHPGauge(characterTarget.mIndex).gameObject,
                    "RecoverEffectNum",
                    new Vector3(0.0f, 0.0f, 0.0f),
                    mPuzzleManager.mGameStatePuzzle.mPuzzleHud.GetUnitHPGauge(characterTarget.mIndex).mDepth + 4,
                    hp
                );

                // SE
                SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GC_HEAL");

                // アニメーション
                var effobj00 = Util.CreateOneShotAnime("Debris", "M_HEAL_EFFECT",
                    mPuzzleManager.mGameStatePuzzle.mPuzzleHud.GetUnitHPGauge(characterTarget.mIndex).gameObject,
                    new Vector3(0.0f, 0.0f, -0.1f),
                    new Vector3(1.0f, 1.0f, 1.0f));
            } else {
                // On a failed roll the target shows a miss and gains nothing, but the skill still
                // waits and finishes as usual.
                characterTarget.Miss();
            }

            mSkillTime = skillwait;
            state = 19927040;

            goto case 19927040;
        }
        case 19927040:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        //ミラクル（キャラ単体）
        case 19988480:
        {
            // Start phase of the revive that always succeeds, on one unit.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget, skillParam0, 1));

            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1211");

            AdvCharacterInstance characterTarget;
            var static_sSkillTargetCharacterList = sSkillTargetCharacterList;
            if (static_sSkillTargetCharacterList != null && static_sSkillTargetCharacterList.Count > 0) {
                characterTarget = static_sSkillTargetCharacterList[0];
            } else {
                // Falls back to the caster, as in the chance revive.
                characterTarget = this;
            }

            // A sure revive: param1 is the percent of max HP to restore.
            int hp = (int)(characterTarget.character.WMaxHp * mSkillParams[1] / 100.0f);
            // With a WMaxHp of 900 and param1 = 30, the target gets 270.
            characterTarget.AddHp(hp);
            characterTarget.ClearDead();
            AdvRecoverEffectNum.Make(
                mPuzzleManager.mGameStatePuzzle.mPuzzleHud.GetUnitHPGauge(characterTarget.mIndex).gameObject,
                "RecoverEffectNum",
                new Vector3(0.0f, 0.0f, 0.0f),
                mPuzzleManager.mGameStatePuzzle.mPuzzleHud.GetUnitHPGauge(characterTarget.mIndex).mDepth + 4,
                hp
            );

            // SE
            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GC_HEAL");

            // アニメーション
            var effobj00 = Util.CreateOneShotAnime("Debris", "M_HEAL_EFFECT",
                mPuzzleManager.mGameStatePuzzle.mPuzzleHud.GetUnitHPGauge(characterTarget.mIndex).gameObject,
                new Vector3(0.0f, 0.0f, -0.1f),
                new Vector3(1.0f, 1.0f, 1.0f));

            mSkillTime = skillwait;
            state = 19992576;

            goto case 19992576;
        }
        case 19992576:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        //ミラクル（キャラ全体）
        case 20054016:
        {
            // Start phase of the party revive.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget, skillParam0, 1));

            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1211");

            // Revives every dead unit. The list is taken before the loop, so units revived inside
            // it are not visited twice.
            List<AdvCharacterInstance> respawn_chars = mAdvCharacterManager.GetDeadList();

            // Each dead unit's own WMaxHp scales its heal.
            for (int i = 0, listCount = respawn_chars.Count; i < listCount; i++) {
                AdvCharacterInstance ch = respawn_chars[i];
                // With a WMaxHp of 1000 and param1 = 25, the unit gets 250.
                int hp = (int)(ch.character.WMaxHp * mSkillParams[1] / 100.0f);
                ch.AddHp(hp);
                ch.ClearDead();
                AdvRecoverEffectNum.Make(
                    mPuzzleManager.mGameStatePuzzle.mPuzzleHud.GetUnitHPGauge(ch.mIndex).gameObject,
                    "RecoverEffectNum",
                    new Vector3(0.0f, 0.0f, 0.0f),
                    mPuzzleManager.mGameStatePuzzle.mPuzzleHud.GetUnitHPGauge(ch.mIndex).mDepth + 4,
                    hp
                );

                // SE
                SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GC_HEAL");

                // アニメーション
                var effobj00 = Util.CreateOneShotAnime("Debris", "M_HEAL_EFFECT",
                    mPuzzleManager.mGameStatePuzzle.mPuzzleHud.GetUnitHPGauge(ch.mIndex).gameObject,
                    new Vector3(0.0f, 0.0f, -0.1f),
                    new Vector3(1.0f, 1.0f, 1.0f));
            }

            mSkillTime = skillwait;
            state = 20058112;

            goto case 20058112;
        }
        case 20058112:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        // Start phase of the board recovery.
        case 20971520:
        {
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget, skillParam0, 1));

            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1211");

            // Param1 is the number of board tiles to clear, capped at however many matching tiles
            // exist. Tiles are taken in the order the board returns them.
            int rate = mSkillParams[1];
            // Work0 holds the effect type, which picks the tile kinds to clear. Any other effect
            // type clears nothing but still waits and finishes.
            switch ((AdvSkillData.EFFECTIVETYPE)work0) {
                // All three broken-wall kinds are collected in one query.
                case AdvSkillData.EFFECTIVETYPE.RECOVER_ROCK:
                {
                    List<PuzzleTile> tiles = mPuzzleManager.GetAttributesKind(Def.TILE_KIND.BROKEN_WALL2,
                                                 Def.TILE_KIND.BROKEN_WALL1,
                                                 Def.TILE_KIND.BROKEN_WALL0);
                    // An empty result recovers nothing; the skill still waits and finishes.
                    if (tiles.Count > 0) {
                        // With rate 5 and 3 matching tiles, all 3 recover; with 10 tiles, only the
                        // first 5 do.
                        int count = rate;
                        if (count > tiles.Count) {
                            count = tiles.Count;
                        }
                        for (int i = 0; i < count; i++) {
                            mPuzzleManager.AttributeRecover(tiles[i]);
                        }
                    }
                }
                break;
                // The ice case collects the three capture kinds.
                case AdvSkillData.EFFECTIVETYPE.RECOVER_ICE:
                {
                    List<PuzzleTile> tiles = mPuzzleManager.GetAttributesKind(Def.TILE_KIND.CAPTURE2,
                                                 Def.TILE_KIND.CAPTURE1,
                                                 Def.TILE_KIND.CAPTURE0);
                    if (tiles.Count > 0) {
                        int count = rate;
                        if (count > tiles.Count) {
                            count = tiles.Count;
                        }
                        for (int i = 0; i < count; i++) {
                            mPuzzleManager.AttributeRecover(tiles[i]);
                        }
                    }
                }
                break;
                // Kinds that the query does not need are passed as NONE.
                case AdvSkillData.EFFECTIVETYPE.RECOVER_POISON:
                {
                    List<PuzzleTile> tiles = mPuzzleManager.GetAttributesKind(Def.TILE_KIND.POISON_SWAMP0,
                                                 Def.TILE_KIND.NONE,
                                                 Def.TILE_KIND.NONE);
                    if (tiles.Count > 0) {
                        int count = rate;
                        if (count > tiles.Count) {
                            count = tiles.Count;
                        }
                        for (int i = 0; i < count; i++) {
                            mPuzzleManager.AttributeRecover(tiles[i]);
                        }
                    }
                }
                break;
                // The hard-poison case collects both swamp kinds, so it also recovers plain poison
                // tiles.
                case AdvSkillData.EFFECTIVETYPE.RECOVER_HARDPOISON:
                {
                    List<PuzzleTile> tiles = mPuzzleManager.GetAttributesKind(Def.TILE_KIND.POISON_SWAMP0,
                                                 Def.TILE_KIND.POISON_SWAMP1,
                                                 Def.TILE_KIND.NONE);
                    if (tiles.Count > 0) {
                        int count = rate;
                        if (count > tiles.Count) {
                            count = tiles.Count;
                        }
                        for (int i = 0; i < count; i++) {
                            mPuzzleManager.AttributeRecover(tiles[i]);
                        }
                    }
                }
                break;
                // The insanity case collects only INSANITY tiles.
                case AdvSkillData.EFFECTIVETYPE.RECOVER_INSANITY:
                {
                    List<PuzzleTile> tiles = mPuzzleManager.GetAttributesKind(Def.TILE_KIND.INSANITY,
                                                 Def.TILE_KIND.NONE,
                                                 Def.TILE_KIND.NONE);
                    if (tiles.Count > 0) {
                        int count = rate;
                        if (count > tiles.Count) {
                            count = tiles.Count;
                        }
                        for (int i = 0; i < count; i++) {
                            mPuzzleManager.AttributeRecover(tiles[i]);
                        }
                    }
                }
                break;
                // The odour case collects only ODOR tiles.
                case AdvSkillData.EFFECTIVETYPE.RECOVER_BADSMEEL:
                {
                    List<PuzzleTile> tiles = mPuzzleManager.GetAttributesKind(Def.TILE_KIND.ODOR,
                                                 Def.TILE_KIND.NONE,
                                                 Def.TILE_KIND.NONE);
                    if (tiles.Count > 0) {
                        int count = rate;
                        if (count > tiles.Count) {
                            count = tiles.Count;
                        }
                        for (int i = 0; i < count; i++) {
                            mPuzzleManager.AttributeRecover(tiles[i]);
                        }
                    }
                }
                break;
                // The burn, paralysis and blast cases look tiles up by form rather than by kind,
                // get an array back, and call TileRecover instead of AttributeRecover.
                case AdvSkillData.EFFECTIVETYPE.RECOVER_BURN:
                {
                    PuzzleTile[] tiles = mPuzzleManager.GetColorTiles_Form(Def.TILE_FORM.BURN);
                    if (tiles.Length > 0) {
                        int count = rate;
                        if (count > tiles.Length) {
                            count = tiles.Length;
                        }
                        for (int i = 0; i < count; i++) {
                            mPuzzleManager.TileRecover(tiles[i]);
                        }
                    }
                }
                break;
                // Paralysis tiles are found by the PARALYSIS form.
                case AdvSkillData.EFFECTIVETYPE.RECOVER_PARALYSIS:
                {
                    PuzzleTile[] tiles = mPuzzleManager.GetColorTiles_Form(Def.TILE_FORM.PARALYSIS);
                    if (tiles.Length > 0) {
                        int count = rate;
                        if (count > tiles.Length) {
                            count = tiles.Length;
                        }
                        for (int i = 0; i < count; i++) {
                            mPuzzleManager.TileRecover(tiles[i]);
                        }
                    }
                }
                break;
                // The blast case recovers tiles with the TIMER_BOMB form.
                case AdvSkillData.EFFECTIVETYPE.RECOVER_BLAST:
                {
                    PuzzleTile[] tiles = mPuzzleManager.GetColorTiles_Form(Def.TILE_FORM.TIMER_BOMB);
                    if (tiles.Length > 0) {
                        int count = rate;
                        if (count > tiles.Length) {
                            count = tiles.Length;
                        }
                        for (int i = 0; i < count; i++) {
                            mPuzzleManager.TileRecover(tiles[i]);
                        }
                    }
                }
                break;
            }

            mSkillTime = skillwait;
            state = 20975616;

            goto case 20975616;
        }
        case 20975616:
        {
            // Timer-and-attack wait for the board recovery.
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 21037056:
        {
            // Start phase of clearing one status from one ally.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget, skillParam0, 1));

            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1211");

            AdvCharacterInstance characterTarget;
            var static_sSkillTargetCharacterList = sSkillTargetCharacterList;
            if (static_sSkillTargetCharacterList != null && static_sSkillTargetCharacterList.Count > 0) {
                characterTarget = static_sSkillTargetCharacterList[0];
            } else {
                // Falls back to the caster when no ally is chosen.
                characterTarget = this;
            }

            // Setting the turn count to 0 clears the status chosen by work0 on one ally.
            characterTarget.SetBadStatusTurn((AdvCharacter.BadStatus)work0, 0);

            // The heal animation plays on the target's own object rather than on its HP gauge.
            var effobj00 = Util.CreateOneShotAnime("Debris", "M_HEAL_EFFECT",
                               characterTarget.gameObject,
                               new Vector3(0.0f, 0.0f, -0.1f),
                               new Vector3(1.0f, 1.0f, 1.0f));

            mSkillTime = skillwait;
            state = 21041152;

            goto case 21041152;
        }
        case 21041152:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        // 味方全体 対象はステータス状態異常の回復のみ
        case 21069824:
        {
            // Start phase of clearing one status from the whole party.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget, skillParam0, 1));

            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1211");

            List<AdvCharacterInstance> list = mAdvCharacterManager.GetCanTargetedList();

            for (int i = 0, listCount = list.Count; i < listCount; i++) {
                // Only allies that actually have the status get cleared, and only they get the
                // effect.
                if (list[i].character.CheckBadStatus((AdvCharacter.BadStatus)work0)) {
                    // A turn count of 0 clears the status, as in the single-ally case.
                    list[i].SetBadStatusTurn((AdvCharacter.BadStatus)work0, 0);

                    var effobj00 = Util.CreateOneShotAnime("Debris", "M_HEAL_EFFECT",
                                       list[i].gameObject,
                                       new Vector3(0.0f, 0.0f, -0.1f),
                                       new Vector3(1.0f, 1.0f, 1.0f));
                }
            }

            mSkillTime = skillwait;
            state = 21073920;

            goto case 21073920;
        }
        case 21073920:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 33554432:
        {
            // Start phase of the caster's attack buff.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                                       skillParam0, 1));
            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1307");

            // A local is needed because a ref argument cannot be this in a class.
            AdvCharacterInstance ch = this;

            // Passed by ref; SetSkillTurnAtk may replace the instance the caller holds.
            SetSkillTurnAtk(skillKind, skillLevel, ref ch);

            mSkillTime = skillwait;

            state = 33558528;

            goto case 33558528;
        }
        case 33558528:
        {
            // Timer-and-attack wait for the caster's attack buff.
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 34603008:
        {
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                                       skillParam0, 1));
            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1307");

            // Start phase of the party attack buff.
            var list = mAdvCharacterManager.GetCanTargetedList();

            for (int i = 0, listCount = list.Count; i < listCount; i++) {
                AdvCharacterInstance ch = list[i];

                // The loop's ch is the ref argument, so a replacement from SetSkillTurnAtk changes
                // only ch, never the list entry.
                SetSkillTurnAtk(skillKind, skillLevel, ref ch);
            }

            mSkillTime = skillwait;

            state = 34607104;

            goto case 34607104;
        }
        case 34607104:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 35651584:
        {
            // Start phase of the party attack buff that is also sent to co-op partners.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                                       skillParam0, 1));

            // In co-op, the party attack boost (param1 percent on top of 100, for param2 turns) is
            // sent to partners before it is applied locally.
            if (PhotonManager.Instance.RPP.mCurrentReactiveState.Value == PHOTON_STATE.COOP_BATTLE) {
                // With param1 = 30 and param2 = 3, partners get 130 for 3 turns. The call also
                // sends _zpos, this player's id and mSkillData.id for either kind.
                PhotonManager.Instance.SyncCoopUpAttackAllSkill(mSkillParams[2],
                                                                100 + mSkillParams[1],
                                                                _zpos,
                                                                PhotonManager.Instance.RPP.mMineCoopPlayer.PhotonPlayerID,
                                                                this.mSkillData.id);
                PhotonManager.Instance.AppendPowerUpEffectOnPlayerIcon();
            }

            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1307");

            var list = mAdvCharacterManager.GetCanTargetedList();

            // Locally the buff goes through SetSkillTurnAtk for each targetable unit, in and out
            // of co-op.
            for (int i = 0, listCount = list.Count; i < listCount; i++) {
                AdvCharacterInstance ch = list[i];

                SetSkillTurnAtk(skillKind, skillLevel, ref ch);
            }

            mSkillTime = skillwait;

            state = 35655680;

            goto case 35655680;
        }
        case 35655680:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 37748736:
        {
            // Start phase of the all-enemy attack with a party attack buff.
            mSkillTargetList = mPuzzleManager.mGameStatePuzzle.mEnemyManager.GetCanTargetedEnemyInstances();
            mSkillDamageList = new List<AdvDamage>();
            if (skillKind == Def.SkillKind.KIZUNA) {
                StartCoroutine(AttackSkill(skillKind, ATTACKKIND.ALL, sSkillTarget,
                    skillParam0, 1,
                    null, null, false));
            } else {
                StartCoroutine(AttackSkill(skillKind, ATTACKKIND.ALL, sSkillTarget,
                    skillParam0, 1,
                    mSkillTargetList, mSkillDamageList));
            }

            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1307");

            // The party buff is applied in this same frame, before the attack ends.
            var list = mAdvCharacterManager.GetCanTargetedList();

            for (int i = 0, listCount = list.Count; i < listCount; i++) {
                AdvCharacterInstance ch = list[i];

                SetSkillTurnAtk(skillKind, skillLevel, ref ch);
            }

            // This attack-and-buff case waits only on the attack and never sets mSkillTime.
            EraseChargePerNum();
            state = 37752832;

            goto case 37752832;
        }
        case 37752832:
        {
            // Attack-only wait; no timer was set for this case.
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 38797312:
        {
            // Start phase of the single attack with a rolled attack-down.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                                       skillParam0, 1));

            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1308");

            // param3 is the chance in percent, param1 the down amount and param2 the turns.
            int probability = mSkillParams[3];

            if (UnityEngine.Random.Range(0, 100) < probability) {
                // The chance roll comes first and the GetBadStatusPer check second; the guard
                // effect appears only when the first passes and the second fails.
                if (UnityEngine.Random.Range(0.0f, 1.0f) <= sSkillTarget.GetBadStatusPer(AdvEnemy.BadStatus.ATK_DOWN)) {
                    int skillPower = mSkillParams[1];
                    int turn = mSkillParams[2];

                    // ダウンの値を反転させる
                    int addSkillBoostAtkVal = 100 - skillPower;
                    // With param1 = 30 the enemy gets 70; with param1 = 120, the raw 100 - 120 =
                    // -20 is raised to 0.
                    if (addSkillBoostAtkVal < 0) {
                        addSkillBoostAtkVal = 0;
                    }
                    sSkillTarget.SetSkillBoostAtk(addSkillBoostAtkVal, turn, false);

                    // The down effect plays once on the enemy and is set to be destroyed at its
                    // end.
                    var effobj00 = Util.CreateSsSprite("AtkDownEffect", sSkillTarget.gameObject, "M_PWDOWN_POWERDOWN",
                                       new Vector3(0.0f, 0.0f, -1.1f), Vector3.one);
                    effobj00.PlayCount = 1;
                    effobj00.DestroyAtEnd = true;
                    sSkillTarget.StatusTextAnime("StText_PowDown", 0.0f);
                } else {
                    sSkillTarget.MakeGuardEffect();
                }
            }

            mSkillTime = skillwait;
            state = 38801408;

            goto case 38801408;
        }
        case 38801408:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 39845888:
        {
            // Start phase of the all-enemy attack-down; the rolls wait until the attack ends.
            mSkillTargetList = mPuzzleManager.mGameStatePuzzle.mEnemyManager.GetCanTargetedEnemyInstances();
            mSkillDamageList = new List<AdvDamage>();
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.ALL, sSkillTarget,
                                       skillParam0, 1,
                                       mSkillTargetList, mSkillDamageList));

            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1308");

            // The down rolls happen after the attack finishes, so they apply to enemies from the
            // list taken here.
            state = 39849984;
        }
        goto case 39849984;
        case 39849984:
        {
            // Attack-only check; the timer is set only after the rolls below.
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckAttackSkilling)) {
                int probability = mSkillParams[3];

                // ダウンの値を反転させる
                int skillPower = mSkillParams[1];

                int turn = mSkillParams[2];

                var listCount = mSkillTargetList.Count;

                // Every enemy in the stored list rolls its chance and its GetBadStatusPer check on
                // its own.
                for (int i = 0; i < listCount; i++) {
                    AdvEnemyInstance enemy = mSkillTargetList[i];
                    if (UnityEngine.Random.Range(0, 100) < probability) {
                        if (UnityEngine.Random.Range(0.0f, 1.0f) <= enemy.GetBadStatusPer(AdvEnemy.BadStatus.ATK_DOWN)) {
                            // The same clamp as the single-target form: 100 minus param1, floored
                            // at 0.
                            int addSkillBoostAtkVal = 100 - skillPower;
                            if (addSkillBoostAtkVal < 0) {
                                addSkillBoostAtkVal = 0;
                            }
                            enemy.SetSkillBoostAtk(addSkillBoostAtkVal, turn, false);

                            var effobj01 = Util.CreateSsSprite("AtkDownEffect", enemy.gameObject, "M_PWDOWN_POWERDOWN",
                                               new Vector3(0.0f, 0.0f, -1.1f), Vector3.one);
                            effobj01.PlayCount = 1;
                            effobj01.DestroyAtEnd = true;
                            enemy.StatusTextAnime("StText_PowDown", 0.0f);
                        } else {
                            enemy.MakeGuardEffect();
                        }
                    }
                }
                // The timer starts only after the rolls, and the final phase waits on the timer
                // alone.
                mSkillTime = skillwait;
                state = 39854080;
                goto case 39854080;
            }
        }
        break;
        case 39854080:
        {
            // Only the timer is checked, since the attack ended in the previous phase.
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTime)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 41943040:
        {
            // Start phase of the element resistance change on one enemy.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                                       skillParam0, 1));

            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1308");

            int value = mSkillParams[1];

            int time = mSkillParams[2];

            // Param1 is the resistance change for the element chosen by work0, lasting param2
            // turns. The status text comes from strWork0.
            int element = value;
            // No roll here: the change always applies, with the value, the element index from
            // work0, the turns and false.
            sSkillTarget.SetSkillBoostResistance_Element(element, work0, time, false);

            // Reuses the power-down effect sprite for the resistance change.
            var effobj00 = Util.CreateSsSprite("AtkDownEffect", sSkillTarget.gameObject, "M_PWDOWN_POWERDOWN",
                               new Vector3(0.0f, 0.0f, -1.1f), Vector3.one);
            effobj00.PlayCount = 1;
            effobj00.DestroyAtEnd = true;
            sSkillTarget.StatusTextAnime(strWork0, 0.0f);

            mSkillTime = skillwait;
            state = 41947136;
        }
        goto case 41947136;
        case 41947136:
        {
            // Timer-and-attack wait for the single-enemy resistance change.
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 42991616:
        {
            // Start phase of the all-enemy element resistance change, applied after the attack
            // ends.
            mSkillTargetList = mPuzzleManager.mGameStatePuzzle.mEnemyManager.GetCanTargetedEnemyInstances();
            mSkillDamageList = new List<AdvDamage>();
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.ALL, sSkillTarget,
                                       skillParam0, 1,
                                       mSkillTargetList, mSkillDamageList));

            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1308");

            state = 42995712;
        }
        goto case 42995712;
        case 42995712:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckAttackSkilling)) {
                int value = mSkillParams[1];

                int time = mSkillParams[2];

                int element = value;

                var listCount = mSkillTargetList.Count;

                for (int i = 0; i < listCount; i++) {
                    AdvEnemyInstance enemy = mSkillTargetList[i];
                    // Every enemy in the stored list gets the same element, value and turns, with
                    // no roll.
                    enemy.SetSkillBoostResistance_Element(element, work0, time, false);

                    var effobj00 = Util.CreateSsSprite("AtkDownEffect", enemy.gameObject, "M_PWDOWN_POWERDOWN",
                                       new Vector3(0.0f, 0.0f, -1.1f), Vector3.one);
                    effobj00.PlayCount = 1;
                    effobj00.DestroyAtEnd = true;
                    enemy.StatusTextAnime(strWork0, 0.0f);
                }

                mSkillTime = skillwait;
                state = 42999808;
                goto case 42999808;
            }
        }
        break;
        // A timer phase that counts mSkillTime down by Time.deltaTime itself instead of calling
        // CheckSkillUpdateFinish.
        case 42999808:
        {
            mSkillTime -= Time.deltaTime;

            // With a skillwait of 0.5 and frames of 1/30 second, this ends on about the fifteenth
            // call.
            if (mSkillTime <= 0.0f) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 44040192:
        {
            // Start phase of the bad-status resistance change on one enemy; work0 picks the status
            // slot.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                                       skillParam0, 1));

            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1308");

            int value = mSkillParams[1];

            int toryo = mSkillParams[2];

            int boost_resistance_badstatus = value;
            // Applied without a roll, for param2 turns.
            sSkillTarget.SetSkillBoostResistance_BadStatus(boost_resistance_badstatus, work0, toryo, false);

            var effobj00 = Util.CreateSsSprite("AtkDownEffect", sSkillTarget.gameObject, "M_PWDOWN_POWERDOWN",
                               new Vector3(0.0f, 0.0f, -1.1f), Vector3.one);
            effobj00.PlayCount = 1;
            effobj00.DestroyAtEnd = true;
            sSkillTarget.StatusTextAnime(strWork0, 0.0f);

            mSkillTime = skillwait;
            state = 44044288;
        }
        goto case 44044288;
        case 44044288:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 45088768:
        {
            // Start phase of the all-enemy bad-status resistance change, applied after the attack.
            mSkillTargetList = mPuzzleManager.mGameStatePuzzle.mEnemyManager.GetCanTargetedEnemyInstances();
            mSkillDamageList = new List<AdvDamage>();
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.ALL, sSkillTarget,
                                       skillParam0, 1,
                                       mSkillTargetList, mSkillDamageList));

            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1308");

            state = 45092864;
        }
        goto case 45092864;
        case 45092864:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckAttackSkilling)) {
                int value = mSkillParams[1];

                int toryo = mSkillParams[2];

                int boost_resistance_badstatus = value;

                var listCount = mSkillTargetList.Count;

                for (int i = 0; i < listCount; i++) {
                    AdvEnemyInstance enemy = mSkillTargetList[i];
                    // Every enemy in the stored list gets the same status slot, value and turns.
                    enemy.SetSkillBoostResistance_BadStatus(boost_resistance_badstatus, work0, toryo, false);

                    var effobj00 = Util.CreateSsSprite("AtkDownEffect", enemy.gameObject, "M_PWDOWN_POWERDOWN",
                                       new Vector3(0.0f, 0.0f, -1.1f), Vector3.one);
                    effobj00.PlayCount = 1;
                    effobj00.DestroyAtEnd = true;
                    enemy.StatusTextAnime(strWork0, 0.0f);
                }

                mSkillTime = skillwait;
                state = 45096960;
                goto case 45096960;
            }
        }
        break;
        case 45096960:
        {
            // The same hand-counted timer as in the element version.
            mSkillTime -= Time.deltaTime;

            if (mSkillTime <= 0.0f) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 46137344:
        {
            // Start phase of changing all six element resistances on one enemy.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                                       skillParam0, 1));

            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1308");

            int value = mSkillParams[1];

            int time = mSkillParams[2];

            int element = value;
            // Changes resistance for all six elements, with indexes 0 to 5.
            for (int i = 0, max = 6; i < max; i++) {
                // Every element gets the same param1 value and the same param2 turns.
                sSkillTarget.SetSkillBoostResistance_Element(element, i, time, false);
            }

            var effobj00 = Util.CreateSsSprite("AtkDownEffect", sSkillTarget.gameObject, "M_PWDOWN_POWERDOWN",
                               new Vector3(0.0f, 0.0f, -1.1f), Vector3.one);
            effobj00.PlayCount = 1;
            effobj00.DestroyAtEnd = true;
            sSkillTarget.StatusTextAnime(strWork0, 0.0f);

            mSkillTime = skillwait;
            state = 46141440;
        }
        goto case 46141440;
        case 46141440:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 47185920:
        {
            // Start phase of the buff removal.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                                       skillParam0, 1));

            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1308");

            int probability = mSkillParams[1];

            // The effect sprite is created before the roll, so it plays even when the roll fails.
            var effobj00 = Util.CreateSsSprite("AtkDownEffect", sSkillTarget.gameObject, "M_PWDOWN_POWERDOWN",
                               new Vector3(0.0f, 0.0f, -1.1f), Vector3.one);
            effobj00.PlayCount = 1;
            effobj00.DestroyAtEnd = true;

            // Param1 is the percent chance to strip every buff from the target. The text shows
            // only if the target had a boost; the clear runs either way, and in co-op it is also
            // sent to partners.
            if (UnityEngine.Random.Range(0, 100) < probability) {
                if (sSkillTarget.IsSkillBoostUp()) {
                    sSkillTarget.StatusTextAnime(strWork0, 0.0f);
                }
                sSkillTarget.ClearAllStatusUp();

                if (PhotonManager.Instance.RPP.mCurrentReactiveState.Value == PHOTON_STATE.COOP_BATTLE) {
                    // Only a successful roll is sent, with the target, this player's id and
                    // mSkillData.id.
                    PhotonManager.Instance.SyncCoopClearAllStatusUp(sSkillTarget,
                                                                    PhotonManager.Instance.RPP.mMineCoopPlayer.PhotonPlayerID,
                                                                    this.mSkillData.id);
                }
            }

            mSkillTime = skillwait;
            state = 47190016;
        }
        goto case 47190016;
        case 47190016:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 83886080:
        {
            // Start phase of the caster's own resistance change for element work0.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                                       skillParam0, 1));
            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1307");

            int value = mSkillParams[1];
            int turn = mSkillParams[2];
            // Resistance boosts are stored as negative percentages. Param1 = 30 stores -30 for
            // element work0, lasting param2 turns.
            character.SElementPers[work0] = -value;
            // Each element slot has its own turn counter.
            character.SkillingTurn_ElementPers[work0] = turn;
            // Must run after the arrays are written, so the displayed up/down state follows the
            // new values.
            UpdateSkillBoostUpDown();

            // The effect sits on the caster at _zpos - 1.1.
            var effobj00 = Util.CreateSsSprite("ResUpEffect", gameObject, "M_PWUP_POWERUP",
                               new Vector3(0.0f, 0.0f, _zpos - 1.1f), Vector3.one);
            effobj00.PlayCount = 1;
            effobj00.DestroyAtEnd = true;
            StatusTextAnime(strWork0);

            mSkillTime = skillwait;
            state = 83890176;
        }
        goto case 83890176;
        case 83890176:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 84934656:
        {
            // Start phase of the party element resistance change.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                                       skillParam0, 1));
            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1307");

            var list = mAdvCharacterManager.GetCanTargetedList();
            for (int i = 0, listCount = list.Count; i < listCount; i++) {
                // Every targetable unit gets the same stored value and the same turns.
                list[i].character.SElementPers[work0] = -mSkillParams[1];
                list[i].character.SkillingTurn_ElementPers[work0] = mSkillParams[2];
                // Each unit refreshes its own up/down display after its own arrays are written.
                list[i].UpdateSkillBoostUpDown();

                var effobj00 = Util.CreateSsSprite("ResUpEffect", list[i].gameObject, "M_PWUP_POWERUP",
                                   new Vector3(0.0f, 0.0f, _zpos - 1.1f), Vector3.one);
                effobj00.PlayCount = 1;
                effobj00.DestroyAtEnd = true;
                list[i].StatusTextAnime(strWork0);
            }

            mSkillTime = skillwait;
            state = 84938752;
        }
        goto case 84938752;
        case 84938752:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 85983232:
        {
            // Start phase of the caster's relative element resistance.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                                       skillParam0, 1));
            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1307");

            // Held as a float so rate / 100.0f keeps fractions; rate 25 gives 0.25.
            float rate = mSkillParams[1];
            int turn = mSkillParams[2];
            // A relative form: the stored value is the current element percentage scaled by param1
            // percent. For example, 40 at rate 50 stores -20.
            character.SElementPers[work0] = -(GetElementPer100((Element.ELEMENT)work0) * (rate / 100.0f));
            character.SkillingTurn_ElementPers[work0] = turn;
            UpdateSkillBoostUpDown();

            var effobj00 = Util.CreateSsSprite("ResUpEffect", gameObject, "M_PWUP_POWERUP",
                               new Vector3(0.0f, 0.0f, _zpos - 1.1f), Vector3.one);
            effobj00.PlayCount = 1;
            effobj00.DestroyAtEnd = true;
            StatusTextAnime(strWork0);

            mSkillTime = skillwait;
            state = 85987328;
        }
        goto case 85987328;
        case 85987328:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 105906176:
        {
            // Start phase of the party change to all six elements.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                                       skillParam0, 1));
            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1307");

            var list = mAdvCharacterManager.GetCanTargetedList();
            for (int i = 0, listCount = list.Count; i < listCount; i++) {
                // Read as a float and stored negated, so param1 = 20 writes -20 to each of the six
                // slots.
                float value = mSkillParams[1];
                int turn = mSkillParams[2];
                for (int elementIndex = 0, max = 6; elementIndex < max; elementIndex++) {
                    list[i].character.SElementPers[elementIndex] = -value;
                    list[i].character.SkillingTurn_ElementPers[elementIndex] = turn;
                }
                list[i].UpdateSkillBoostUpDown();

                var effobj00 = Util.CreateSsSprite("ResUpEffect", list[i].gameObject, "M_PWUP_POWERUP",
                                   new Vector3(0.0f, 0.0f, _zpos - 1.1f), Vector3.one);
                effobj00.PlayCount = 1;
                effobj00.DestroyAtEnd = true;
                list[i].StatusTextAnime(strWork0);
            }

            mSkillTime = skillwait;
            state = 105910272;
        }
        goto case 105910272;
        case 105910272:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 87031808:
        {
            // Start phase of the party relative element resistance.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                                       skillParam0, 1));
            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1307");

            var list = mAdvCharacterManager.GetCanTargetedList();
            for (int i = 0, listCount = list.Count; i < listCount; i++) {
                float rate = mSkillParams[1];
                // The percentage comes from GetElementPer100 called on this caster, so every ally
                // gets the same stored value.
                list[i].character.SElementPers[work0] = -(GetElementPer100((Element.ELEMENT)work0) * (rate / 100.0f));
                list[i].character.SkillingTurn_ElementPers[work0] = mSkillParams[2];
                list[i].UpdateSkillBoostUpDown();

                var effobj00 = Util.CreateSsSprite("ResUpEffect", list[i].gameObject, "M_PWUP_POWERUP",
                                   new Vector3(0.0f, 0.0f, _zpos - 1.1f), Vector3.one);
                effobj00.PlayCount = 1;
                effobj00.DestroyAtEnd = true;
                list[i].StatusTextAnime(strWork0);
            }

            mSkillTime = skillwait;
            state = 87035904;
        }
        goto case 87035904;
        case 87035904:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 92274688:
        {
            // Start phase of the caster's bad-status resistance for status slot work0.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                                       skillParam0, 1));
            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1307");

            int value = mSkillParams[1];
            int turn = mSkillParams[2];
            // param1 = 25 stores -25 in the slot for param2 turns.
            character.SBadStatusPers[work0] = -value;
            character.SkillingTurn_BadStatusPers[work0] = turn;
            UpdateSkillBoostUpDown();

            var effobj00 = Util.CreateSsSprite("ResUpEffect", gameObject, "M_PWUP_POWERUP",
                               new Vector3(0.0f, 0.0f, _zpos - 1.1f), Vector3.one);
            effobj00.PlayCount = 1;
            effobj00.DestroyAtEnd = true;
            StatusTextAnime(strWork0);

            mSkillTime = skillwait;
            state = 92278784;
        }
        goto case 92278784;
        case 92278784:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 93323264:
        {
            // Start phase of the party bad-status resistance.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                                       skillParam0, 1));
            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1307");

            var list = mAdvCharacterManager.GetCanTargetedList();
            for (int i = 0, listCount = list.Count; i < listCount; i++) {
                list[i].character.SBadStatusPers[work0] = -mSkillParams[1];
                list[i].character.SkillingTurn_BadStatusPers[work0] = mSkillParams[2];
                list[i].UpdateSkillBoostUpDown();

                var effobj00 = Util.CreateSsSprite("ResUpEffect", list[i].gameObject, "M_PWUP_POWERUP",
                                   new Vector3(0.0f, 0.0f, _zpos - 1.1f), Vector3.one);
                effobj00.PlayCount = 1;
                effobj00.DestroyAtEnd = true;
                list[i].StatusTextAnime(strWork0);
            }

            mSkillTime = skillwait;
            state = 93327360;
        }
        goto case 93327360;
        case 93327360:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 94371840:
        {
            // Start phase of the caster's relative bad-status resistance.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                                       skillParam0, 1));
            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1307");

            int rate = mSkillParams[1];
            int turn = mSkillParams[2];
            // This form scales the original percentage: 60 at rate 50 stores -30.
            character.SBadStatusPers[work0] = -(GetOriginalBadStatusPer100(work0) * (rate / 100.0f));
            character.SkillingTurn_BadStatusPers[work0] = turn;
            UpdateSkillBoostUpDown();

            var effobj00 = Util.CreateSsSprite("ResUpEffect", gameObject, "M_PWUP_POWERUP",
                               new Vector3(0.0f, 0.0f, _zpos - 1.1f), Vector3.one);
            effobj00.PlayCount = 1;
            effobj00.DestroyAtEnd = true;
            StatusTextAnime(strWork0);

            mSkillTime = skillwait;
            state = 94375936;
        }
        goto case 94375936;
        case 94375936:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 95420416:
        {
            // Start phase of the party relative bad-status resistance.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                                       skillParam0, 1));
            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1307");

            var list = mAdvCharacterManager.GetCanTargetedList();
            for (int i = 0, listCount = list.Count; i < listCount; i++) {
                float rate = mSkillParams[1];
                // The original percentage comes from this caster, not from each ally.
                list[i].character.SBadStatusPers[work0] = -(GetOriginalBadStatusPer100(work0) * (rate / 100.0f));
                list[i].character.SkillingTurn_BadStatusPers[work0] = mSkillParams[2];
                list[i].UpdateSkillBoostUpDown();

                var effobj00 = Util.CreateSsSprite("ResUpEffect", list[i].gameObject, "M_PWUP_POWERUP",
                                   new Vector3(0.0f, 0.0f, _zpos - 1.1f), Vector3.one);
                effobj00.PlayCount = 1;
                effobj00.DestroyAtEnd = true;
                list[i].StatusTextAnime(strWork0);
            }

            mSkillTime = skillwait;
            state = 95424512;
        }
        goto case 95424512;
        case 95424512:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 96468992:
        {
            // Start phase of the caster's special gimmick resistance.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                                       skillParam0, 1));
            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1307");

            int value = mSkillParams[1];
            int turn = mSkillParams[2];
            // Gimmick resistance has eight slots that share a single turn counter.
            for (int i = 0, max = 8; i < max; i++) {
                // All eight slots get the same negated param1.
                character.SSpecialBoardGimmickStatusPers[i] = -value;
            }
            character.SkillingTurn_SpecialBoardGimmickStatusPers = turn;
            UpdateSkillBoostUpDown();

            var effobj00 = Util.CreateSsSprite("ResUpEffect", gameObject, "M_PWUP_POWERUP",
                               new Vector3(0.0f, 0.0f, _zpos - 1.1f), Vector3.one);
            effobj00.PlayCount = 1;
            effobj00.DestroyAtEnd = true;
            StatusTextAnime(strWork0);

            mSkillTime = skillwait;
            state = 96473088;
        }
        goto case 96473088;
        case 96473088:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 97517568:
        {
            // Start phase of the party special gimmick resistance.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                                       skillParam0, 1));
            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1307");

            var list = mAdvCharacterManager.GetCanTargetedList();
            for (int i = 0, listCount = list.Count; i < listCount; i++) {
                for (int gimmickIndex = 0, max = 8; gimmickIndex < max; gimmickIndex++) {
                    list[i].character.SSpecialBoardGimmickStatusPers[gimmickIndex] = -mSkillParams[1];
                }
                // Each unit's single counter covers all eight of its slots.
                list[i].character.SkillingTurn_SpecialBoardGimmickStatusPers = mSkillParams[2];
                list[i].UpdateSkillBoostUpDown();

                var effobj00 = Util.CreateSsSprite("ResUpEffect", list[i].gameObject, "M_PWUP_POWERUP",
                                   new Vector3(0.0f, 0.0f, _zpos - 1.1f), Vector3.one);
                effobj00.PlayCount = 1;
                effobj00.DestroyAtEnd = true;
                list[i].StatusTextAnime(strWork0);
            }

            mSkillTime = skillwait;
            state = 97521664;
        }
        goto case 97521664;
        case 97521664:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 98566144:
        {
            // Start phase of the caster's relative special gimmick resistance.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                                       skillParam0, 1));
            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1307");

            int rate = mSkillParams[1];
            int turn = mSkillParams[2];
            for (int i = 0, max = 8; i < max; i++) {
                // Each slot scales the value that GetOriginalBadStatusPer100 returns for the same
                // index.
                character.SSpecialBoardGimmickStatusPers[i] = -(GetOriginalBadStatusPer100(i) * (rate / 100.0f));
            }
            character.SkillingTurn_SpecialBoardGimmickStatusPers = turn;
            UpdateSkillBoostUpDown();

            var effobj00 = Util.CreateSsSprite("ResUpEffect", gameObject, "M_PWUP_POWERUP",
                               new Vector3(0.0f, 0.0f, _zpos - 1.1f), Vector3.one);
            effobj00.PlayCount = 1;
            effobj00.DestroyAtEnd = true;
            StatusTextAnime(strWork0);

            mSkillTime = skillwait;
            state = 98570240;
        }
        goto case 98570240;
        case 98570240:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 99614720:
        {
            // Start phase of the party relative special gimmick resistance; the scaled values come
            // from this caster.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                                       skillParam0, 1));
            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1307");

            var list = mAdvCharacterManager.GetCanTargetedList();
            for (int i = 0, listCount = list.Count; i < listCount; i++) {
                float rate = mSkillParams[1];
                for (int gimmickIndex = 0, max = 8; gimmickIndex < max; gimmickIndex++) {
                    list[i].character.SSpecialBoardGimmickStatusPers[gimmickIndex] = -(GetOriginalBadStatusPer100(gimmickIndex) * (rate / 100.0f));
                }
                list[i].character.SkillingTurn_SpecialBoardGimmickStatusPers = mSkillParams[2];
                list[i].UpdateSkillBoostUpDown();

                var effobj00 = Util.CreateSsSprite("ResUpEffect", list[i].gameObject, "M_PWUP_POWERUP",
                                   new Vector3(0.0f, 0.0f, _zpos - 1.1f), Vector3.one);
                effobj00.PlayCount = 1;
                effobj00.DestroyAtEnd = true;
                list[i].StatusTextAnime(strWork0);
            }

            mSkillTime = skillwait;
            state = 99618816;
        }
        goto case 99618816;
        case 99618816:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 88080384:
        {
            // Start phase of the caster's board gimmick resistance for slot work0.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                                       skillParam0, 1));
            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1307");

            int value = mSkillParams[1];
            int turn = mSkillParams[2];
            character.SBoardGimmickStatusPers[work0] = -value;
            character.SkillingTurn_BoardGimmickStatusPers[work0] = turn;
            UpdateSkillBoostUpDown();

            var effobj00 = Util.CreateSsSprite("ResUpEffect", gameObject, "M_PWUP_POWERUP",
                               new Vector3(0.0f, 0.0f, _zpos - 1.1f), Vector3.one);
            effobj00.PlayCount = 1;
            effobj00.DestroyAtEnd = true;
            // The text is shown on the enemy target, not on the caster whose value changed.
            mSkillTarget.StatusTextAnime(strWork0, 0.0f);

            mSkillTime = skillwait;
            state = 88084480;
        }
        goto case 88084480;
        case 88084480:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 89128960:
        {
            // Start phase of the party board gimmick resistance.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                                       skillParam0, 1));
            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1307");

            var list = mAdvCharacterManager.GetCanTargetedList();
            for (int i = 0, listCount = list.Count; i < listCount; i++) {
                list[i].character.SBoardGimmickStatusPers[work0] = -mSkillParams[1];
                list[i].character.SkillingTurn_BoardGimmickStatusPers[work0] = mSkillParams[2];
                list[i].UpdateSkillBoostUpDown();

                var effobj00 = Util.CreateSsSprite("ResUpEffect", list[i].gameObject, "M_PWUP_POWERUP",
                                   new Vector3(0.0f, 0.0f, _zpos - 1.1f), Vector3.one);
                effobj00.PlayCount = 1;
                effobj00.DestroyAtEnd = true;
                list[i].StatusTextAnime(strWork0);
            }

            mSkillTime = skillwait;
            state = 89133056;
        }
        goto case 89133056;
        case 89133056:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 90177536:
        {
            // Start phase of the caster's relative board gimmick resistance, scaled from the
            // original percentage.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                                       skillParam0, 1));
            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1307");

            int rate = mSkillParams[1];
            int turn = mSkillParams[2];
            // An original 50 at rate 40 stores -20.
            character.SBoardGimmickStatusPers[work0] = -(GetOriginalBoardGimickPers100(work0) * (rate / 100.0f));
            character.SkillingTurn_BoardGimmickStatusPers[work0] = turn;
            UpdateSkillBoostUpDown();

            var effobj00 = Util.CreateSsSprite("ResUpEffect", gameObject, "M_PWUP_POWERUP",
                               new Vector3(0.0f, 0.0f, _zpos - 1.1f), Vector3.one);
            effobj00.PlayCount = 1;
            effobj00.DestroyAtEnd = true;
            mSkillTarget.StatusTextAnime(strWork0, 0.0f);

            mSkillTime = skillwait;
            state = 90181632;
        }
        goto case 90181632;
        case 90181632:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 91226112:
        {
            // Start phase of the party relative board gimmick resistance.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                                       skillParam0, 1));
            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1307");

            var list = mAdvCharacterManager.GetCanTargetedList();
            for (int i = 0, listCount = list.Count; i < listCount; i++) {
                float rate = mSkillParams[1];
                // This form scales GetBoardGimickPers100 of the caster, and every ally gets that
                // same value.
                list[i].character.SBoardGimmickStatusPers[work0] = -(GetBoardGimickPers100(work0) * (rate / 100.0f));
                list[i].character.SkillingTurn_BoardGimmickStatusPers[work0] = mSkillParams[2];
                list[i].UpdateSkillBoostUpDown();

                var effobj00 = Util.CreateSsSprite("ResUpEffect", list[i].gameObject, "M_PWUP_POWERUP",
                                   new Vector3(0.0f, 0.0f, _zpos - 1.1f), Vector3.one);
                effobj00.PlayCount = 1;
                effobj00.DestroyAtEnd = true;
                list[i].StatusTextAnime(strWork0);
            }

            mSkillTime = skillwait;
            state = 91230208;
        }
        goto case 91230208;
        case 91230208:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 100663296:
        {
            // Start phase of the caster's change to every resistance slot.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                                       skillParam0, 1));
            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1307");

            int value = mSkillParams[1];
            int turn = mSkillParams[2];
            // param1 = 15 gives -15 for every slot.
            int down = -value;
            // Writes the same value to every element, bad-status and board-gimmick slot, each
            // lasting param2 turns.
            for (int i = 0, max = character.SElementPers.Length; i < max; i++) {
                // Each loop runs to its own array's Length, so arrays of different sizes are each
                // filled completely.
                character.SElementPers[i] = down;
                character.SkillingTurn_ElementPers[i] = turn;
            }
            for (int i = 0, max = character.SBadStatusPers.Length; i < max; i++) {
                character.SBadStatusPers[i] = down;
                character.SkillingTurn_BadStatusPers[i] = turn;
            }
            for (int i = 0, max = character.SBoardGimmickStatusPers.Length; i < max; i++) {
                character.SBoardGimmickStatusPers[i] = down;
                character.SkillingTurn_BoardGimmickStatusPers[i] = turn;
            }
            UpdateSkillBoostUpDown();

            var effobj00 = Util.CreateSsSprite("ResUpEffect", gameObject, "M_PWUP_POWERUP",
                               new Vector3(0.0f, 0.0f, _zpos - 1.1f), Vector3.one);
            effobj00.PlayCount = 1;
            effobj00.DestroyAtEnd = true;
            StatusTextAnime(strWork0);

            mSkillTime = skillwait;
            state = 100667392;
        }
        goto case 100667392;
        case 100667392:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 101711872:
        {
            // Start phase of the same change for the whole party.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                                       skillParam0, 1));
            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1307");

            int value = mSkillParams[1];
            int turn = mSkillParams[2];
            int down = -value;
            var list = mAdvCharacterManager.GetCanTargetedList();
            for (int i = 0, listCount = list.Count; i < listCount; i++) {
                AdvCharacterInstance ch = list[i];
                for (int j = 0, max = ch.character.SElementPers.Length; j < max; j++) {
                    ch.character.SElementPers[j] = down;
                    ch.character.SkillingTurn_ElementPers[j] = turn;
                }
                for (int j = 0, max = ch.character.SBadStatusPers.Length; j < max; j++) {
                    ch.character.SBadStatusPers[j] = down;
                    ch.character.SkillingTurn_BadStatusPers[j] = turn;
                }
                for (int j = 0, max = ch.character.SBoardGimmickStatusPers.Length; j < max; j++) {
                    ch.character.SBoardGimmickStatusPers[j] = down;
                    ch.character.SkillingTurn_BoardGimmickStatusPers[j] = turn;
                }
                ch.UpdateSkillBoostUpDown();

                var effobj00 = Util.CreateSsSprite("ResUpEffect", ch.gameObject, "M_PWUP_POWERUP",
                                   new Vector3(0.0f, 0.0f, _zpos - 1.1f), Vector3.one);
                effobj00.PlayCount = 1;
                effobj00.DestroyAtEnd = true;
                ch.StatusTextAnime(strWork0);
            }

            mSkillTime = skillwait;
            state = 101715968;
        }
        goto case 101715968;
        case 101715968:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 102760448:
        {
            // Start phase of the caster's relative change to every slot, each scaled from its own
            // original percentage.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                                       skillParam0, 1));
            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1307");

            int rate = mSkillParams[1];
            int turn = mSkillParams[2];
            for (int i = 0, max = character.SElementPers.Length; i < max; i++) {
                // The scaled values here use each slot's original percentage, not its current one.
                character.SElementPers[i] = -(GetOriginalElementPer100((Element.ELEMENT)i) * (rate / 100.0f));
                character.SkillingTurn_ElementPers[i] = turn;
            }
            for (int i = 0, max = character.SBadStatusPers.Length; i < max; i++) {
                character.SBadStatusPers[i] = -(GetOriginalBadStatusPer100(i) * (rate / 100.0f));
                character.SkillingTurn_BadStatusPers[i] = turn;
            }
            for (int i = 0, max = character.SBoardGimmickStatusPers.Length; i < max; i++) {
                character.SBoardGimmickStatusPers[i] = -(GetOriginalBoardGimickPers100(i) * (rate / 100.0f));
                character.SkillingTurn_BoardGimmickStatusPers[i] = turn;
            }
            UpdateSkillBoostUpDown();

            var effobj00 = Util.CreateSsSprite("ResUpEffect", gameObject, "M_PWUP_POWERUP",
                               new Vector3(0.0f, 0.0f, _zpos - 1.1f), Vector3.one);
            effobj00.PlayCount = 1;
            effobj00.DestroyAtEnd = true;
            StatusTextAnime(strWork0);

            mSkillTime = skillwait;
            state = 102764544;
        }
        goto case 102764544;
        case 102764544:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 103809024:
        {
            // Start phase of the party relative change. Here each unit scales its own original
            // percentages, while the other party relative cases use the caster's.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                                       skillParam0, 1));
            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1307");

            int rate = mSkillParams[1];
            int turn = mSkillParams[2];
            var list = mAdvCharacterManager.GetCanTargetedList();
            for (int i = 0, listCount = list.Count; i < listCount; i++) {
                AdvCharacterInstance ch = list[i];
                for (int j = 0, max = ch.character.SElementPers.Length; j < max; j++) {
                    ch.character.SElementPers[j] = -(ch.GetOriginalElementPer100((Element.ELEMENT)j) * (rate / 100.0f));
                    ch.character.SkillingTurn_ElementPers[j] = turn;
                }
                for (int j = 0, max = ch.character.SBadStatusPers.Length; j < max; j++) {
                    ch.character.SBadStatusPers[j] = -(ch.GetOriginalBadStatusPer100(j) * (rate / 100.0f));
                    ch.character.SkillingTurn_BadStatusPers[j] = turn;
                }
                for (int j = 0, max = ch.character.SBoardGimmickStatusPers.Length; j < max; j++) {
                    ch.character.SBoardGimmickStatusPers[j] = -(ch.GetOriginalBoardGimickPers100(j) * (rate / 100.0f));
                    ch.character.SkillingTurn_BoardGimmickStatusPers[j] = turn;
                }
                ch.UpdateSkillBoostUpDown();

                var effobj00 = Util.CreateSsSprite("ResUpEffect", ch.gameObject, "M_PWUP_POWERUP",
                                   new Vector3(0.0f, 0.0f, _zpos - 1.1f), Vector3.one);
                effobj00.PlayCount = 1;
                effobj00.DestroyAtEnd = true;
                ch.StatusTextAnime(strWork0);
            }

            mSkillTime = skillwait;
            state = 103813120;
        }
        goto case 103813120;
        case 103813120:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 104857600:
        {
            // Start phase of the party attack buff combined with a board gimmick resistance.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                                       skillParam0, 1));
            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1307");

            var list = mAdvCharacterManager.GetCanTargetedList();
            for (int i = 0, listCount = list.Count; i < listCount; i++) {
                AdvCharacterInstance ch = list[i];
                // A bond skill gets one extra turn when turn > 0, so a 3-turn buff lasts 4.
                int turn = character.GetSkillParam(skillKind, mSkillArrIndex, 2, skillLevel);
                // Turns of 0 or below are left as they are for a bond skill.
                if (skillKind == Def.SkillKind.KIZUNA && turn > 0) {
                    turn++;
                }
                ch.character.SkillingTurn_Atk = turn;
                // Attack is set to 100 plus param1, replacing any earlier attack boost rather than
                // adding to it.
                ch.character.SAtk = 100 + character.GetSkillParam(skillKind, mSkillArrIndex, 1, skillLevel);

                // The gimmick parameters sit after the PARAM_UP entries. Their position depends on
                // the enum's size, so adding a PARAM_UP value shifts which slots are read.
                int paramOffset = Enum.GetValues(typeof(AdvSkillData.PARAM_UP)).Length - 1;
                // mSkillParams has nine slots, so paramOffset + 2 must stay at most 8. With four
                // PARAM_UP values the offset is 3 and slots 4 and 5 are read; more than seven
                // values would run past the array.
                ch.character.SBoardGimmickStatusPers[work0] = -mSkillParams[paramOffset + 1];
                ch.character.SkillingTurn_BoardGimmickStatusPers[work0] = mSkillParams[paramOffset + 2];
                ch.UpdateSkillBoostUpDown();

                var effobj00 = Util.CreateSsSprite("ResUpEffect", ch.gameObject, "M_PWUP_POWERUP",
                                   new Vector3(0.0f, 0.0f, _zpos - 1.1f), Vector3.one);
                effobj00.PlayCount = 1;
                effobj00.DestroyAtEnd = true;
            }

            mSkillTime = skillwait;
            state = 104861696;
        }
        goto case 104861696;
        case 104861696:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 50331648:
        {
            // Start phase of the one-value form change.
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                                       skillParam0, 1));
            // Bond skills never change form; they only attack and wait.
            if (skillKind != Def.SkillKind.KIZUNA) {
                // state still holds the start-phase value here, and that is what FormChange
                // receives; the last value is passed as 0.
                FormChange(skillKind, state, skillLevel, work0, 0);
            }

            mSkillTime = skillwait;
            state = 50335744;
        }
        goto case 50335744;
        case 50335744:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        case 51380224:
        {
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.SINGLE, sSkillTarget,
                                       skillParam0, 1));
            if (skillKind != Def.SkillKind.KIZUNA) {
                // The two-value form passes work1 as well.
                FormChange(skillKind, state, skillLevel, work0, work1);
            }

            mSkillTime = skillwait;
            state = 51384320;
        }
        goto case 51384320;
        case 51384320:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        // 敵全体にスキル発動(対象はエネミー全体)
        case 67108864:
        {
            // Start phase of the all-enemy attack that also changes the enemies' attack turns.
            mSkillTargetList = mPuzzleManager.mGameStatePuzzle.mEnemyManager.GetCanTargetedEnemyInstances();
            mSkillDamageList = new List<AdvDamage>();
            StartCoroutine(AttackSkill(skillKind, ATTACKKIND.ALL, sSkillTarget,
                                       skillParam0, 1, mSkillTargetList, mSkillDamageList));
            mSkillTime = skillwait;
            // Here the charge is cleared at the start phase, right after the timer is set.
            EraseChargePerNum();
            state = 67112960;
        }
        goto case 67112960;
        case 67112960:
        {
            if (CheckSkillUpdateFinish(skillKind, SkillFinishPattern.CheckSkillTimeAttackSkilling)) {
                // The list from the start phase is used, not a fresh one.
                var listCount = mSkillTargetList.Count;
                for (int i = 0; i < listCount; i++) {
                    // After the attack, every enemy from the start-phase list has its attack turn
                    // counter moved by param1.
                    mSkillTargetList[i].character.AddAtkTurn(mSkillParams[1]);
                }
                state = SU_FINISH;
                goto case 2130706432;
            }
        }
        break;
        // Finish case: it reports completion once and drops the shared target and damage lists,
        // then moves to a phase no case handles, so later calls do nothing and return false.
        case 2130706432:
        {
            // Reported only on the one call that reaches this case.
            finished = true;
            mSkillTargetList = null;
            mSkillDamageList = null;
            state = 2130710528;
        }
        break;
        // Unhandled phases, including the state after finishing, do nothing and report not
        // finished.
        default:
        {
        }
        break;
        }

        // 変数に戻す
        if (skillKind == Def.SkillKind.KIZUNA) {
            // Writes the working copies back to the fields of the kind that was run.
            kizunaskillstate = state;
            // Written back even after finishing, so the stored phase becomes the after-finish
            // value.
            kizunaskillwork0 = work0;
            kizunaskillwork1 = work1;
            kizunaskillstrwork0 = strWork0;
            kizunaskillstrwork1 = strWork1;
        } else {
            // The same write-back for the regular skill's fields.
            skillstate = state;
            skillwork0 = work0;
            skillwork1 = work1;
            skillstrwork0 = strWork0;
            skillstrwork1 = strWork1;
        }

        // True only from the call that passed through the finish case.
        return finished;
    }
}

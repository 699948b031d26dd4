/*
 * Drives one party character's on-field icon through a per-frame state machine, from its entry
 * animation through idle charging, normal attacks, sabotage, recovery, skill, kizuna, support and
 * unique skill sequences, and defeat. Other code queues work through SetAttack, SetSkill,
 * SetKizunaSkill, DoSupportSkill, DoUniqueSkill and ExeRecover, which set targets or flags.
 * UD_Normal picks these up from its idle state and clears them again through the EndAttack family.
 * Several stages start a scale tween, set moving, and then wait for moving to read false before
 * going on, so states are spread across frames. MakeAttackPlan and GetStrikeDamage build the
 * damage a normal attack carries, including blindness, cold/heat and passive bonuses.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class AdvCharacterInstance : PuzzleTileSpeedSsSprite, System.IComparable<AdvCharacterInstance>
{
    /// <summary>
    /// Runs once per frame. Each case either waits and breaks, or sets state and jumps straight
    /// into the next case, so several stages can run in the same frame. The per-frame updates after
    /// the switch run every frame unless the icon is hidden.
    /// </summary>
    protected virtual void UD_Normal()
    {
        // A hidden icon skips both the state machine and the gauge, damage-color and status-icon
        // updates below.
        if (hide)
        {
            return;
        }
        switch (state)
        {
        case 0:
            state = 256;
            goto case 256;
        // Waits for birthReq. The first character (mIndex 0) plays the puzzle start animation;
        // every other one plays the entry animation.
        case 256:
            if (birthReq == false)
            {
                break;
            }
            if (this.mIndex == 0)
            {
                changeAnime("PUZZLE_START_ANIME", 1, true);
            }
            else
            {
                changeAnime("OTOMON_IN_ANIME", 1, true);
            }
            state = 512;
            goto case 512;
        // Holds until the entry animation finishes, then loops the wait animation and waits for
        // readyGoReq.
        case 512:
            if (_sprite.IsAnimationFinished() == false)
            {
                break;
            }
            changeAnime(GetWaitAnimeKey(), 0, false);
            state = 768;
            goto case 768;
        case 768:
            if (readyGoReq == false)
            {
                break;
            }
            state = 4096;
            goto case 4096;
        case 4096:
            MakeSkillBalloon();
            state = 65536;
            goto case 65536;
        // Shared return point for every sequence: resets the remembered charge and recover values,
        // jump and ground state, and restores the base scale before falling into idle.
        case 65536:
            oldChargePer = 0;
            oldRecover = 0;
            jumping = false;
            mAdjustY = 0.0f;
            mUDState = UDSTATE.GROUND;
            _scl = baseScale;
            state = 69632;
            goto case 69632;
        // Idle state. While moving is set it only re-enables the balloon; otherwise it shows
        // charge growth and then dispatches queued work.
        case 69632:
            if (moving == true)
            {
                state = 2097152;
                goto case 2097152;
            }
            else
            {
                // Charge percent is the combo-based charge scaled by the attack's Atk percent,
                // truncated to int; e.g. a charge of 200 with Atk 150 gives 300.
                int chargePer = (int)(AdvPuzzleUtil.CalChargePer(character.turnChargeCount, character.comboAdjust) * (character.useAttackData.Atk / 100.0f));
                if (0 < chargePer)
                {
                    changeAnime("M_DROPICON_CHARGE", 0, false);
                    if (mFeverHideCharge)
                    {
                        EraseChargePerNum();
                    }
                    else if (oldChargePer < chargePer)
                    {
                        oldChargePer = chargePer;
                        int value = AdvDamageUtil.GetBaseDamageValue(GetAtk(), chargePer);
                        UpdateChargePerNum(value);
                        // Scale grows half a percent per charge percent, e.g. 100 gives 1.5, and
                        // is capped at 2.7, which 340 reaches; 400 would give 3.0 and is clamped.
                        float per = 1.0f + (chargePer / 100.0f) * 0.5f;
                        if (2.7f < per)
                        {
                            per = 2.7f;
                        }
                        _scl = new Vector3(per, per, 1.0f);
                    }
                }
                // Dispatch runs only while grounded and not jumping, and the else-if order sets
                // priority: defeat, then recovery, normal attack, skill, kizuna, support skill,
                // unique skill.
                if (mUDState != UDSTATE.MOVING && jumping == false)
                {
                    if (CheckDead() == true)
                    {
                        state = 15728640;
                        goto case 15728640;
                    }
                    else if (recovering == true)
                    {
                        state = 196608;
                        goto case 196608;
                    }
                    else if (mAttackPlan != null)
                    {
                        state = 131072;
                        goto case 131072;
                    }
                    else if (mSkillTarget != null)
                    {
                        // The state is set from a named constant while control jumps straight into
                        // the single-target skill case.
                        state = SU_ATTACK_SINGLE;
                        goto case 1048576;
                    }
                    else if (mKizunaSkillTarget != null)
                    {
                        state = SU_ATTACK_HITRATED;
                        goto case 1114112;
                    }
                    else if (mIsSupportSkill == true)
                    {
                        state = 1179648;
                        goto case 1179648;
                    }
                    else if (mIsUniqueSkill == true)
                    {
                        state = 1310720;
                        goto case 1310720;
                    }
                }
            }
            break;
        // Normal attack start. A plan cleared by other code jumps to the finishing state, and a
        // sabotaged plan takes the sabotage branch instead of scaling up.
        case 131072:
            if (mAttackPlan == null)
            {
                moving = false;
                state = 143360;
                goto case 143360;
            }
            if (mAttackPlan.sabotage == true)
            {
                state = 163840;
                goto case 163840;
            }
            DeactiveSkillBalloon();
            v_pos = Vector3.zero;
            TweenUtil.ScaleTo(gameObject, new Vector3(1.4f, 1.4f, 1.0f), iTween.EaseType.easeOutQuad, iTween.LoopType.none, 0.2f, "OnTweenMoveFined");
            moving = true;
            changeAnime("M_DROPICON_ATTACK", 1, true);
            state = 135168;
            goto case 135168;
        // Once the scale-up tween has ended (moving false), starts the hit effect and waits
        // skillwait seconds before damage lands.
        case 135168:
            if (mAttackPlan == null)
            {
                moving = false;
                state = 143360;
                goto case 143360;
            }
            if (moving == false)
            {
                mTime = skillwait;
                // The effect is skipped when the target has no enemy model, but the damage
                // countdown still runs.
                if (mAttackPlan.mAttakTarget.mEnemyModel != null)
                {
                    SetAttackEffect(mAttackPlan.mAttakTarget.mEnemyModel.mModel, mAttackPlan.mDamage, mAttackPlan.mPer, mTime);
                }
                SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_WAVE", -1);
                EraseChargePerNum();
                state = 139264;
                goto case 139264;
            }
            break;
        case 139264:
            if (mAttackPlan == null)
            {
                moving = false;
                state = 143360;
                goto case 143360;
            }
            else
            {
                // Damage is applied only when the timer runs out, and only to a target that is
                // still alive; a miss shows the miss display instead of damage.
                mTime -= Time.deltaTime;
                if (mTime <= 0.0f)
                {
                    SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_DEMO_BLACK_ROSE_ATTACK", 0);
                    if (mAttackPlan.mAttakTarget.CheckDead() == false)
                    {
                        if (mAttackPlan.miss == true)
                        {
                            mAttackPlan.mAttakTarget.Miss(Vector3.zero);
                        }
                        else
                        {
                            mAttackPlan.mAttakTarget.HitDamage(mAttackPlan.mDamage, Vector3.zero, false, false, character.Data.id);
                            CheckDeadAndClrTargetSprite(mAttackPlan.mAttakTarget);
                            AddDamageScore(mAttackPlan.mDamage.value, 1, false, mAttackPlan.mAttakTarget.gameObject.GetInstanceID(), mAttackPlan.mAttakTarget.gameObject.transform.position, SCOREDISPLAY_OFFSET);
                            SingletonMonoBehaviour<GameMain>.Instance.PuzzleRecord_Attacks_Inc(character.Data.id);
                            if (mAttackPlan.mDamage.critical == true)
                            {
                                SingletonMonoBehaviour<GameMain>.Instance.mPuzzleRecord_WeakAttackCount++;
                            }
                        }
                    }
                    // Charge and combo are cleared whether or not the hit landed, so the next turn
                    // starts uncharged.
                    character.turnChargeCount = 0;
                    character.comboAdjust = 0;
                    TweenUtil.ScaleTo(gameObject, new Vector3(1.0f, 1.0f, 1.0f), iTween.EaseType.easeOutQuad, iTween.LoopType.none, 0.2f, "OnTweenMoveFined");
                    moving = true;
                    changeAnime(GetWaitAnimeKey(), 0, true);
                    state = 143360;
                    goto case 143360;
                }
            }
            break;
        // After the shrink tween ends, passive-skill gimmicks run only against a target that is
        // still alive, then the plan is released and idle resumes.
        case 143360:
            if (moving == false)
            {
                if (mAttackPlan != null && mAttackPlan.mAttakTarget != null && mAttackPlan.mAttakTarget.CheckDead() == false)
                {
                    ExecBlastGimmickByPassiveSkill(mAttackPlan.mAttakTarget);
                    ExecBurnGimmickByPassiveSkill(mAttackPlan.mAttakTarget);
                    ExecChangeEnemyResistanceByPassiveSkill(mAttackPlan.mAttakTarget);
                    ExecChangeEnemyAtkPowerByPassiveSkill(mAttackPlan.mAttakTarget);
                    ExecChangeEnemyTurnLimitResistanceByPassiveSkill(mAttackPlan.mAttakTarget);
                }
                _scl = new Vector3(1.0f, 1.0f, 1.0f);
                MakeSkillBalloon();
                EndAttack();
                state = 65536;
                goto case 65536;
            }
            break;
        // Sabotage path: no tween is started, so moving is cleared by hand and the next state
        // proceeds at once.
        case 163840:
            DeactiveSkillBalloon();
            v_pos = Vector3.zero;
            moving = false;
            state = 167936;
            goto case 167936;
        case 167936:
            if (moving == false)
            {
                mTime = skillwait;
                MakeSabotageEffect();
                EraseChargePerNum();
                state = 172032;
                goto case 172032;
            }
            break;
        // After skillwait seconds the turn's charge is spent with no damage dealt, then the wait
        // animation returns.
        case 172032:
            mTime -= Time.deltaTime;
            if (mTime <= 0.0f)
            {
                character.turnChargeCount = 0;
                character.comboAdjust = 0;
                moving = false;
                changeAnime(GetWaitAnimeKey(), 0, true);
                state = 176128;
                goto case 176128;
            }
            break;
        case 176128:
            if (moving == false)
            {
                MakeSkillBalloon();
                EndAttack();
                state = 65536;
                goto case 65536;
            }
            break;
        // Recovery: the timer is set to zero and the next state tests mTime < 0, so the switch to
        // the after-wait flag happens on the first frame that subtracts a positive deltaTime.
        case 196608:
            EraseRecoverNum();
            DeactiveSkillBalloon();
            mTime = (0);
            state = 200704;
            goto case 200704;
        case 200704:
            mTime -= Time.deltaTime;
            if (mTime < 0.0f)
            {
                recovering = false;
                recoverafterwait = true;
                state = 204800;
                goto case 204800;
            }
            break;
        // Holds until EndRecoverAfterWait clears recoverafterwait, then returns to idle.
        case 204800:
            if (recoverafterwait == false)
            {
                MakeSkillBalloon();
                state = 65536;
                goto case 65536;
            }
            break;
        // Active skill start. In co-op battle isCoopPlayingSkill stays true until the skill's end
        // state clears it.
        case 1048576:
            if (PhotonManager.Instance.RPP.mIsCoopBattle)
            {
                isCoopPlayingSkill = true;
            }
            v_pos = Vector3.zero;
            TweenUtil.ScaleTo(gameObject, new Vector3(1.4f, 1.4f, 1.0f), iTween.EaseType.easeOutQuad, iTween.LoopType.none, 0.3f, "OnTweenMoveFined");
            changeAnime("M_DROPICON_ATTACK", 1, true);
            EraseSkillBalloon();
            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_SKILL_START", 2);
            // The cut-in's completion callback nulls mSkillCutinEffect, so the next state treats
            // either null or IsFinished as done.
            mSkillCutinEffect = AdvSkillCutinEffect.Make(mPuzzleManager.mGameStatePuzzle.mRoot, "skillcutin", mCharaAtlas, null, AdvSkillCutinEffect.KIND.NORMAL, character, character.useSkillArrayIdx, Vector3.zero, 50, true, new CallbackUtil.Callback(() =>
            {
                mSkillCutinEffect = null;
            }));
            mPuzzleManager.SetFadeFilterOverTiles();
            state = 1056768;
            goto case 1056768;
        case 1056768:
            if (mSkillCutinEffect == null || mSkillCutinEffect.IsFinished == true)
            {
                mPuzzleManager.OpenFadeFilterOverTiles();
                state = 1057024;
                goto case 1057024;
            }
            break;
        // The skill is recorded and its update set up only after the scale-up tween has ended.
        case 1057024:
            if (moving == false)
            {
                SingletonMonoBehaviour<GameMain>.Instance.PuzzleRecord_Skills_Inc(mSkillData.id);
                InitSkillUpdate(Def.SkillKind.SKILL);
                state = 1057280;
                goto case 1057280;
            }
            break;
        // SkillUpdate is polled every frame until it reports completion; only then do passive
        // triggers run, co-op gets the skill count and cut-in broadcast, and the icon shrinks
        // back.
        case 1057280:
            if (SkillUpdate(Def.SkillKind.SKILL) == true)
            {
                character.ExecPassiveSSkillConditioinExec_InActiveSkill();
                if (PhotonManager.Instance.RPP.mCurrentReactiveState.Value == PHOTON_STATE.COOP_BATTLE)
                {
                    (mPuzzleManager as CoopPuzzleManager).AddSkillCount();
                    PhotonManager.Instance.SkillCutin(character.Data.id, PhotonManager.Instance.RPP.mMineCoopPlayer.mPhotonPlayer.ID, mSkillData.name);
                }
                TweenUtil.ScaleTo(gameObject, new Vector3(1.0f, 1.0f, 1.0f), iTween.EaseType.easeOutQuad, iTween.LoopType.none, 0.3f, "OnTweenMoveFined");
                moving = true;
                EndAttackSkill();
                changeAnime(GetWaitAnimeKey(), 0, true);
                state = 1060864;
                goto case 1060864;
            }
            break;
        // Waits for the shrink tween before dropping the co-op flag and returning to idle.
        case 1060864:
            if (moving == false)
            {
                if (PhotonManager.Instance.RPP.mIsCoopBattle)
                {
                    isCoopPlayingSkill = false;
                }
                MakeSkillBalloon();
                state = 65536;
                goto case 65536;
            }
            break;
        // Kizuna start mirrors the skill start but uses the kizuna cut-in and marks the kizuna
        // effect as not yet ended.
        case 1114112:
            v_pos = Vector3.zero;
            TweenUtil.ScaleTo(gameObject, new Vector3(1.4f, 1.4f, 1.0f), iTween.EaseType.easeOutQuad, iTween.LoopType.none, 0.3f, "OnTweenMoveFined");
            changeAnime("M_DROPICON_ATTACK", 1, true);
            DeactiveSkillBalloon();
            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_KIZUNAWAZA_MOTION", 2);
            mKizunaSkillCutinEffect = AdvKizunaSkillCutinEffect.Make(mPuzzleManager.mGameStatePuzzle.mRoot, "kizunaskillcutin", AdvKizunaSkillCutinEffect.KIND.NORMAL, character, Vector3.zero, 50, false);
            mPuzzleManager.SetFadeFilterOverTiles();
            isKizunaSkillEffectEnd = false;
            state = 1122304;
            goto case 1122304;
        // This state destroys the finished cut-in object itself and nulls the field, unlike the
        // skill cut-in, which clears its field through a callback.
        case 1122304:
            if (mKizunaSkillCutinEffect.IsFinised == true)
            {
                GameMain.SafeDestroy(mKizunaSkillCutinEffect.gameObject);
                mKizunaSkillCutinEffect = null;
                mPuzzleManager.OpenFadeFilterOverTiles();
                if (PhotonManager.Instance.RPP.mCurrentReactiveState.Value == PHOTON_STATE.COOP_BATTLE)
                {
                    PhotonManager.Instance.KizunaSkillCutin(character.Data.id, PhotonManager.Instance.RPP.mMineCoopPlayer.mPhotonPlayer.ID, character.useKizunaSkillData.name);
                }
                state = 1122560;
                goto case 1122560;
            }
            break;
        // State advances here without a jump, so the next kizuna stage begins on a later frame.
        case 1122560:
            if (moving == false)
            {
                SingletonMonoBehaviour<GameMain>.Instance.mPuzzleRecord_KizunawazaCount++;
                InitSkillUpdate(Def.SkillKind.KIZUNA);
                state = KSU_EFFECT_WAIT;
            }
            break;
        // Takes no action while state holds this value.
        case 1122640:
            break;
        // On completion, charge is spent, the kizuna target is cleared through EndAttackKizuna,
        // and isKizunaSkillEffectEnd is raised.
        case 1122816:
            if (SkillUpdate(Def.SkillKind.KIZUNA) == true)
            {
                character.turnChargeCount = 0;
                character.comboAdjust = 0;
                TweenUtil.ScaleTo(gameObject, new Vector3(1.0f, 1.0f, 1.0f), iTween.EaseType.easeOutQuad, iTween.LoopType.none, 0.3f, "OnTweenMoveFined");
                moving = true;
                EndAttackKizuna();
                changeAnime(GetWaitAnimeKey(), 0, true);
                isKizunaSkillEffectEnd = true;
                state = 1126400;
                goto case 1126400;
            }
            break;
        case 1126400:
            if (moving == false)
            {
                MakeSkillBalloon();
                state = 65536;
                goto case 65536;
            }
            break;
        // Support skill start: there is no scale-up tween here, only the sound and the fade filter
        // over the tiles.
        case 1179648:
            if (PhotonManager.Instance.RPP.mIsCoopBattle)
            {
                isCoopPlayingSkill = true;
            }
            v_pos = Vector3.zero;
            BIJNGUIImage image = ResourceManager.LoadImage("GUTSP_COMMON").Image;
            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_SKILL_START", 2);
            mPuzzleManager.SetFadeFilterOverTiles();
            state = 1187840;
            goto case 1187840;
        // Proceeds at once when mSupportSkillCutinEffect is null.
        case 1187840:
            if (mSupportSkillCutinEffect == null || mSupportSkillCutinEffect.IsFinished == true)
            {
                mPuzzleManager.OpenFadeFilterOverTiles();
                state = 1188096;
                goto case 1188096;
            }
            break;
        case 1188096:
            if (moving == false)
            {
                InitSkillUpdate(Def.SkillKind.SKILL);
                state = 1188352;
                goto case 1188352;
            }
            break;
        // Polls the action chosen by DoSupportSkill until it reports completion, then follows the
        // same co-op and shrink steps as the active skill.
        case 1188352:
            if (mSupportSkillUpdateAction.Update() == true)
            {
                if (PhotonManager.Instance.RPP.mCurrentReactiveState.Value == PHOTON_STATE.COOP_BATTLE)
                {
                    (mPuzzleManager as CoopPuzzleManager).AddSkillCount();
                    PhotonManager.Instance.SkillCutin(character.Data.id, PhotonManager.Instance.RPP.mMineCoopPlayer.mPhotonPlayer.ID, mSkillData.name);
                }
                TweenUtil.ScaleTo(gameObject, new Vector3(1.0f, 1.0f, 1.0f), iTween.EaseType.easeOutQuad, iTween.LoopType.none, 0.3f, "OnTweenMoveFined");
                moving = true;
                EndAttackSkill();
                changeAnime(GetWaitAnimeKey(), 0, true);
                state = 1191936;
                goto case 1191936;
            }
            break;
        // The finish callback is invoked once and then nulled, and mIsSupportSkill is cleared so
        // idle will not dispatch this skill again.
        case 1191936:
            if (moving == false)
            {
                if (mOnFinishedSupportSkillCallback != null)
                {
                    mOnFinishedSupportSkillCallback();
                }
                mOnFinishedSupportSkillCallback = null;
                mIsSupportSkill = false;
                if (PhotonManager.Instance.RPP.mIsCoopBattle)
                {
                    isCoopPlayingSkill = false;
                }
                MakeSkillBalloon();
                state = 65536;
                goto case 65536;
            }
            break;
        // Unique skill start follows the support-skill path step for step, with its own flag and
        // cut-in field.
        case 1310720:
            if (PhotonManager.Instance.RPP.mIsCoopBattle)
            {
                isCoopPlayingSkill = true;
            }
            v_pos = Vector3.zero;
            BIJNGUIImage uniqueImage = ResourceManager.LoadImage("GUTSP_COMMON").Image;
            SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_SKILL_START", 2);
            mPuzzleManager.SetFadeFilterOverTiles();
            state = 1318912;
            goto case 1318912;
        case 1318912:
            if (mUniqueSkillCutinEffect == null || mUniqueSkillCutinEffect.IsFinished == true)
            {
                mPuzzleManager.OpenFadeFilterOverTiles();
                state = 1319168;
                goto case 1319168;
            }
            break;
        case 1319168:
            if (moving == false)
            {
                InitSkillUpdate(Def.SkillKind.SKILL);
                state = 1319424;
                goto case 1319424;
            }
            break;
        // mSupportSkillUpdateAction was pointed at the unique skill's action by DoUniqueSkill, so
        // the same field drives both paths.
        case 1319424:
            if (mSupportSkillUpdateAction.Update() == true)
            {
                if (PhotonManager.Instance.RPP.mCurrentReactiveState.Value == PHOTON_STATE.COOP_BATTLE)
                {
                    (mPuzzleManager as CoopPuzzleManager).AddSkillCount();
                    PhotonManager.Instance.SkillCutin(character.Data.id, PhotonManager.Instance.RPP.mMineCoopPlayer.mPhotonPlayer.ID, mSkillData.name);
                }
                TweenUtil.ScaleTo(gameObject, new Vector3(1.0f, 1.0f, 1.0f), iTween.EaseType.easeOutQuad, iTween.LoopType.none, 0.3f, "OnTweenMoveFined");
                moving = true;
                EndAttackSkill();
                changeAnime(GetWaitAnimeKey(), 0, true);
                state = 1323008;
                goto case 1323008;
            }
            break;
        // Clears mIsUniqueSkill and the shared finish callback before returning to idle.
        case 1323008:
            if (moving == false)
            {
                if (mOnFinishedSupportSkillCallback != null)
                {
                    mOnFinishedSupportSkillCallback();
                }
                mOnFinishedSupportSkillCallback = null;
                mIsUniqueSkill = false;
                if (PhotonManager.Instance.RPP.mIsCoopBattle)
                {
                    isCoopPlayingSkill = false;
                }
                MakeSkillBalloon();
                state = 65536;
                goto case 65536;
            }
            break;
        // Reached from idle while moving is set: hides the skill balloon until movement ends, then
        // rebuilds it.
        case 2097152:
            SetEnableSkillBalloon(false);
            state = 2101248;
            goto case 2101248;
        case 2101248:
            if (moving == false)
            {
                MakeSkillBalloon();
                state = 65536;
                goto case 65536;
            }
            break;
        // Defeat waits until the damage color fade and the shake have both finished, so the down
        // animation does not overlap the hit reaction.
        case 15728640:
            if (damageColorTime <= 0.0f && shakeFlag == false)
            {
                state = 15732736;
                goto case 15732736;
            }
            break;
        // Sets a one-second hold, plays the down animation, and wipes all status, boost display
        // and charge.
        case 15732736:
            mTime = 1.0f;
            SetDeadEffect();
            changeAnime("M_DROPICON_DOWN", 1, true);
            character.ClearAllStatus();
            UpdateBadStatus();
            UpdateSkillBoostUpDown();
            EraseChargePerNum();
            character.turnChargeCount = 0;
            character.comboAdjust = 0;
            state = 15736832;
            goto case 15736832;
        // Reapplies the down animation whenever something else has replaced it during the hold.
        case 15736832:
            if (mLastAnimeKey != "M_DROPICON_DOWN")
            {
                changeAnime("M_DROPICON_DOWN", 1, true);
            }
            mTime -= Time.deltaTime;
            if (mTime <= 0.0f)
            {
                state = 15740928;
                goto case 15740928;
            }
            break;
        // When the character is no longer dead it returns to the wait animation and idle; when
        // still dead but holding a kizuna target it goes into the kizuna start; otherwise it stays
        // here.
        case 15740928:
            if (mLastAnimeKey != "M_DROPICON_DOWN")
            {
                changeAnime("M_DROPICON_DOWN", 1, true);
            }
            if (character.dead == false)
            {
                changeAnime(GetWaitAnimeKey(), 0, false);
                TweenUtil.ScaleTo(gameObject, new Vector3(1.0f, 1.0f, 1.0f), iTween.EaseType.easeOutQuad, iTween.LoopType.none, 0.3f, "OnTweenMoveFined");
                moving = true;
                state = 15794176;
                goto case 15794176;
            }
            else if (mKizunaSkillTarget != null)
            {
                state = SU_ATTACK_HITRATED;
                goto case 1114112;
            }
            break;
        case 15794176:
            if (moving == false)
            {
                MakeSkillBalloon();
                state = 65536;
                goto case 65536;
            }
            break;
        }
        // These run every frame after the switch, whatever the state.
        UpdateSkillGauge();
        DamageColorWait();
        UpdateGoodStatusIcon();
        UpdateBadStatusIcon();
    }
    /// <summary>
    /// Builds the normal-attack plan against one enemy. The miss and sabotage rolls are
    /// independent, so both can be set; either one zeroes the damage value.
    /// </summary>
    public AttackPlan MakeAttackPlan(AdvEnemyInstance _tg)
    {
        AttackPlan ap = new AttackPlan();
        // Random.Range with int arguments returns 0 to 99, so < 50 is a 50 percent chance.
        if (character.CheckBadStatus(AdvCharacter.BadStatus.BLINDNESS) && UnityEngine.Random.Range(0, 100) < 50)
        {
            ap.miss = true;
        }
        if (character.CheckBadStatus(AdvCharacter.BadStatus.COLD) || character.CheckBadStatus(AdvCharacter.BadStatus.HEAT))
        {
            if (UnityEngine.Random.Range(0, 100) < 50)
            {
                ap.sabotage = true;
            }
        }
        // mPer keeps the raw combo charge, while the damage uses that charge scaled by the
        // attack's Atk percent, as in UD_Normal's idle display.
        int chargePer = AdvPuzzleUtil.CalChargePer(character.turnChargeCount, character.comboAdjust);
        ap.mDamage = GetStrikeDamage(GetAtk(), character.useAttackData.element, AdvPuzzleUtil.CalChargePer(character.turnChargeCount, character.comboAdjust) * (character.useAttackData.Atk / 100.0f), _tg.GetElementPer(character.useAttackData.element), _tg.GetDef(), 1.0f);
        if (ap.miss == true || ap.sabotage == true)
        {
            ap.mDamage.value = 0;
        }
        ap.mAttacker = this;
        ap.mAttakTarget = _tg;
        ap.mPer = chargePer;
        return ap;
    }
    /// <summary>
    /// Gets the base damage from AdvDamageUtil, then adds the character's passive damage percent of
    /// it; e.g. 1000 damage with a passive of 20 adds 200. A zero or negative passive adds nothing.
    /// </summary>
    public AdvDamage GetStrikeDamage(float _srcatk, Element.ELEMENT _srcelement, float _srcper, float _elementPer, float _tgdef, float _killerPer, bool _enemyAttack = false, bool isSkill_ = false, bool _isKizuna = false)
    {
        // The passive elemental attack boost applies only to non-kizuna skill damage.
        if (!_isKizuna && isSkill_)
        {
            _srcatk = AddPassiveSElementAtkValue(_srcatk, _srcelement);
        }
        var dmg = AdvDamageUtil.GetStrikeDamage(_srcatk, _srcelement, _srcper, _elementPer, _tgdef, _killerPer, _enemyAttack, isSkill_, _isKizuna);
        float passive = this.character.GetPassiveSDamage();
        float add = dmg.value * (passive / 100.0f);
        if (add > 0)
        {
            dmg.AddDamage(add);
        }
        return dmg;
    }

    /// <summary>
    /// Adds the passive element percent of the attack plus the manager's in-active-skill bonus;
    /// e.g. attack 500 with 10 percent gives 50 plus that bonus.
    /// </summary>
    private float AddPassiveSElementAtkValue(float _srcatk, Element.ELEMENT _srcelement)
    {
        int per = this.character.GetPassiveSSkillElementAttackPer(_srcelement);
        float element = _srcatk * (per / 100.0f);
        element += this.mPuzzleManager.GetPassiveSSkillAttackParameter_InActiveSKill(_srcatk, _srcelement);
        return _srcatk + element;
    }
    /// <summary>
    /// Storing the plan is enough to start the attack: UD_Normal's idle state dispatches on
    /// mAttackPlan.
    /// </summary>
    public void SetAttack(AttackPlan _ap)
    {
        mAttackPlan = _ap;
        attaking = true;
    }
    /// <summary>
    /// UD_Normal dispatches on mSkillTarget being non-null; the target list and array index are
    /// stored for the skill update to use.
    /// </summary>
    public void SetSkill(AdvEnemyInstance _tg, int _skillarridx, List<AdvCharacterInstance> _skilltgcharlist = null)
    {
        mSkillTarget = _tg;
        mSkillTargetCharacterList = _skilltgcharlist;
        attaking = true;
        skilling = true;
        mSkillArrIndex = _skillarridx;
    }
    /// <summary>
    /// Does nothing when the character has no support skill data. The update action is created once
    /// and reused, then placed in the shared mSupportSkillUpdateAction field that UD_Normal polls.
    /// </summary>
    public void DoSupportSkill(Action callback_ = null)
    {
        //スキル無し
        if (!this.character.CheckIsExistSupportSkillData())
        {
            return;
        }
        if (this.mSupportOtomonSkillUpdateAction == null)
        {
            this.mSupportOtomonSkillUpdateAction = new SupportSkillUpdateAction(this, SingletonMonoBehaviour<GameMain>.Instance.mAdvSaveData, this.mPuzzleManager);
        }
        this.mSupportSkillUpdateAction = this.mSupportOtomonSkillUpdateAction;
        this.mSupportSkillUpdateAction.SkillSetUp();
        this.mIsSupportSkill = true;
        this.mOnFinishedSupportSkillCallback = callback_;
        this.skilling = true;
    }
    /// <summary>
    /// Same as DoSupportSkill but for unique skill data, using its own cached action and the
    /// mIsUniqueSkill flag; both share the finish-callback field.
    /// </summary>
    public void DoUniqueSkill(Action callback_ = null)
    {
        //スキル無し
        if (!this.character.CheckIsExistUniqueSkillData())
        {
            return;
        }
        if (this.mUniqueSkillUpdateAction == null)
        {
            this.mUniqueSkillUpdateAction = new SupportSkillUpdateAction(this, SingletonMonoBehaviour<GameMain>.Instance.mAdvSaveData, this.mPuzzleManager);
        }
        this.mSupportSkillUpdateAction = this.mUniqueSkillUpdateAction;
        this.mSupportSkillUpdateAction.SkillSetUp();
        this.mIsUniqueSkill = true;
        this.mOnFinishedSupportSkillCallback = callback_;
        this.skilling = true;
    }
    /// <summary>
    /// Plays the boost sound and a one-shot up animation just in front of the icon, at _zpos minus
    /// 1.1.
    /// </summary>
    public void ShowSupportSkillEffectImmediately()
    {
        SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1307");
        Util.CreateOneShotAnime("UpAnime", "UP_EFFECT", base.gameObject, new Vector3(0, 0, _zpos - 1.1f), Vector3.one, 0.0f, 0.0f, true, null);
    }
    /// <summary>
    /// Returns without effect when the character has no unique skill data.
    /// </summary>
    public void ShowUniqueSkillEffectImmediately()
    {
        if (!character.CheckIsExistUniqueSkillData())
        {
            return;
        }
        SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_GUTSP_1307");
        Util.CreateOneShotAnime("UpAnime", "UP_EFFECT", base.gameObject, new Vector3(0, 0, _zpos - 1.1f), Vector3.one, 0.0f, 0.0f, true, null);
    }
    /// <summary>
    /// Converts up to num random colored tiles into the given special form and counts each
    /// conversion.
    /// </summary>
    public void ExecCreateSpecialPuzzlePiece(Def.TILE_FORM form = Def.TILE_FORM.WAVE_H, int num = 0)
    {
        PuzzleTile[] tiles = mPuzzleManager.GetRandomColorTiles(true, false);
        if (tiles.Length <= 0)
        {
            return;
        }
        SingletonMonoBehaviour<GameMain>.Instance.PlaySe("SE_PRESENTBOX");
        // With more tiles than num, num tiles change; otherwise one fewer than the tile count
        // does. E.g. 5 tiles with num 3 gives 3, with num 5 gives 4, and the default num 0 gives
        // 0.
        int count = tiles.Length - 1;
        if (tiles.Length > num)
        {
            count = num;
        }
        for (int i = 0, max = count; i < max; ++i)
        {
            tiles[i].ChangeForm(tiles[i].Kind, form);
            SingletonMonoBehaviour<GameMain>.Instance.PuzzleRecord_CreatedSpecialPieces_Inc(form);
        }
    }
    /// <summary>
    /// Only the active-skill cut-in is flagged to skip; the other cut-ins are not touched here.
    /// </summary>
    public void SkillEffectSkipReq()
    {
        if (mSkillCutinEffect != null)
        {
            mSkillCutinEffect.skipReq = true;
        }
    }
    /// <summary>
    /// UD_Normal picks this up from idle after normal attacks and active skills, since those are
    /// checked first.
    /// </summary>
    public void SetKizunaSkill(AdvEnemyInstance _tg)
    {
        mKizunaSkillTarget = _tg;
        attaking = true;
        skilling = true;
    }
    /// <summary>
    /// Releases the normal-attack plan and both flags; skill and kizuna targets are left in place.
    /// </summary>
    public void EndAttack()
    {
        mAttackPlan = null;
        attaking = false;
        skilling = false;
    }
    /// <summary>
    /// Also clears mSkillTarget so idle will not start the same active skill again.
    /// </summary>
    public void EndAttackSkill()
    {
        mAttackPlan = null;
        mSkillTarget = null;
        attaking = false;
        skilling = false;
    }
    /// <summary>
    /// Also clears mKizunaSkillTarget so idle will not start the kizuna again.
    /// </summary>
    public void EndAttackKizuna()
    {
        mAttackPlan = null;
        mKizunaSkillTarget = null;
        attaking = false;
        skilling = false;
    }
    public bool IsAttaking()
    {
        return attaking;
    }
    /// <summary>
    /// UD_Normal's idle state starts the recovery sequence when it sees this flag.
    /// </summary>
    public void ExeRecover()
    {
        recovering = true;
    }
    public bool IsRecovering()
    {
        return recovering;
    }
    /// <summary>
    /// Releases UD_Normal's post-recovery hold so the icon can return to idle.
    /// </summary>
    public void EndRecoverAfterWait()
    {
        recoverafterwait = false;
    }
    public void ClearWhenWaveWin()
    {
        EndAttack();
        character.ClearWhenWaveWin();
    }
    public void ClearWhenMyTurnEnd()
    {
        EraseChargePerNum();
        EraseRecoverNum();
        EndAttack();
        character.ClearWhenMyTurnEnd();
    }
    /// <summary>
    /// Clears only bad statuses and restores the wait animation only if one is already playing, so
    /// attack or down animations keep running.
    /// </summary>
    public void ClearWhenFever()
    {
        character.ClearAllBadStatus();
        UpdateBadStatus();
        UpdateSkillBoostUpDown();
        if (CheckWaitAnime() == true)
        {
            changeAnime(GetWaitAnimeKey(), 0, false);
        }
    }
    public void ClearWhenContinue()
    {
        character.ClearAllBadStatus();
        UpdateBadStatus();
        UpdateSkillBoostUpDown();
        if (CheckWaitAnime() == true)
        {
            changeAnime(GetWaitAnimeKey(), 0, false);
        }
    }
    public void ClearWhenStageStart()
    {
        character.ClearWhenStageStart();
    }
    public void ClearWhenPuzzleFinished()
    {
        character.ClearWhenPuzzleFinished();
    }
    public void ColorChange(Color _color)
    {
        mFrameSprite.Color = _color;
    }
    /// <summary>
    /// Restarts the shake from the base position and clamps the count into the table; e.g. with 8
    /// entries a request of 10 becomes 7.
    /// </summary>
    public void SetShake(int _cnt)
    {
        _pos = basePos;
        if (shakeXYTbl.Length <= _cnt)
        {
            _cnt = shakeXYTbl.Length - 1;
        }
        shakeCnt = _cnt;
        shakeFlag = true;
        shakeBasePos = _pos;
    }
    /// <summary>
    /// Turns the frame red for 0.25 seconds and shakes it. damageVColor is the per-frame step back
    /// toward white: red needs none, while green and blue each need 1 split over the frame count
    /// damageColorTime / TG_FRAME_TIME.
    /// </summary>
    public void SetDamageEffect()
    {
        SetShake(10);
        damageColorTime = (0.25f);
        damageColor = new Color(1.0f, 0.0f, 0.0f);
        damageRetColor = mEggFrameBaseColor;
        float difr = (1) - damageColor.r;
        float difg = (1) - damageColor.g;
        float difb = (1) - damageColor.b;
        damageVColor = new Color(difr / (damageColorTime / Def.TG_FRAME_TIME), difg / (damageColorTime / Def.TG_FRAME_TIME), difb / (damageColorTime / Def.TG_FRAME_TIME));
        ColorChange(damageColor);
        changeAnime("M_DROPICON_DAMAGE", 1, true, OnDamageAnimeFinished);
    }
}

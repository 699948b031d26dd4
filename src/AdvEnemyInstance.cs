/*
 * Chooses which characters an enemy attacks. For a single target it draws an index from
 * attackTargets, lets an avoid check drop the drawn character, draws again, then lets a focus
 * check redirect to the character with the highest focus ratio. VS mode draws through a weighted
 * table. Multi-target selection filters, shuffles and trims a copy.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class AdvEnemyInstance : SpeedTransformCompo
{
    /// <summary>
    /// 攻撃対象をランダムに返します。
    /// </summary>
    /// <returns>The random attack taget index.</returns>
    int GetSingleAttackTargetIndex()
    {
        int ret = 0;
        // This is the same list object as attackTargets, so the avoid step's removal also removes
        // the character from attackTargets.
        var lotAttackTargets = attackTargets;

        if (lotAttackTargets == null)
            return ret;

        if (GameMain.Instance.IsVSMode)
        {
            ret = GetVSAttackTagetIndex(lotAttackTargets);
            lotAttackTargets = GetAttackTargetListByAvoidTargetSkill(ret, lotAttackTargets);
            ret = GetVSAttackTagetIndex(lotAttackTargets);
            ret = ChangeAttackTargetIndexByFocusTargetSkill(ret, lotAttackTargets);
        }
        else
        {
            ret = GetRandomAttackTagetIndex(lotAttackTargets);
            lotAttackTargets = GetAttackTargetListByAvoidTargetSkill(ret, lotAttackTargets);
            ret = GetRandomAttackTagetIndex(lotAttackTargets);
            ret = ChangeAttackTargetIndexByFocusTargetSkill(ret, lotAttackTargets);
        }

        return ret;
    }

    int ChangeAttackTargetIndexByFocusTargetSkill(int targetIndex, List<AdvCharacterInstance> lotAttackTargets)
    {
        int defaultTargetIndex = targetIndex;

        // Only a strictly higher ratio replaces the pick, so ties keep the earliest highest entry
        // and the drawn target stays when nothing beats it.
        for(int i = 0, cnt = lotAttackTargets.Count; i < cnt; i++)
            if (lotAttackTargets[i].GetFocusAttackTargetRatio() > lotAttackTargets[defaultTargetIndex].GetFocusAttackTargetRatio())
                defaultTargetIndex = i;

        // The redirect also needs the focus check to pass; otherwise the drawn index stands.
        if(defaultTargetIndex != targetIndex)
            if (lotAttackTargets[defaultTargetIndex].CheckFocusAttackTarget())
                targetIndex = defaultTargetIndex;

        return targetIndex;
    }

    List<AdvCharacterInstance> GetAttackTargetListByAvoidTargetSkill(int targetIndex, List<AdvCharacterInstance> lotAttackTargets)
    {
        if(lotAttackTargets[targetIndex].CheckAvoidAttackTarget())
            lotAttackTargets.Remove(lotAttackTargets[targetIndex]);
		return lotAttackTargets;
    }

    /// <summary>
    /// 攻撃対象をランダムに返します。
    /// </summary>
    /// <returns>The random attack targets.</returns>
    List<AdvCharacterInstance> GetMultiAttackTargetIndex(int _num)
    {
        List<AdvCharacterInstance> lotAttackTargets = new List<AdvCharacterInstance>();
        int i;
        const int begin_index = 0;
        int target_count = attackTargets.Count;

        for (i = begin_index; i < target_count; ++i)
        {
            AdvCharacterInstance target = attackTargets[i];
            if (target != null && target.CanTargeted())
            {
                lotAttackTargets.Add(target);
            }
        }

        target_count = lotAttackTargets.Count;
        // Each position swaps with a random position anywhere in the list, including itself.
        for (i = begin_index; i < target_count; ++i)
        {
            //入れ替え
            AdvCharacterInstance instance = lotAttackTargets[i];
            int index = UnityEngine.Random.Range(0, target_count);
            lotAttackTargets[i] = lotAttackTargets[index];
            lotAttackTargets[index] = instance;
        }

        List<AdvCharacterInstance> lot_attack_target2 = new List<AdvCharacterInstance>();
        // Takes the first _num shuffled entries, or all of them if fewer exist; _num of zero or
        // less gives an empty list.
        for (i = 0; i < target_count; ++i)
        {
            if (i >= _num)
            {
                break;
            }
            lot_attack_target2.Add(lotAttackTargets[i]);
        }

        return lot_attack_target2;
    }

    int GetRandomAttackTagetIndex(List<AdvCharacterInstance> lotAttackTargets)
    {
        if(lotAttackTargets == null)
            return 0;

        // In total-HP mode the first entry is always chosen without a draw.
        if (GameMain.Instance.IsTotalHPMode)
            return 0;

        return UnityEngine.Random.Range(0, lotAttackTargets.Count);
    }

    int GetVSAttackTagetIndex(List<AdvCharacterInstance> lotAttackTargets)
    {
        if (lotAttackTargets == null)
            return 0;

        var ret = new List<AdvCharacterInstance>();
        for (int i = 0, cnt = lotAttackTargets.Count; i < cnt; i++)
        {
            var ch = lotAttackTargets[i];
            // The original position is saved before filtering and sorting, so the result indexes
            // the caller's list rather than the sorted copy.
            ch.mSortWork = i;
            if (ch.CanTargeted())
            {
                ret.Add(ch);
            }
        }

        if (ret.Count <= 0)
        {
            return 0;
        }

        ret.Sort();

        // The table is selected by the number of eligible targets, and its entries are percentage
        // weights matched to sorted order.
        var table = tgRatioTable[ret.Count];
        float lot = UnityEngine.Random.Range(0.0f, 100.0f);
        int _t = 0;
        float sum = 0.0f;
        for (int i = 0, cnt = table.Length; i < cnt; i++)
        {
            if (table[i] == 0.0f)
            {
                //テーブル超えちゃった場合。基本ありえないはずだ
                BIJLog.E("テーブル超えちゃった場合。基本ありえないはずだ");
                // A zero weight ends the table early, so the previous slot is used.
                _t = i - 1;
                if (_t < 0)
                    _t = 0;
                break;
            }

            sum += table[i];
            // With weights 50, 30, 20 and a draw of 65, the sum 50 falls short and 80 reaches it,
            // so the second sorted target wins.
            if (lot <= sum)
            {
                _t = i;
                break;
            }
        }

        // If the walk lands past the eligible list, the first sorted target is used.
        if (_t >= ret.Count)
        {
            BIJLog.E("エラー。計算にバグあると思う");
            return ret[0].mSortWork;
        }

        return ret[_t].mSortWork;
    }
}

/*
 * Reports whether a character's running skill has met its finish condition: bond skills defer to
 * KizunaDamage, while others check the attack flag, a countdown timer, or both.
 */
using System;
using UnityEngine;

public partial class AdvCharacterInstance : PuzzleTileSpeedSsSprite, IComparable<AdvCharacterInstance>
{
    /**
    @brief 종료조건 체크

     @param[in] skillKind 스킬의 종류 Def.SkillKind
     @param[in] finishPattern 종료조건(체크 방법)
     @return 지정 조건을 확인한 결과
     */
    private bool CheckSkillUpdateFinish(Def.SkillKind skillKind, SkillFinishPattern finishPattern)
    {
        bool flg = false;

        if (skillKind == Def.SkillKind.KIZUNA)
        {   //  유대
            flg = KizunaDamage();
        }
        else
        {
            switch (finishPattern)
            {
                case SkillFinishPattern.CheckAttackSkilling:
                    if (mAttackSkilling == false) { flg = true; }
                    break;
                case SkillFinishPattern.CheckSkillTime:
                    // Each call subtracts frame time, so it should be called once per frame.
                    mSkillTime -= Time.deltaTime;
                    if (mSkillTime <= 0)
                    { flg = true; }
                    break;
                case SkillFinishPattern.CheckSkillTimeAttackSkilling:
                    mSkillTime -= Time.deltaTime;
                    // The timer alone is not enough; while still attacking, the skill continues
                    // past zero.
                    if (mSkillTime <= 0 && mAttackSkilling == false)
                    { flg = true; }
                    break;
            }
        }
        // Unlisted patterns leave flg false, so the skill never finishes here.
        return flg;
    }


}

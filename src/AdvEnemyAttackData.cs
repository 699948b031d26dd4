/*
 * Holds one attack record: an effect code, three integer effect slots, a damage scale, a turn
 * window, an element and particle effect ids. Records come from three sources: a server master
 * row, a character's plain attack data, or a character's kizuna or regular skill. For skills,
 * SetDataFromCharacter works in two stages. It first fills identity, damage and graphics from the
 * chosen skill source, then translates the AdvSkillData effect code into this class's
 * EFFECTIVETYPE and packs the numbered skill parameters into effectParams and the sp* fields. The
 * RESDATA_* enums name slot positions, and EffectiveTypeExchangeDict gives the target code for the
 * cases that look it up. The accessors at the end read the finished record.
 */
using System.Collections.Generic;

/// <summary>
/// Adds to the master-data attack record the fields that only skill-built attacks fill, plus lookup
/// and particle-key helpers. The constructors here write the inherited fields id, name, atkPer,
/// minTurn, maxTurn, effectiveType, effectParams, effectKind, effectIds and element. Their array
/// sizes come from the base class; the code here writes effectParams at positions 0 to 2 only, and
/// every constructor except the parameterless one sets all three.
/// </summary>
public class AdvEnemyAttackData : MD_Monster_Enemy_Attack
{
    /// <summary>
    /// Stored in the short field effectKind: PARTICLE is 0 and SSAX is 1. The plain-attack and
    /// skill constructors always pick PARTICLE. Only the server constructor can store another
    /// value, taken as a raw number from graphic_type.
    /// </summary>
    public enum EFFECTKIND
    {
        PARTICLE,
        SSAX,
    }

    /// <summary>
    /// Effect codes are kept in the short field effectiveType, and the EffectiveType property turns
    /// them back into this enum with a plain cast. Every value must therefore fit in a short, and
    /// it must stay stable once master data or SetDataFromCharacter produces it. The numbers are
    /// not contiguous, and the text order does not always follow them, so check for a free number
    /// before adding a member. C# accepts two members with one value without complaint, and such
    /// members could not be told apart after the round trip.
    /// </summary>
    public enum EFFECTIVETYPE
    {
        /// <summary>
        /// Codes 1 to 4 are the plain damage forms. SetDataFromCharacter targets ATTACK,
        /// ATTACK_MULTI and ATTACK_ALL. It also falls back to ATTACK for any skill code it has no
        /// case for, and for the damage-reduction skill codes whose effect it folds into atkPer.
        /// </summary>
        ATTACK = 1, //    通常攻撃(攻撃力に誤差)
        ATTACK_MULTI = 2, // 連続攻撃
        ATTACK_DIVIDE = 3, //    分割攻撃
        ATTACK_ALL = 4, //    全体攻撃
        HEAL = 10, //    回復
        HEAL_ALL = 11, //    回復・全員
        /// <summary>
        /// For the attack-up codes (30, 31, 34), SetDataFromCharacter stores skill parameter 1 plus
        /// 100 in slot 0. For the attack-down codes (35, 36) it stores 100 minus that parameter. In
        /// both groups slot 1 copies skill parameter 2.
        /// </summary>
        ATK_UP = 30, //    自身の攻撃力Up
        ATK_UP_ALL = 31, //    全体攻撃力Up
        ATK_UP_ALL_ATK_ALL = 34, //    全体Up・全体攻撃
        ATK_DOWN = 35, //    自身の攻撃力Down
        ATK_DOWN_ALL = 36, //    全体攻撃力Down

        /// <summary>
        /// Codes 40 to 61 are the self-targeted per-cent reductions. SP is listed between BURST
        /// (55) and SLEEP (56) but numbered 61, so text order and numeric order differ inside this
        /// run.
        /// </summary>
        ELEMENT_RESISTANCE_PER_DOWN_NONE = 40, //  自身の無属性耐性%減少
        ELEMENT_RESISTANCE_PER_DOWN_FIRE = 41, //  自身の火属性耐性%減少
        ELEMENT_RESISTANCE_PER_DOWN_WATER = 42, //  自身の水属性耐性%減少
        ELEMENT_RESISTANCE_PER_DOWN_THUNDER = 43, //  自身の雷属性耐性%減少
        ELEMENT_RESISTANCE_PER_DOWN_ICE = 44, //  自身の氷属性耐性%減少
        ELEMENT_RESISTANCE_PER_DOWN_DRAGON = 45, //  自身の龍属性耐性%減少
        BOARDGIMMICKSTATUS_RESISTANCE_PER_DOWN_ROCK = 46, //  自身の岩バッドステータス耐性%減少
        BOARDGIMMICKSTATUS_RESISTANCE_PER_DOWN_ICE = 47, //  自身の氷バッドステータス耐性%減少
        BOARDGIMMICKSTATUS_RESISTANCE_PER_DOWN_POISON = 48, //  自身の毒バッドステータス耐性%減少
        BOARDGIMMICKSTATUS_RESISTANCE_PER_DOWN_HARDPOISON = 49, //  自身の猛毒バッドステータス耐性%減少
        BOARDGIMMICKSTATUS_RESISTANCE_PER_DOWN_INSANITY = 50, //  自身の狂暴化バッドステータス耐性%減少
        BOARDGIMMICKSTATUS_RESISTANCE_PER_DOWN_ODOR = 51, //  自身の悪臭バッドステータス耐性%減少
        BOARDGIMMICKSTATUS_RESISTANCE_PER_DOWN_BURNS = 52, //  自身の火傷バッドステータス耐性%減少
        BOARDGIMMICKSTATUS_RESISTANCE_PER_DOWN_PARALYSIS = 53, //  自身の麻痺バッドステータス耐性%減少
        BOARDGIMMICKSTATUS_RESISTANCE_PER_DOWN_BLASTS = 54, //  自身の爆風バッドステータス耐性%減少
        BOARDGIMMICKSTATUS_RESISTANCE_PER_DOWN_BURST = 55, //  自身の破裂バッドステータス耐性%減少
        BOARDGIMMICKSTATUS_RESISTANCE_PER_DOWN_SP = 61, //  自身のSPバッドステータス耐性%減少
        BADSTATUS_RESISTANCE_PER_DOWN_SLEEP = 56, //  自身の睡眠耐性%減少
        BADSTATUS_RESISTANCE_PER_DOWN_SKILL_DISABLE = 57, //  自身のスキル封じ耐性%減少
        BADSTATUS_RESISTANCE_PER_DOWN_BLINDNESS = 58, //  自身の暗闇耐性%減少
        BADSTATUS_RESISTANCE_PER_DOWN_HEAT = 59, //  自身の暑さ耐性%減少
        BADSTATUS_RESISTANCE_PER_DOWN_COLD = 60, //  自身の寒さ耐性%減少

        /// <summary>
        /// Codes 62 to 83 are the party-wide per-cent reductions. Here SP takes 78, directly after
        /// BURST at 77. As a result, the sleep-to-cold entries sit 23 above their self
        /// counterparts, while the element and gimmick entries sit 22 above theirs.
        /// </summary>
        ELEMENT_RESISTANCE_PER_DOWN_ALL_NONE = 62, //  全体の無属性耐性%減少
        ELEMENT_RESISTANCE_PER_DOWN_ALL_FIRE = 63, //  全体の火属性耐性%減少
        ELEMENT_RESISTANCE_PER_DOWN_ALL_WATER = 64, //  全体の水属性耐性%減少
        ELEMENT_RESISTANCE_PER_DOWN_ALL_THUNDER = 65, //  全体の雷属性耐性%減少
        ELEMENT_RESISTANCE_PER_DOWN_ALL_ICE = 66, //  全体の氷属性耐性%減少
        ELEMENT_RESISTANCE_PER_DOWN_ALL_DRAGON = 67, //  全体の龍属性耐性%減少
        BOARDGIMMICKSTATUS_RESISTANCE_PER_DOWN_ALL_ROCK = 68, //  全体の岩バッドステータス耐性%減少
        BOARDGIMMICKSTATUS_RESISTANCE_PER_DOWN_ALL_ICE = 69, //  全体の氷バッドステータス耐性%減少
        BOARDGIMMICKSTATUS_RESISTANCE_PER_DOWN_ALL_POISON = 70, //  全体の毒バッドステータス耐性%減少
        BOARDGIMMICKSTATUS_RESISTANCE_PER_DOWN_ALL_HARDPOISON = 71, //  全体の猛毒バッドステータス耐性%減少
        BOARDGIMMICKSTATUS_RESISTANCE_PER_DOWN_ALL_INSANITY = 72, //  全体の狂暴化バッドステータス耐性%減少
        BOARDGIMMICKSTATUS_RESISTANCE_PER_DOWN_ALL_ODOR = 73, //  全体の悪臭バッドステータス耐性%減少
        BOARDGIMMICKSTATUS_RESISTANCE_PER_DOWN_ALL_BURNS = 74, //  全体の火傷バッドステータス耐性%減少
        BOARDGIMMICKSTATUS_RESISTANCE_PER_DOWN_ALL_PARALYSIS = 75, //  全体の麻痺バッドステータス耐性%減少
        BOARDGIMMICKSTATUS_RESISTANCE_PER_DOWN_ALL_BLASTS = 76, //  全体の爆風バッドステータス耐性%減少
        BOARDGIMMICKSTATUS_RESISTANCE_PER_DOWN_ALL_BURST = 77, //  全体の破裂バッドステータス耐性%減少
        BOARDGIMMICKSTATUS_RESISTANCE_PER_DOWN_ALL_SP = 78, //  全体のSPバッドステータス耐性%減少
        BADSTATUS_RESISTANCE_PER_DOWN_ALL_SLEEP = 79, //  全体の睡眠耐性%減少
        BADSTATUS_RESISTANCE_PER_DOWN_ALL_SKILL_DISABLE = 80, //  全体のスキル封じ耐性%減少
        BADSTATUS_RESISTANCE_PER_DOWN_ALL_BLINDNESS = 81, //  全体の暗闇耐性%減少
        BADSTATUS_RESISTANCE_PER_DOWN_ALL_HEAT = 82, //  全体の暑さ耐性%減少
        BADSTATUS_RESISTANCE_PER_DOWN_ALL_COLD = 83, //  全体の寒さ耐性%減少

        /// <summary>
        /// Codes 84 to 105 are the flat self reductions. SP (105) again comes after COLD (104)
        /// numerically, though it is listed before SLEEP. SetDataFromCharacter targets several of
        /// these, copying skill parameters 1 and 2 into slots 0 and 1.
        /// </summary>
        ELEMENT_RESISTANCE_DOWN_NONE = 84, //  自身の無属性耐性減少
        ELEMENT_RESISTANCE_DOWN_FIRE = 85, //  自身の火属性耐性減少
        ELEMENT_RESISTANCE_DOWN_WATER = 86, //  自身の水属性耐性減少
        ELEMENT_RESISTANCE_DOWN_THUNDER = 87, //  自身の雷属性耐性減少
        ELEMENT_RESISTANCE_DOWN_ICE = 88, //  自身の氷属性耐性減少
        ELEMENT_RESISTANCE_DOWN_DRAGON = 89, //  自身の龍属性耐性減少
        BOARDGIMMICKSTATUS_RESISTANCE_DOWN_ROCK = 90, //  自身の岩バッドステータス耐性減少
        BOARDGIMMICKSTATUS_RESISTANCE_DOWN_ICE = 91, //  自身の氷バッドステータス耐性減少
        BOARDGIMMICKSTATUS_RESISTANCE_DOWN_POISON = 92, //  自身の毒バッドステータス耐性減少
        BOARDGIMMICKSTATUS_RESISTANCE_DOWN_HARDPOISON = 93, //  自身の猛毒バッドステータス耐性減少
        BOARDGIMMICKSTATUS_RESISTANCE_DOWN_INSANITY = 94, //  自身の狂暴化バッドステータス耐性減少
        BOARDGIMMICKSTATUS_RESISTANCE_DOWN_ODOR = 95, //  自身の悪臭バッドステータス耐性減少
        BOARDGIMMICKSTATUS_RESISTANCE_DOWN_BURNS = 96, //  自身の火傷バッドステータス耐性減少
        BOARDGIMMICKSTATUS_RESISTANCE_DOWN_PARALYSIS = 97, //  自身の麻痺バッドステータス耐性減少
        BOARDGIMMICKSTATUS_RESISTANCE_DOWN_BLASTS = 98, //  自身の爆風バッドステータス耐性減少
        BOARDGIMMICKSTATUS_RESISTANCE_DOWN_BURST = 99, //  自身の破裂バッドステータス耐性減少
        /// <summary>
        /// The SP entry here takes 105 rather than continuing after BURST at 99, so the
        /// sleep-to-cold entries keep 100 to 104.
        /// </summary>
        BOARDGIMMICKSTATUS_RESISTANCE_DOWN_SP = 105, //  自身のSP（明鏡止水）バッドステータス耐性の減少
        BADSTATUS_RESISTANCE_DOWN_SLEEP = 100, //  自身の睡眠耐性減少
        BADSTATUS_RESISTANCE_DOWN_SKILL_DISABLE = 101, //  自身のスキル使用不可耐性減少
        BADSTATUS_RESISTANCE_DOWN_BLINDNESS = 102, //  自身の暗闇耐性減少
        BADSTATUS_RESISTANCE_DOWN_HEAT = 103, //  自身の暑さ耐性減少
        BADSTATUS_RESISTANCE_DOWN_COLD = 104, //  自身の寒さ耐性減少

        /// <summary>
        /// Codes 106 to 127 are the flat party-wide reductions, with SP at 127 after COLD at 126.
        /// Party-wide reduction skills convert into this range.
        /// </summary>
        ELEMENT_RESISTANCE_DOWN_ALL_NONE = 106, //  全体の無属性耐性減少
        ELEMENT_RESISTANCE_DOWN_ALL_FIRE = 107, //  全体の火属性耐性減少
        ELEMENT_RESISTANCE_DOWN_ALL_WATER = 108, //  全体の水属性耐性減少
        ELEMENT_RESISTANCE_DOWN_ALL_THUNDER = 109, //  全体の雷属性耐性減少
        ELEMENT_RESISTANCE_DOWN_ALL_ICE = 110, //  全体の氷属性耐性減少
        ELEMENT_RESISTANCE_DOWN_ALL_DRAGON = 111, //  全体の龍属性耐性減少
        BOARDGIMMICKSTATUS_RESISTANCE_DOWN_ALL_ROCK = 112, //  全体の岩バッドステータス耐性減少
        BOARDGIMMICKSTATUS_RESISTANCE_DOWN_ALL_ICE = 113, //  全体の氷バッドステータス耐性減少
        BOARDGIMMICKSTATUS_RESISTANCE_DOWN_ALL_POISON = 114, //  全体の毒バッドステータス耐性減少
        BOARDGIMMICKSTATUS_RESISTANCE_DOWN_ALL_HARDPOISON = 115, //  全体の猛毒バッドステータス耐性減少
        BOARDGIMMICKSTATUS_RESISTANCE_DOWN_ALL_INSANITY = 116, //  全体の狂暴化バッドステータス耐性減少
        BOARDGIMMICKSTATUS_RESISTANCE_DOWN_ALL_ODOR = 117, //  全体の悪臭バッドステータス耐性減少
        BOARDGIMMICKSTATUS_RESISTANCE_DOWN_ALL_BURNS = 118, //  全体の火傷バッドステータス耐性減少
        BOARDGIMMICKSTATUS_RESISTANCE_DOWN_ALL_PARALYSIS = 119, //  全体の麻痺バッドステータス耐性減少
        BOARDGIMMICKSTATUS_RESISTANCE_DOWN_ALL_BLASTS = 120, //  全体の爆風バッドステータス耐性減少
        BOARDGIMMICKSTATUS_RESISTANCE_DOWN_ALL_BURST = 121, //  全体の破裂バッドステータス耐性減少
        BOARDGIMMICKSTATUS_RESISTANCE_DOWN_ALL_SP = 127, //  全体の「SP（明鏡止水）」バッドステータス耐性減少
        BADSTATUS_RESISTANCE_DOWN_ALL_SLEEP = 122, //  全体の睡眠耐性減少
        BADSTATUS_RESISTANCE_DOWN_ALL_SKILL_DISABLE = 123, //  全体のスキル使用不可耐性減少
        BADSTATUS_RESISTANCE_DOWN_ALL_BLINDNESS = 124, //  全体の暗闇耐性減少
        BADSTATUS_RESISTANCE_DOWN_ALL_HEAT = 125, //  全体の暑さ耐性減少
        BADSTATUS_RESISTANCE_DOWN_ALL_COLD = 126, //  全体の寒さ耐性減少

        /// <summary>
        /// ALL_RESISTANCE_DOWN sits apart at 171. SetDataFromCharacter fills it like the individual
        /// reductions, with skill parameters 1 and 2 in slots 0 and 1.
        /// </summary>
        ALL_RESISTANCE_DOWN = 171,//  すべての耐性を減少させる

        /// <summary>
        /// Board-piece generators follow a fixed offset pattern. Each base code has an ATKALL
        /// variant 10 higher and an ATKDIVIDE variant 20 higher. For example, rock uses 1003, 1013
        /// and 1023, poison-or-swamp 1101, 1111 and 1121, and burns 1201, 1211 and 1221.
        /// </summary>
        BIRTH_RANDOM_ROCK = 1003, // 岩属性ピースを盤面のランダムな場所に生成
        BIRTH_RANDOM_ICE = 1004, // 氷属性ピースを盤面のランダムな場所に生成
        /// <summary>
        /// The skill conversion targets the two swamp codes with a fixed piece count of 5 or 10 in
        /// slot 0. The hit rate, turn count and damage go to spHitRate, spRecoverTurn and spDamage
        /// rather than to the slots.
        /// </summary>
        BIRTH_RANDOM_POISON_SWAMP01 = 1101, //  猛毒or沼ピースを盤面のランダムな場所に生成
        BIRTH_RANDOM_POISON_SWAMP02 = 1102, //  猛毒or沼ピースを盤面のランダムな場所に生成
        BIRTH_RANDOM_INSANITY = 1103, // 狂暴化ピースを盤面のランダムな場所に生成
        BIRTH_RANDOM_ODOR = 1104, //  悪臭ピースを盤面のランダムな場所に生成
        /// <summary>
        /// The skill conversion puts a piece count of 5 or 10 in slot 0 and a turn count rolled
        /// once at build time in slot 1 for each of these three piece codes.
        /// </summary>
        RANDOM_PIECE_BURNS = 1201,// 火傷ピースをランダム配置
        RANDOM_PIECE_PARALYSIS = 1202,// 麻痺ピースをランダム配置
        RANDOM_PIECE_BLASTS = 1203,// 爆風ピースをランダム配置

        BIRTH_RANDOM_ROCK_ATKALL = 1013, // 岩属性ピースを盤面のランダムな場所に生成（攻撃力上昇付き）
        BIRTH_RANDOM_ICE_ATKALL = 1014, //  氷属性ピースを盤面のランダムな場所に生成（攻撃力上昇付き）
        BIRTH_RANDOM_POISON_SWAMP01_ATKALL = 1111, //  猛毒or沼ピースを盤面のランダムな場所に生成（攻撃力上昇付き）
        BIRTH_RANDOM_POISON_SWAMP02_ATKALL = 1112, //  猛毒or沼ピースを盤面のランダムな場所に生成（攻撃力上昇付き）
        BIRTH_RANDOM_INSANITY_ATKALL = 1113, //  狂暴化ピースを盤面のランダムな場所に生成（攻撃力上昇付き）
        BIRTH_RANDOM_ODOR_ATKALL = 1114, //  悪臭ピースを盤面のランダムな場所に生成（攻撃力上昇付き）
        RANDOM_PIECE_BURNS_ATKALL = 1211,// 火傷ピースをランダム配置（攻撃力上昇付き）
        RANDOM_PIECE_PARALYSIS_ATKALL = 1212, // 麻痺ピースをランダム配置（攻撃力上昇付き）
        RANDOM_PIECE_BLASTS_ATKALL = 1213,// 爆風ピースをランダム配置（攻撃力上昇付き）

        BIRTH_RANDOM_ROCK_ATKDIVIDE = 1023, // 岩属性ピースを盤面のランダムな場所に生成（分割攻撃）
        BIRTH_RANDOM_ICE_ATKDIVIDE = 1024, //  氷属性ピースを盤面のランダムな場所に生成（分割攻撃）
        BIRTH_RANDOM_POISON_SWAMP01_ATKDIVIDE = 1121, //  猛毒or沼ピースを盤面のランダムな場所に生成（分割攻撃）
        BIRTH_RANDOM_POISON_SWAMP02_ATKDIVIDE = 1122, //  猛毒or沼ピースを盤面のランダムな場所に生成（分割攻撃）
        BIRTH_RANDOM_INSANITY_ATKDIVIDE = 1123, //  狂暴化ピースを盤面のランダムな場所に生成（分割攻撃）
        BIRTH_RANDOM_ODOR_ATKDIVIDE = 1124, //  悪臭ピースを盤面のランダムな場所に生成（分割攻撃）
        RANDOM_PIECE_BURNS_ATKDIVIDE = 1221,// 火傷ピースをランダム配置（分割攻撃）
        RANDOM_PIECE_PARALYSIS_ATKDIVIDE = 1222, // 麻痺ピースをランダム配置（分割攻撃）
        RANDOM_PIECE_BLASTS_ATKDIVIDE = 1223,// 爆風ピースをランダム配置（分割攻撃）

        /// <summary>
        /// Codes 1301 to 1304 are filled by the skill conversion with a count in slot 0 (1 or 5), a
        /// hit rate from skill parameter 1 in slot 1, and a turn count in slot 2. That is the
        /// member order of RESDATA_BADSTATUS_RANDOM.
        /// </summary>
        SLEEP_RANDOM = 1301,//  眠りにかかりやすくする
        SKILLDISABLE_RANDOM = 1302,//  スキル封じにかかりやすくする
        BLINDNESS = 1303,//  暗闇にかかりやすくする
        DOWN = 1304,//  盤面にダウンを付与する
        /// <summary>
        /// The status-inflicting attacks in the 2036 to 2047 run are reached from skills through
        /// EffectiveTypeExchangeDict. For the eight that SetDataFromCharacter handles, all three
        /// slots are zeroed, so only the code, the element and the damage scale carry the effect.
        /// </summary>
        ATTACK_KILLER_POSION = 2036,//  毒付与攻撃
        ATTACK_KILLER_HARD_POSION = 2037,//  猛毒付与攻撃
        ATTACK_KILLER_SLEEP = 2038,//  睡眠付与攻撃
        ATTACK_KILLER_PARALISYS = 2039,//  麻痺付与攻撃
        ATTACK_KILLER_BURN = 2040,//  火傷付与攻撃
        ATTACK_KILLER_TIMER_BOMB = 2041,//  爆風付与攻撃
        ATTACK_KILLER_SKILL_DISABLE = 2042,//  スキル封じ付与攻撃
        ATTACK_KILLER_BLINDNESS = 2043,//  暗闇付与攻撃
        ATTACK_KILLER_DOWN = 2046,//  ダウン付与攻撃
        ATTACK_KILLER_ATKDOWN = 2047,//  攻撃力ダウン付与攻撃

        //  4000番台は「スキル」専用のスキル
        RS_PLAYER_PER_UP_ELEMENT_NONE = 4000,//  自身の無属性スキルボトル上昇率を+x％
        /// <summary>
        /// The four runs of 22 codes in the 4000 block line up. Per-cent self starts at 4000,
        /// per-cent party at 4022, points self at 4044 and points party at 4066. The same stat
        /// therefore sits 22, 44 or 66 above its first-run entry; fire, for example, is 4001, 4023,
        /// 4045 and 4067.
        /// </summary>
        RS_PLAYER_PER_UP_ELEMENT_FIRE = 4001,//  自身の火ダメージ軽減を+x％
        RS_PLAYER_PER_UP_ELEMENT_WATER = 4002,//  自身の水ダメージ軽減を+x％
        RS_PLAYER_PER_UP_ELEMENT_THUNDER = 4003,//  自身の雷ダメージ軽減を+x％
        RS_PLAYER_PER_UP_ELEMENT_ICE = 4004,//  自身の氷ダメージ軽減を+x％
        RS_PLAYER_PER_UP_ELEMENT_DRAGON = 4005,//  自身の龍ダメージ軽減を+x％
        RS_PLAYER_PER_UP_BADSTATUS_ROCK = 4006,//  自身の岩ダメージ軽減を+x％
        RS_PLAYER_PER_UP_BADSTATUS_ICE = 4007,//  自身の氷ダメージ軽減を+x％
        RS_PLAYER_PER_UP_BADSTATUS_POISON = 4008,//  自身の毒軽減を+x％
        RS_PLAYER_PER_UP_BADSTATUS_HARDPOISON = 4009,//  自身の猛毒軽減を+x％
        RS_PLAYER_PER_UP_BADSTATUS_INSANITY = 4010,//  自身の狂暴化軽減を+x％
        RS_PLAYER_PER_UP_BADSTATUS_BADSMEEL = 4011,//  自身の悪臭軽減を+x％
        RS_PLAYER_PER_UP_BADSTATUS_BURN = 4012,//  自身の火傷軽減を+x％
        RS_PLAYER_PER_UP_BADSTATUS_PARALYSIS = 4013,//  自身の麻痺軽減を+x％
        RS_PLAYER_PER_UP_BADSTATUS_BLAST = 4014,//  自身の付風軽減を+x％
        RS_PLAYER_PER_UP_BADSTATUS_PAIN = 4015,//  自身の破裂軽減を+x％
        RS_PLAYER_PER_UP_BADSTATUS_SLEEP = 4016,//  自身の睡眠耐性を+x％
        RS_PLAYER_PER_UP_BADSTATUS_SKILLDISABLE = 4017,//  自身のスキル封じ耐性を+x％
        RS_PLAYER_PER_UP_BADSTATUS_BLINDNESS = 4018,//  自身の暗闇耐性を+x％
        RS_PLAYER_PER_UP_BADSTATUS_HEAT = 4019,//  自身の暑さ耐性を+x％
        RS_PLAYER_PER_UP_BADSTATUS_COLD = 4020,//  自身の寒さ耐性を+x％
        RS_PLAYER_PER_UP_ALL = 4021,//  自身の全ての耐性を+x％
        /// <summary>
        /// The party-wide per-cent run starts here. SetDataFromCharacter handles every code of this
        /// run and of the self run alike, copying skill parameters 1 and 2 into slots 0 and 1 with
        /// no offset.
        /// </summary>
        RS_PLAYER_PER_UP_ELEMENT_NONE_ALL = 4022,//  全ての無属性スキルボトル上昇率を+x％
        RS_PLAYER_PER_UP_ELEMENT_FIRE_ALL = 4023,//  全ての火ダメージ軽減を+x％
        RS_PLAYER_PER_UP_ELEMENT_WATER_ALL = 4024,//  全ての水ダメージ軽減を+x％
        RS_PLAYER_PER_UP_ELEMENT_THUNDER_ALL = 4025,//  全ての雷ダメージ軽減を+x％
        RS_PLAYER_PER_UP_ELEMENT_ICE_ALL = 4026,//  全ての氷ダメージ軽減を+x％
        RS_PLAYER_PER_UP_ELEMENT_DRAGON_ALL = 4027,//  全ての龍ダメージ軽減を+x％
        RS_PLAYER_PER_UP_BADSTATUS_ROCK_ALL = 4028,//  全ての岩ダメージ軽減を+x％
        RS_PLAYER_PER_UP_BADSTATUS_ICE_ALL = 4029,//  全ての氷ダメージ軽減を+x％
        RS_PLAYER_PER_UP_BADSTATUS_POISON_ALL = 4030,//  全ての毒軽減を+x％
        RS_PLAYER_PER_UP_BADSTATUS_HARDPOISON_ALL = 4031,//  全ての猛毒軽減を+x％
        RS_PLAYER_PER_UP_BADSTATUS_INSANITY_ALL = 4032,//  全ての狂暴化軽減を+x％
        RS_PLAYER_PER_UP_BADSTATUS_BADSMEEL_ALL = 4033,//  全ての悪臭軽減を+x％
        RS_PLAYER_PER_UP_BADSTATUS_BURN_ALL = 4034,//  全ての火傷軽減を+x％
        RS_PLAYER_PER_UP_BADSTATUS_PARALYSIS_ALL = 4035,//  全ての麻痺軽減を+x％
        RS_PLAYER_PER_UP_BADSTATUS_BLAST_ALL = 4036,//  全ての付風軽減を+x％
        RS_PLAYER_PER_UP_BADSTATUS_PAIN_ALL = 4037,//  全ての破裂軽減を+x％
        RS_PLAYER_PER_UP_BADSTATUS_SLEEP_ALL = 4038,//  全ての睡眠耐性を+x％
        RS_PLAYER_PER_UP_BADSTATUS_SKILLDISABLE_ALL = 4039,//  全てのスキル封じ耐性を+x％
        RS_PLAYER_PER_UP_BADSTATUS_BLINDNESS_ALL = 4040,//  全ての暗闇耐性を+x％
        RS_PLAYER_PER_UP_BADSTATUS_HEAT_ALL = 4041,//  全ての暑さ耐性を+x％
        RS_PLAYER_PER_UP_BADSTATUS_COLD_ALL = 4042,//  全ての寒さ耐性を+x％
        RS_PLAYER_PER_UP_ALL_ALL = 4043,//  全ての全ての耐性を+x％
        /// <summary>
        /// The point-based runs are filled by exactly the same parameter copy as the per-cent runs.
        /// Only the code itself tells a point amount from a per-cent amount.
        /// </summary>
        RS_PLAYER_UP_ELEMENT_NONE = 4044,//  自身の無属性スキルボトル上昇率を+xポイント
        RS_PLAYER_UP_ELEMENT_FIRE = 4045,//  自身の火ダメージ軽減を+xポイント
        RS_PLAYER_UP_ELEMENT_WATER = 4046,//  自身の水ダメージ軽減を+xポイント
        RS_PLAYER_UP_ELEMENT_THUNDER = 4047,//  自身の雷ダメージ軽減を+xポイント
        RS_PLAYER_UP_ELEMENT_ICE = 4048,//  自身の氷ダメージ軽減を+xポイント
        RS_PLAYER_UP_ELEMENT_DRAGON = 4049,//  自身の龍ダメージ軽減を+xポイント
        RS_PLAYER_UP_BADSTATUS_ROCK = 4050,//  自身の岩ダメージ軽減を+xポイント
        RS_PLAYER_UP_BADSTATUS_ICE = 4051,//  自身の氷ダメージ軽減を+xポイント
        RS_PLAYER_UP_BADSTATUS_POISON = 4052,//  自身の毒軽減を+xポイント
        RS_PLAYER_UP_BADSTATUS_HARDPOISON = 4053,//  自身の猛毒軽減を+xポイント
        RS_PLAYER_UP_BADSTATUS_INSANITY = 4054,//  自身の狂暴化軽減を+xポイント
        RS_PLAYER_UP_BADSTATUS_BADSMEEL = 4055,//  自身の悪臭軽減を+xポイント
        RS_PLAYER_UP_BADSTATUS_BURN = 4056,//  自身の火傷軽減を+xポイント
        RS_PLAYER_UP_BADSTATUS_PARALYSIS = 4057,//  自身の麻痺軽減を+xポイント
        RS_PLAYER_UP_BADSTATUS_BLAST = 4058,//  自身の付風軽減を+xポイント
        RS_PLAYER_UP_BADSTATUS_PAIN = 4059,//  自身の破裂軽減を+xポイント
        RS_PLAYER_UP_BADSTATUS_SLEEP = 4060,//  自身の睡眠耐性を+xポイント
        RS_PLAYER_UP_BADSTATUS_SKILLDISABLE = 4061,//  自身のスキル封じ耐性を+xポイント
        RS_PLAYER_UP_BADSTATUS_BLINDNESS = 4062,//  自身の暗闇耐性を+xポイント
        RS_PLAYER_UP_BADSTATUS_HEAT = 4063,//  自身の暑さ耐性を+xポイント
        RS_PLAYER_UP_BADSTATUS_COLD = 4064,//  自身の寒さ耐性を+xポイント
        RS_PLAYER_UP_ALL = 4065,//  味方の全ての耐性を+xポイント
        RS_PLAYER_UP_ELEMENT_NONE_ALL = 4066,//  全ての無属性スキルボトル上昇率を+xポイント
        RS_PLAYER_UP_ELEMENT_FIRE_ALL = 4067,//  全ての火ダメージ軽減を+xポイント
        RS_PLAYER_UP_ELEMENT_WATER_ALL = 4068,//  全ての水ダメージ軽減を+xポイント
        RS_PLAYER_UP_ELEMENT_THUNDER_ALL = 4069,//  全ての雷ダメージ軽減を+xポイント
        RS_PLAYER_UP_ELEMENT_ICE_ALL = 4070,//  全ての氷ダメージ軽減を+xポイント
        RS_PLAYER_UP_ELEMENT_DRAGON_ALL = 4071,//  全ての龍ダメージ軽減を+xポイント
        RS_PLAYER_UP_BADSTATUS_ROCK_ALL = 4072,//  全ての岩ダメージ軽減を+xポイント
        RS_PLAYER_UP_BADSTATUS_ICE_ALL = 4073,//  全ての氷ダメージ軽減を+xポイント
        RS_PLAYER_UP_BADSTATUS_POISON_ALL = 4074,//  全ての毒軽減を+xポイント
        RS_PLAYER_UP_BADSTATUS_HARDPOISON_ALL = 4075,//  全ての猛毒軽減を+xポイント
        RS_PLAYER_UP_BADSTATUS_INSANITY_ALL = 4076,//  全ての狂暴化軽減を+xポイント
        RS_PLAYER_UP_BADSTATUS_BADSMEEL_ALL = 4077,//  全ての悪臭軽減を+xポイント
        RS_PLAYER_UP_BADSTATUS_BURN_ALL = 4078,//  全ての火傷軽減を+xポイント
        RS_PLAYER_UP_BADSTATUS_PARALYSIS_ALL = 4079,//  全ての麻痺軽減を+xポイント
        RS_PLAYER_UP_BADSTATUS_BLAST_ALL = 4080,//  全ての付風軽減を+xポイント
        RS_PLAYER_UP_BADSTATUS_PAIN_ALL = 4081,//  全ての破裂軽減を+xポイント
        RS_PLAYER_UP_BADSTATUS_SLEEP_ALL = 4082,//  全ての睡眠耐性を+xポイント
        RS_PLAYER_UP_BADSTATUS_SKILLDISABLE_ALL = 4083,//  全てのスキル封じ耐性を+xポイント
        RS_PLAYER_UP_BADSTATUS_BLINDNESS_ALL = 4084,//  全ての暗闇耐性を+xポイント
        RS_PLAYER_UP_BADSTATUS_HEAT_ALL = 4085,//  全ての暑さ耐性を+xポイント
        RS_PLAYER_UP_BADSTATUS_COLD_ALL = 4086,//  全ての寒さ耐性を+xポイント
        RS_PLAYER_UP_ALL_ALL = 4087,//  自身の全ての全ての耐性を+xポイント

        /// <summary>
        /// Codes 4088 to 4107 are the targets for the remaining skill effects. The recover codes
        /// from 4096 on are also reached through EffectiveTypeExchangeDict, where several skill
        /// codes converge on one target.
        /// </summary>
        POISON01_PARALYSIS = 4088,//  毒沼 or 麻痺ピース生成
        /// <summary>
        /// A skill-built ABSORB carries skill parameters 1 and 2 in slots 0 and 1, the RECOVERRATE
        /// and LIMIT positions of RESDATA_ABSORB.
        /// </summary>
        ABSORB = 4089,//  吸収
        RECOVER_TURN_SELF = 4090,//  手番回復・自分
        RECOVER_TURN = 4091,//  手番回復・味方キャラランダム
        ATTACK_HITRATED = 4092,//  スペルキャスト成功率指定ダメージ
        RECOVER_DEAD_RATED = 4093,//  死亡確立指定蘇生
        RECOVER_DEAD = 4094,//  蘇生
        RECOVER_DEAD_ALL = 4095,//  蘇生・全員
        RECOVER_POISON = 4096,//  毒回復
        RECOVER_HARDPOISON = 4097,//  猛毒回復
        RECOVER_BURN = 4098,//  火傷回復
        RECOVER_PARALYSIS = 4099,//  麻痺回復
        RECOVER_BLAST = 4100,//  付風回復
        RECOVER_SLEEP = 4101,//  睡眠回復
        RECOVER_SKILLDISABLE = 4102,//  スキル封じ回復
        RECOVER_BLINDNESS = 4103,//  暗闇回復
        RECOVER_DOWN = 4104,//  ダウン回復
        ATK_UP_ALL_AND_RS_PLAYER_UP_ELEMENT_NONE_ALL = 4105,//  全体攻撃Up＋自身の無属性スキルボトル上昇率を+xポイント
        /// <summary>
        /// The skill conversion stores only one figure for this code: skill parameter 1 in slot 0,
        /// the SUCCESS_RATIO position of RESDATA_CANCEL_ALLSTATUS_UP.
        /// </summary>
        ATK_CANCEL_ALLSTATUS_UP = 4106,   //  全体のステータス上昇を消す 

        RS_PLAYER_UP_ALLELEMENT_ALL = 4107,//  全ての属性スキルボトル上昇率を+xポイント
    }

    /// <summary>
    /// Names slot positions in effectParams. Members count from 0, so NUM is slot 0 and R0 is slot
    /// 1, the indices GetResData takes. A skill-built ATTACK_MULTI fills only NUM, from skill
    /// parameter 1, and leaves R0 at 0.
    /// </summary>
    public enum RESDATA_ATTACK_MULTI
    {
        NUM,
        R0,
    }

    /// <summary>
    /// Only slot 0 is named. The skill conversion never targets ATTACK_DIVIDE, so only server rows
    /// can fill it.
    /// </summary>
    public enum RESDATA_ATTACK_DIVIDE
    {
        NUM,
    }

    /// <summary>
    /// A skill-built ATTACK_HITRATED puts skill parameter 1 in NUM (slot 0) and leaves MISSRATE
    /// (slot 1) at 0.
    /// </summary>
    public enum RESDATA_ATTACK_HITRATED
    {
        NUM,
        MISSRATE,
    }

    /// <summary>
    /// HEAL and HEAL_ALL built from a skill both put skill parameter 1 in VALUE (slot 0) and leave
    /// R0 (slot 1) at 0.
    /// </summary>
    public enum RESDATA_HEAL
    {
        VALUE,
        R0,
    }

    /// <summary>
    /// PER is slot 0 and RECOVERTURN slot 1, the same two-slot shape the attack-up and attack-down
    /// conversions fill.
    /// </summary>
    public enum RESDATA_POWERDOWN
    {
        PER,
        RECOVERTURN,
    }

    /// <summary>
    /// Two positions: NUM at slot 0 and ATK_DIVIDE_NUM at slot 1.
    /// </summary>
    public enum RESDATA_BIRTHGIMMICK
    {
        NUM,
        ATK_DIVIDE_NUM,
    }

    /// <summary>
    /// A skill-built POISON01_PARALYSIS sets NUM to 5 and leaves slot 1 at 0. It keeps its rolled
    /// turn count in spRecoverTurn instead of in the RECOVERTURN slot.
    /// </summary>
    public enum RESDATA_POISON_PARALYSIS
    {
        NUM,
        RECOVERTURN,
    }

    /// <summary>
    /// The skill conversion sets NUM to 5, or to 10 for the party-wide skill codes, and leaves R0
    /// at 0.
    /// </summary>
    public enum RESDATA_BIRTH_RANDOM_POISON_SWAMP
    {
        NUM,
        R0,
    }

    /// <summary>
    /// The only layout here that names all three slots: NUM 0, LEVEL 1, ATK_DIVIDE_NUM 2.
    /// </summary>
    public enum RESDATA_BIRTH_LEVELGIMMICK
    {
        NUM,
        LEVEL,
        ATK_DIVIDE_NUM,
    }

    /// <summary>
    /// Insanity, odor, burns and paralysis share this three-slot shape: NUM 0, RECOVERTURN 1,
    /// ATK_DIVIDE_NUM 2.
    /// </summary>
    public enum RESDATA_BIRTH_RANDOM_INSANITY
    {
        NUM,
        RECOVERTURN,
        ATK_DIVIDE_NUM,
    }

    public enum RESDATA_BIRTH_RANDOM_ODOR
    {
        NUM,
        RECOVERTURN,
        ATK_DIVIDE_NUM,
    }

    /// <summary>
    /// Skill-built burns and paralysis piece codes put the piece count (5, or 10 for the
    /// BIRTH_RANDOM_* skill codes) in NUM and the rolled turn count in RECOVERTURN. They leave
    /// ATK_DIVIDE_NUM at 0.
    /// </summary>
    public enum RESDATA_RANDOM_PIECE_BURNS
    {
        NUM,
        RECOVERTURN,
        ATK_DIVIDE_NUM,
    }

    public enum RESDATA_RANDOM_PIECE_PARALYSIS
    {
        NUM,
        RECOVERTURN,
        ATK_DIVIDE_NUM,
    }


    /// <summary>
    /// A skill-built RANDOM_PIECE_BLASTS writes its rolled turn count to slot 1, the position named
    /// DEFAULTCOUNT here.
    /// </summary>
    public enum RESDATA_RANDOM_PIECE_BLASTS
    {
        NUM,
        DEFAULTCOUNT,
    }

    /// <summary>
    /// Members 0, 1 and 2 are the count, hit-rate and turn slots filled by the sleep,
    /// skill-disable, blindness and down conversions.
    /// </summary>
    public enum RESDATA_BADSTATUS_RANDOM
    {
        NUM,
        HITRATE,
        RECOVERTURN,
    }

    /// <summary>
    /// The resistance layouts share one shape, slot 0 for PER and slot 1 for RECOVERTURN.
    /// SetDataFromCharacter fills both from skill parameters 1 and 2 for every resistance code it
    /// targets.
    /// </summary>
    public enum RESDATA_RESISTANCE_GIMMICKSTATUS_DOWN
    {
        PER,
        RECOVERTURN,
    }

    public enum RESDATA_RESISTANCE_BADSTATUS_DOWN
    {
        PER,
        RECOVERTURN,
    }

    public enum RESDATA_RESISTANCE_ELEMENT_DOWN
    {
        PER,
        RECOVERTURN,
    }

    public enum RESDATA_RESISTANCE_BADSTATUS_UP
    {
        PER,
        RECOVERTURN,
    }

    /// <summary>
    /// Single slot 0, filled from skill parameter 1 by the ATK_CANCEL_ALLSTATUS_UP conversion.
    /// </summary>
    public enum RESDATA_CANCEL_ALLSTATUS_UP
    {
        SUCCESS_RATIO,
    }

    /// <summary>
    /// VALUE is slot 0 and TURN slot 1, the two positions the RS_PLAYER_* conversions fill from
    /// skill parameters 1 and 2.
    /// </summary>
    public enum RESDATA_GOOD_STATUS
    {
        VALUE,
        TURN,
    }

    /// <summary>
    /// RECOVERRATE is slot 0 and LIMIT slot 1.
    /// </summary>
    public enum RESDATA_ABSORB
    {
        RECOVERRATE,
        LIMIT,
    }

    /// <summary>
    /// Slot 0 holds a count for the recover codes. The single sleep-style recovers write 1, and
    /// their _ALL forms write Constants.BATTLE_CHAR_NUM. The poison-style recovers write half of
    /// skill parameter 1, capped at that constant.
    /// </summary>
    public enum RESDATA_RECOVER_BADSTATUS
    {
        NUM,
    }

    /// <summary>
    /// RECOVERRATE is slot 0 and HPRATE slot 1, both copied from skill parameters 1 and 2.
    /// </summary>
    public enum RESDATA_RECOVER_DEAD_RATED
    {
        RECOVERRATE,
        HPRATE,
    }

    /// <summary>
    /// Only slot 0 is named. RECOVER_DEAD and RECOVER_DEAD_ALL both fill it from skill parameter 1.
    /// </summary>
    public enum RESDATA_RECOVER_DEAD
    {
        HPRATE,
    }

    /// <summary>
    /// Gives the target code for the SetDataFromCharacter cases that look it up rather than naming
    /// it. Most pairs keep the member name. ATTACK_KILLER_ATTACK_DOWN becomes
    /// ATTACK_KILLER_ATKDOWN, and each RECOVER_*_ALL key maps to the same code as its single form,
    /// so the party-wide reach survives only through the count the switch writes to slot 0. Reading
    /// a missing key throws KeyNotFoundException. A new switch case that indexes this table
    /// therefore needs its entry added here in the same change.
    /// </summary>
    public static Dictionary<AdvSkillData.EFFECTIVETYPE, EFFECTIVETYPE> EffectiveTypeExchangeDict = new Dictionary<AdvSkillData.EFFECTIVETYPE, EFFECTIVETYPE> {
        { AdvSkillData.EFFECTIVETYPE.ATTACK_KILLER_POSION , EFFECTIVETYPE.ATTACK_KILLER_POSION},
        { AdvSkillData.EFFECTIVETYPE.ATTACK_KILLER_HARD_POSION , EFFECTIVETYPE.ATTACK_KILLER_HARD_POSION},
        { AdvSkillData.EFFECTIVETYPE.ATTACK_KILLER_SLEEP , EFFECTIVETYPE.ATTACK_KILLER_SLEEP},
        { AdvSkillData.EFFECTIVETYPE.ATTACK_KILLER_PARALISYS , EFFECTIVETYPE.ATTACK_KILLER_PARALISYS},
        { AdvSkillData.EFFECTIVETYPE.ATTACK_KILLER_BURN , EFFECTIVETYPE.ATTACK_KILLER_BURN},
        { AdvSkillData.EFFECTIVETYPE.ATTACK_KILLER_TIMER_BOMB , EFFECTIVETYPE.ATTACK_KILLER_TIMER_BOMB},
        { AdvSkillData.EFFECTIVETYPE.ATTACK_KILLER_SKILL_DISABLE , EFFECTIVETYPE.ATTACK_KILLER_SKILL_DISABLE},
        { AdvSkillData.EFFECTIVETYPE.ATTACK_KILLER_BLINDNESS , EFFECTIVETYPE.ATTACK_KILLER_BLINDNESS},
        { AdvSkillData.EFFECTIVETYPE.ATTACK_KILLER_DOWN , EFFECTIVETYPE.ATTACK_KILLER_DOWN},
        { AdvSkillData.EFFECTIVETYPE.ATTACK_KILLER_ATTACK_DOWN , EFFECTIVETYPE.ATTACK_KILLER_ATKDOWN},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_NONE , EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_NONE},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_FIRE , EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_FIRE},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_WATER , EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_WATER},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_THUNDER , EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_THUNDER},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_ICE , EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_ICE},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_DRAGON , EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_DRAGON},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_ROCK , EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_ROCK},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_ICE , EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_ICE},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_POISON , EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_POISON},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_HARDPOISON , EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_HARDPOISON},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_INSANITY , EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_INSANITY},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_BADSMEEL , EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_BADSMEEL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_BURN , EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_BURN},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_PARALYSIS , EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_PARALYSIS},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_BLAST , EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_BLAST},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_PAIN , EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_PAIN},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_SLEEP , EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_SLEEP},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_SKILLDISABLE , EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_SKILLDISABLE},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_BLINDNESS , EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_BLINDNESS},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_HEAT , EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_HEAT},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_COLD , EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_COLD},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_ALL , EFFECTIVETYPE.RS_PLAYER_PER_UP_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_NONE_ALL , EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_NONE_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_FIRE_ALL , EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_FIRE_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_WATER_ALL , EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_WATER_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_THUNDER_ALL , EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_THUNDER_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_ICE_ALL , EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_ICE_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_DRAGON_ALL , EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_DRAGON_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_ROCK_ALL , EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_ROCK_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_ICE_ALL , EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_ICE_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_POISON_ALL , EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_POISON_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_HARDPOISON_ALL , EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_HARDPOISON_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_INSANITY_ALL , EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_INSANITY_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_BADSMEEL_ALL , EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_BADSMEEL_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_BURN_ALL , EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_BURN_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_PARALYSIS_ALL , EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_PARALYSIS_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_BLAST_ALL , EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_BLAST_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_PAIN_ALL , EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_PAIN_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_SLEEP_ALL , EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_SLEEP_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_SKILLDISABLE_ALL , EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_SKILLDISABLE_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_BLINDNESS_ALL , EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_BLINDNESS_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_HEAT_ALL , EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_HEAT_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_COLD_ALL , EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_COLD_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_ALL_ALL , EFFECTIVETYPE.RS_PLAYER_PER_UP_ALL_ALL},

        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_NONE , EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_NONE},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_FIRE , EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_FIRE},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_WATER , EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_WATER},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_THUNDER , EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_THUNDER},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_ICE , EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_ICE},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_DRAGON , EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_DRAGON},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_ROCK, EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_ROCK},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_ICE , EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_ICE},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_POISON , EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_POISON},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_HARDPOISON , EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_HARDPOISON},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_INSANITY , EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_INSANITY},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_BADSMEEL , EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_BADSMEEL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_BURN , EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_BURN},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_PARALYSIS , EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_PARALYSIS},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_BLAST , EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_BLAST},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_PAIN , EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_PAIN},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_SLEEP , EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_SLEEP},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_SKILLDISABLE , EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_SKILLDISABLE},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_BLINDNESS , EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_BLINDNESS},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_HEAT , EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_HEAT},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_COLD , EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_COLD},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_ALL , EFFECTIVETYPE.RS_PLAYER_UP_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_NONE_ALL , EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_NONE_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_FIRE_ALL , EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_FIRE_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_WATER_ALL , EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_WATER_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_THUNDER_ALL , EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_THUNDER_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_ICE_ALL , EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_ICE_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_DRAGON_ALL , EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_DRAGON_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_ROCK_ALL , EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_ROCK_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_ICE_ALL , EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_ICE_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_POISON_ALL , EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_POISON_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_HARDPOISON_ALL , EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_HARDPOISON_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_INSANITY_ALL , EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_INSANITY_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_BADSMEEL_ALL , EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_BADSMEEL_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_BURN_ALL , EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_BURN_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_PARALYSIS_ALL , EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_PARALYSIS_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_BLAST_ALL , EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_BLAST_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_PAIN_ALL , EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_PAIN_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_SLEEP_ALL , EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_SLEEP_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_SKILLDISABLE_ALL , EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_SKILLDISABLE_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_BLINDNESS_ALL , EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_BLINDNESS_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_HEAT_ALL , EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_HEAT_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_COLD_ALL , EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_COLD_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_ALL_ALL , EFFECTIVETYPE.RS_PLAYER_UP_ALL_ALL},
        { AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_ALLELEMENT_ALL , EFFECTIVETYPE.RS_PLAYER_UP_ALLELEMENT_ALL},
        { AdvSkillData.EFFECTIVETYPE.RECOVER_POISON , EFFECTIVETYPE.RECOVER_POISON},
        { AdvSkillData.EFFECTIVETYPE.RECOVER_HARDPOISON , EFFECTIVETYPE.RECOVER_HARDPOISON},
        { AdvSkillData.EFFECTIVETYPE.RECOVER_BURN , EFFECTIVETYPE.RECOVER_BURN},
        { AdvSkillData.EFFECTIVETYPE.RECOVER_PARALYSIS , EFFECTIVETYPE.RECOVER_PARALYSIS},
        { AdvSkillData.EFFECTIVETYPE.RECOVER_BLAST , EFFECTIVETYPE.RECOVER_BLAST},
        { AdvSkillData.EFFECTIVETYPE.RECOVER_SLEEP , EFFECTIVETYPE.RECOVER_SLEEP},
        { AdvSkillData.EFFECTIVETYPE.RECOVER_SLEEP_ALL , EFFECTIVETYPE.RECOVER_SLEEP},
        { AdvSkillData.EFFECTIVETYPE.RECOVER_SKILLDISABLE , EFFECTIVETYPE.RECOVER_SKILLDISABLE},
        { AdvSkillData.EFFECTIVETYPE.RECOVER_SKILLDISABLE_ALL , EFFECTIVETYPE.RECOVER_SKILLDISABLE},
        { AdvSkillData.EFFECTIVETYPE.RECOVER_BLINDNESS , EFFECTIVETYPE.RECOVER_BLINDNESS},
        { AdvSkillData.EFFECTIVETYPE.RECOVER_BLINDNESS_ALL , EFFECTIVETYPE.RECOVER_BLINDNESS},
        { AdvSkillData.EFFECTIVETYPE.RECOVER_DOWN , EFFECTIVETYPE.RECOVER_DOWN},
        { AdvSkillData.EFFECTIVETYPE.RECOVER_DOWN_ALL , EFFECTIVETYPE.RECOVER_DOWN},
        };

    /// <summary>
    /// Set true by the AdvAttackData constructor and by SetDataFromCharacter. Server rows and the
    /// parameterless constructor leave it false.
    /// </summary>
    public bool isFromCharacterAttackData = false;
    /// <summary>
    /// Per-piece damage for skill-built piece generators: skill parameter 4 divided, with integer
    /// division, by the piece count the same case writes to slot 0. For example, 250 over 10 gives
    /// 25. It stays 0 for every source that does not set it.
    /// </summary>
    public int spDamage;
    /// <summary>
    /// Becomes true only in the non-kizuna branch of SetDataFromCharacter.
    /// </summary>
    public bool spIsVSSKill;
    /// <summary>
    /// Defaults to 100. Only the piece-generating conversions replace it with skill parameter 1;
    /// the status conversions keep their hit rate in slot 1 instead.
    /// </summary>
    public int spHitRate = 100;
    /// <summary>
    /// Defaults to -1, so -1 means no turn count was stored here. The swamp, poison-or-paralysis
    /// and some piece conversions overwrite it with the turn count they rolled.
    /// </summary>
    public int spRecoverTurn = -1;

    /// <summary>
    /// A single buffer that GetParticleKeys refills and returns on every call. Its three slots
    /// bound how many effect ids can be turned into keys.
    /// </summary>
    string[] mParticleKeys = new string[3];

    /// <summary>
    /// Leaves every field at its initializer or base default, so spHitRate is 100 and spRecoverTurn
    /// is -1 until the caller fills the rest.
    /// </summary>
    public AdvEnemyAttackData()
    {
    }

    /// <summary>
    /// Copies one master row field by field. The narrowing casts run unchecked by default and keep
    /// only the low bits. A turns_max of 300 stored as byte becomes 44, and a parameter of 40000
    /// stored as short becomes -25536. Only effectIds[0] is written, so any later id slots keep
    /// their defaults.
    /// </summary>
    public AdvEnemyAttackData( NorveDex.MasterEnemyMonsterAttack _svdata )
    {
        id = _svdata.enemy_monster_attack_id;
        name = _svdata.name;
        // This narrowed value is what the Atk property later returns, with no further scaling on
        // this path.
        atkPer = (short)_svdata.damage_scale_factor;
        minTurn = (byte)_svdata.turns_min;
        maxTurn = (byte)_svdata.turns_max;
        // The raw number is kept even if no EFFECTIVETYPE member has it. The EffectiveType
        // property casts it back unchanged.
        effectiveType = (short)_svdata.special_effect_type;
        // The three row parameters land in slots 0 to 2 as raw numbers. Which RESDATA_* names
        // apply depends on the code stored above.
        effectParams[0] = (short)_svdata.special_effect_param1;
        effectParams[1] = (short)_svdata.special_effect_param2;
        effectParams[2] = (short)_svdata.special_effect_param3;
        effectKind = (short)_svdata.graphic_type;
        effectIds[0] = (short)_svdata.effect;
        // attribute passes through byte before becoming an Element.ELEMENT, so only its low eight
        // bits survive.
        element = (Element.ELEMENT)(byte)_svdata.attribute;
    }

    /// <summary>
    /// Wraps a character's plain attack as a single ATTACK with all three slots zero. The damage
    /// scale, name, element and effect ids come from the source.
    /// </summary>
    public AdvEnemyAttackData( AdvAttackData _atkdata )
    {
        // The fixed offset 0x50000000, like 0x60000000 and 0x70000000 in SetDataFromCharacter,
        // gives each source its own id range, provided source ids stay below 0x10000000.
        id = 0x50000000 + _atkdata.id;
        name = _atkdata.name;
        atkPer = _atkdata.atkPer;
        // A turn window of exactly 1 to 1, the same fixed window every skill-built attack gets.
        minTurn = 1;
        maxTurn = 1;
        effectiveType = (short)EFFECTIVETYPE.ATTACK;
        effectParams[0] = 0;
        effectParams[1] = 0;
        effectParams[2] = 0;
        effectKind = (short)EFFECTKIND.PARTICLE;
        // Copies as many ids as the source holds. The source array must not be longer than
        // effectIds, or the write throws IndexOutOfRangeException; destination slots beyond the
        // source length keep their defaults.
        for( int i=0;i<_atkdata.effectIds.Length;i++ )
        {
            effectIds[i] = _atkdata.effectIds[i];
        }
        element = _atkdata.element;
        isFromCharacterAttackData = true;
    }

    /// <summary>
    /// Delegates everything to SetDataFromCharacter. _ssd may be left null only for
    /// Def.SkillKind.KIZUNA, because every other kind reads _ssd.SkillData.
    /// </summary>
    public AdvEnemyAttackData( AdvCharacter _ch, Def.SkillKind _skillkind, SkillSaveData _ssd = null )
    {
        SetDataFromCharacter( _ch, _skillkind, _ssd );
    }

    /// <summary>
    /// The if/else picks the skill source and fills id, name, damage scale, turn window, graphics
    /// and element. The switch then chooses this class's code from the source's AdvSkillData code
    /// and fills all three effectParams plus any sp* fields. Skill parameter 0 is always the damage
    /// scale, while parameters 1 to 4 mean different things per case. Every RandomBadStatusTurn
    /// roll happens here, once, so the duration is fixed when the object is built, not each time it
    /// is read.
    /// </summary>
    private void SetDataFromCharacter(AdvCharacter _ch, Def.SkillKind _skillkind, SkillSaveData _ssd = null) 
    {
        isFromCharacterAttackData = true;

        // Both locals are passed into every later parameter read, so the branch below must set
        // them before the switch runs.
        int arridx = 0;
        int level = 0;
        // This local has the same name as the inherited effectiveType field. That is why the
        // switch always writes the field as this.effectiveType, while the bare name reads the
        // source code being converted.
        AdvSkillData.EFFECTIVETYPE effectiveType = AdvSkillData.EFFECTIVETYPE.ATTACK;
        if( _skillkind == Def.SkillKind.KIZUNA )
        {
            // The kizuna path reads its level from the character's kizunaSkillLevel rather than
            // from any save data.
            level = _ch.kizunaSkillLevel;
            arridx = 0;

            // The kizuna damage scale is skill parameter 0 times a rate built from GameMain's
            // enemy kizuna piece count. CalFeverChargePer's result is divided by 100, so a result
            // of 50 gives 0.5 and a parameter of 200 becomes an atkPer of 100 after truncation to
            // int.
            float rate = AdvPuzzleUtil.CalFeverChargePer( GameMain.Instance.mVSEnemyKizunaPieceNum, 100 ) / 100.0f;
            int val = (int)( GetSkillParamFromCharacter( _ch, _skillkind, arridx, 0, level ) * rate );

            effectiveType = _ch.useKizunaSkillData.EffectiveType;
            // Kizuna-built ids get this offset, apart from skill-built (0x60000000) and
            // plain-attack (0x50000000) ids.
            id = 0x70000000 + _ch.useKizunaSkillData.id;
            name = _ch.useKizunaSkillData.name;
            atkPer = (short)val;
            minTurn = 1;
            maxTurn = 1;
            effectKind = (int)EFFECTKIND.PARTICLE;
            // Kizuna attacks always use this one fixed effect id rather than any from the skill
            // data. Later effectIds slots keep their defaults.
            effectIds[0] = 0x0086;
            element = _ch.useKizunaSkillData.element;
        }
        else
        {
            // The level comes from the character's useSkillSaveData, while the id, name, element,
            // effect ids and source code come from _ssd, a separate argument.
            level = _ch.useSkillSaveData.otomonSkill.lv;
            arridx = _ch.useSkillArrayIdx;

            // Unlike the kizuna path, the damage scale is skill parameter 0 as is, with no rate
            // applied.
            int val = GetSkillParamFromCharacter( _ch, _skillkind, arridx, 0, level );

            effectiveType = _ssd.SkillData.EffectiveType;
            id = 0x60000000 + _ssd.SkillData.id;
            name = _ssd.SkillData.name;
            atkPer = (short)val;
            minTurn = 1;
            maxTurn = 1;
            effectKind = (int)EFFECTKIND.PARTICLE;
            // Copies effectIds.Length entries from the skill data, so that array must be at least
            // as long as effectIds. Each id is narrowed to short.
            for( int i=0;i<effectIds.Length;i++ )
            {
                effectIds[i] = (short)_ssd.SkillData.effectIds[i];
            }
            element = _ssd.SkillData.element;

            spIsVSSKill = true;
        }

        // In C#, default is one label among the others, so its position in this list has no effect
        // on matching. Any AdvSkillData code without a label here becomes a plain ATTACK with all
        // slots zero and keeps the damage scale set above.
        switch( effectiveType )
        {
            //  状態異常付与攻撃
            case AdvSkillData.EFFECTIVETYPE.ATTACK_KILLER_POSION:
            case AdvSkillData.EFFECTIVETYPE.ATTACK_KILLER_HARD_POSION:
            case AdvSkillData.EFFECTIVETYPE.ATTACK_KILLER_SLEEP:
            case AdvSkillData.EFFECTIVETYPE.ATTACK_KILLER_PARALISYS:
            case AdvSkillData.EFFECTIVETYPE.ATTACK_KILLER_BURN:
            case AdvSkillData.EFFECTIVETYPE.ATTACK_KILLER_TIMER_BOMB:
            case AdvSkillData.EFFECTIVETYPE.ATTACK_KILLER_SKILL_DISABLE:
            case AdvSkillData.EFFECTIVETYPE.ATTACK_KILLER_BLINDNESS:
                {
                    // The target comes from EffectiveTypeExchangeDict. Zeroing the slots means the
                    // conversion carries only the code, element and damage scale.
                    this.effectiveType = (short)EffectiveTypeExchangeDict[effectiveType];
                    this.effectParams[0] = 0;
                    this.effectParams[1] = 0;
                    this.effectParams[2] = 0;
                }
                break;

            //  毒・猛毒・火傷・麻痺・付風回復
            case AdvSkillData.EFFECTIVETYPE.RECOVER_POISON:
            case AdvSkillData.EFFECTIVETYPE.RECOVER_HARDPOISON:
            case AdvSkillData.EFFECTIVETYPE.RECOVER_BURN:
            case AdvSkillData.EFFECTIVETYPE.RECOVER_PARALYSIS:
            case AdvSkillData.EFFECTIVETYPE.RECOVER_BLAST:
                {
                    this.effectiveType = (short)EffectiveTypeExchangeDict[effectiveType];
                    // Slot 0 is half of skill parameter 1 with integer division, capped at
                    // Constants.BATTLE_CHAR_NUM. A parameter of 7 gives 3, and any parameter above
                    // twice the constant gives the constant itself. There is no lower bound, so a
                    // negative parameter stays negative.
                    int val = GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level ) / 2;
                    if( val > Constants.BATTLE_CHAR_NUM )
                    {
                        val = Constants.BATTLE_CHAR_NUM;
                    }
                    effectParams[0] = (short)val;
                    effectParams[1] = 0;
                    effectParams[2] = 0;
                }
                break;

            //  睡眠・スキル封じ・暗闇・ダウン回復
            case AdvSkillData.EFFECTIVETYPE.RECOVER_SLEEP:
            case AdvSkillData.EFFECTIVETYPE.RECOVER_SKILLDISABLE:
            case AdvSkillData.EFFECTIVETYPE.RECOVER_BLINDNESS:
            case AdvSkillData.EFFECTIVETYPE.RECOVER_DOWN:
                {
                    this.effectiveType = (short)EffectiveTypeExchangeDict[effectiveType];
                    // The single-target recovers store a count of 1. Their _ALL forms map to the
                    // same codes and differ only in this slot.
                    this.effectParams[0] = 1;
                    this.effectParams[1] = 0;
                    this.effectParams[2] = 0;
                }
                break;

            //  睡眠・スキル封じ・暗闇・ダウン回復・全員
            case AdvSkillData.EFFECTIVETYPE.RECOVER_SLEEP_ALL:
            case AdvSkillData.EFFECTIVETYPE.RECOVER_SKILLDISABLE_ALL:
            case AdvSkillData.EFFECTIVETYPE.RECOVER_BLINDNESS_ALL:
            case AdvSkillData.EFFECTIVETYPE.RECOVER_DOWN_ALL:
                {
                    this.effectiveType = (short)EffectiveTypeExchangeDict[effectiveType];
                    // Writing Constants.BATTLE_CHAR_NUM here instead of 1 is the only thing that
                    // separates these from the single forms after the dictionary lookup.
                    this.effectParams[0] = (short)Constants.BATTLE_CHAR_NUM;
                    this.effectParams[1] = 0;
                    this.effectParams[2] = 0;
                }
                break;
                 
            case AdvSkillData.EFFECTIVETYPE.ATTACK:
            default:
                // Reached both by ATTACK itself and by any unlabelled skill code. The damage scale
                // set before the switch is left as it was.
                this.effectiveType = (short)EFFECTIVETYPE.ATTACK;
                this.effectParams[0] = 0;
                this.effectParams[1] = 0;
                this.effectParams[2] = 0;
                break;

            //  連続攻撃
            case AdvSkillData.EFFECTIVETYPE.ATTACK_MULTI:
                this.effectiveType = (short)EFFECTIVETYPE.ATTACK_MULTI;
                // Skill parameter 1 becomes slot 0, the NUM position of RESDATA_ATTACK_MULTI. Slot
                // 1 (R0) stays 0.
                this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                this.effectParams[1] = 0;
                this.effectParams[2] = 0;
                break;

            //  全体攻撃
            case AdvSkillData.EFFECTIVETYPE.ATTACK_ALL:
                // Whole-target damage needs no extra figures, so all three slots are zero.
                this.effectiveType = (short)EFFECTIVETYPE.ATTACK_ALL;
                this.effectParams[0] = 0;
                this.effectParams[1] = 0;
                this.effectParams[2] = 0;
                break;

            //  回復
            case AdvSkillData.EFFECTIVETYPE.HEAL:
                this.effectiveType = (short)EFFECTIVETYPE.HEAL;
                // Skill parameter 1 goes to slot 0 unchanged, the VALUE position of RESDATA_HEAL.
                this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                this.effectParams[1] = 0;
                this.effectParams[2] = 0;
                break;

            //  回復・全員
            case AdvSkillData.EFFECTIVETYPE.HEAL_ALL:
            // HEAL_ALL_RATE shares this label and becomes HEAL_ALL with the same single-parameter
            // copy.
            case AdvSkillData.EFFECTIVETYPE.HEAL_ALL_RATE:
                this.effectiveType = (short)EFFECTIVETYPE.HEAL_ALL;
                this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                this.effectParams[1] = 0;
                this.effectParams[2] = 0;
                break;

            //  攻撃力アップ
            case AdvSkillData.EFFECTIVETYPE.ATK_UP:
                this.effectiveType = (short)EFFECTIVETYPE.ATK_UP;
                // Slot 0 is 100 plus skill parameter 1, so a parameter of 30 stores 130. Slot 1
                // copies skill parameter 2. The two attack-up cases below use the same formula.
                this.effectParams[0] = (short)( GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level ) + 100 );
                this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                this.effectParams[2] = 0;
                break;

            //  全体攻撃力アップ
            case AdvSkillData.EFFECTIVETYPE.ATK_UP_ALL:
                this.effectiveType = (short)EFFECTIVETYPE.ATK_UP_ALL;
                this.effectParams[0] = (short)( GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level ) + 100 );
                this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                this.effectParams[2] = 0;
                break;

            //  全体攻撃&攻撃力UP
            case AdvSkillData.EFFECTIVETYPE.ATK_UP_ALL_ATK_ALL:
                this.effectiveType = (short)EFFECTIVETYPE.ATK_UP_ALL_ATK_ALL;
                this.effectParams[0] = (short)( GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level ) + 100 );
                this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                this.effectParams[2] = 0;
                break;

            //  攻撃力ダウン
            case AdvSkillData.EFFECTIVETYPE.ATK_DOWN:
                this.effectiveType = (short)EFFECTIVETYPE.ATK_DOWN;
                // Slot 0 is 100 minus skill parameter 1, so 30 stores 70 and a parameter over 100
                // stores a negative value. Slot 1 copies skill parameter 2.
                this.effectParams[0] = (short)( 100 - GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level )  );
                this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                this.effectParams[2] = 0;
                break;

            //  全体攻撃力ダウン
            case AdvSkillData.EFFECTIVETYPE.ATK_DOWN_ALL:
                this.effectiveType = (short)EFFECTIVETYPE.ATK_DOWN_ALL;
                this.effectParams[0] = (short)( 100 - GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level )  );
                this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                this.effectParams[2] = 0;
                break;

            //  ダメージ軽減・ダメージ無効マーク増加(base + 7*ParamNum)％
            case AdvSkillData.EFFECTIVETYPE.DEC_DAMAGE_ARIEMEN_PIECE_AT:
                // These damage-reduction skill codes get no enemy counterpart. They become ATTACK,
                // and their strength instead rescales atkPer. Slot 0 keeps the raw skill parameter
                // 1 and feeds the calculation in the block below.
                this.effectiveType = (short)EFFECTIVETYPE.ATTACK;
                this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                this.effectParams[1] = 0;
                this.effectParams[2] = 0;
                {
                    // Seven times slot 0 goes through CalChargePer. atkPer is then multiplied by
                    // that result over 100 and truncated back to short. If CalChargePer returned
                    // 114 for a slot value of 2, an atkPer of 100 would become 114.
                    int per = AdvPuzzleUtil.CalChargePer( effectParams[0] * 7, 0 );
                    atkPer = (short)(atkPer * ( per / 100.0f )); 
                }
                break;

            //  ダメージ無効
            case AdvSkillData.EFFECTIVETYPE.MUTEKI_ARIEMEN:
                this.effectiveType = (short)EFFECTIVETYPE.ATTACK;
                this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                this.effectParams[1] = 0;
                this.effectParams[2] = 0;
                {
                    // Same rescaling with 18 per unit of slot 0, so a slot value of 3 passes 54 to
                    // CalChargePer.
                    int per = AdvPuzzleUtil.CalChargePer( effectParams[0] * 18, 0 );
                    atkPer = (short)(atkPer * ( per / 100.0f )); 
                }
                break;

            //  ダメージ無効　bomb追加版
            case AdvSkillData.EFFECTIVETYPE.MUTEKI_ARIEMEN_AT:
                this.effectiveType = (short)EFFECTIVETYPE.ATTACK;
                this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                this.effectParams[1] = 0;
                this.effectParams[2] = 0;
                {
                    // Same rescaling with 24 per unit of slot 0, so a slot value of 2 passes 48.
                    int per = AdvPuzzleUtil.CalChargePer( effectParams[0] * 24, 0 );
                    atkPer = (short)(atkPer * ( per / 100.0f ));
                }
                break;

            //  ダメージ軽減・ダメージ無効マーク増加(base + 7 * Param1 + 18 * Param2)％
            case AdvSkillData.EFFECTIVETYPE.DEC_DAMAGE_MUTEKI_ARIEMEN_PIECE_AT:
                this.effectiveType = (short)EFFECTIVETYPE.ATTACK;
                this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                this.effectParams[2] = 0;
                {
                    // Two counts combine: 7 per unit of slot 0 plus 18 per unit of slot 1. Values
                    // of 2 and 1 pass 14 + 18 = 32.
                    int per = AdvPuzzleUtil.CalChargePer( effectParams[0] * 7 + effectParams[1] * 18, 0 );
                    atkPer = (short)(atkPer * ( per / 100.0f ));
                }
                break;

            //  攻撃＋毒沼生成
            case AdvSkillData.EFFECTIVETYPE.BIRTH_RANDOM_POISON_SWAMP01:
                this.effectiveType = (short)EFFECTIVETYPE.BIRTH_RANDOM_POISON_SWAMP01;
                // Slot 0 holds a fixed count of 5, and the other figures move to the sp* fields.
                // Skill parameter 1 becomes spHitRate. Parameters 2 and 3 feed one
                // RandomBadStatusTurn roll stored in spRecoverTurn, and parameter 4 becomes
                // spDamage.
                this.effectParams[0] = 5;
                this.effectParams[1] = 0;
                this.effectParams[2] = 0;
                this.spHitRate = GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level ); 
                this.spRecoverTurn = AdvCharacterInstance.RandomBadStatusTurn( GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level ), GetSkillParamFromCharacter( _ch, _skillkind, arridx, 3, level ) );  
                // This is integer division by the same 5
                // used in slot 0. For example, 103 gives 20 and the remainder is dropped.
                this.spDamage = GetSkillParamFromCharacter( _ch, _skillkind, arridx, 4, level ) / 5;
                break;

            //  攻撃＋猛毒沼生成
            case AdvSkillData.EFFECTIVETYPE.BIRTH_RSANDOM_POISON_SWAMP02:
                // Same packing as the first swamp case, aimed at the second swamp code.
                this.effectiveType = (short)EFFECTIVETYPE.BIRTH_RANDOM_POISON_SWAMP02;
                this.effectParams[0] = 5;
                this.effectParams[1] = 0;
                this.effectParams[2] = 0;
                this.spHitRate = GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level ); 
                this.spRecoverTurn = AdvCharacterInstance.RandomBadStatusTurn( GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level ), GetSkillParamFromCharacter( _ch, _skillkind, arridx, 3, level ) );  
                this.spDamage = GetSkillParamFromCharacter( _ch, _skillkind, arridx, 4, level ) / 5;
                break;

            //  睡眠
            case AdvSkillData.EFFECTIVETYPE.SLEEP_RANDOM:
                {
                    // The turn count is rolled once here and stored in slot 2, so every read of
                    // this object sees the same duration. Slot 0 is a count of 1, and slot 1 holds
                    // the hit rate from skill parameter 1.
                    int turn = AdvCharacterInstance.RandomBadStatusTurn( GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level ), GetSkillParamFromCharacter( _ch, _skillkind, arridx, 3, level ) );
                    this.effectiveType = (short)EFFECTIVETYPE.SLEEP_RANDOM;
                    this.effectParams[0] = 1;
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[2] = (short)turn;
                }
                break;

            //  攻撃＋火傷ピース配置
            case AdvSkillData.EFFECTIVETYPE.RANDOM_PIECE_BURNS:
                // One roll feeds both slot 1 and spRecoverTurn, so the two always agree. Slot 0 is
                // the fixed count 5, and skill parameter 1 becomes spHitRate.
                int rt = AdvCharacterInstance.RandomBadStatusTurn( GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level ), GetSkillParamFromCharacter( _ch, _skillkind, arridx, 3, level ) );
                this.effectiveType = (short)EFFECTIVETYPE.RANDOM_PIECE_PARALYSIS;
                this.effectParams[0] = 5;
                this.effectParams[1] = (short)rt;
                this.effectParams[2] = 0;
                this.spHitRate = GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                this.spRecoverTurn = rt;
                break;

            //  攻撃＋麻痺ピース配置
            case AdvSkillData.EFFECTIVETYPE.RANDOM_PIECE_PARALYSIS:
                // Same single roll into slot 1 and spRecoverTurn, plus spDamage as skill parameter
                // 4 over the count of 5.
                int rt2 = AdvCharacterInstance.RandomBadStatusTurn( GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level ), GetSkillParamFromCharacter( _ch, _skillkind, arridx, 3, level ) );
                this.effectiveType = (short)EFFECTIVETYPE.RANDOM_PIECE_BURNS;
                this.effectParams[0] = 5;
                this.effectParams[1] = (short)rt2;
                this.effectParams[2] = 0;
                this.spHitRate = GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                this.spRecoverTurn = rt2;
                this.spDamage = GetSkillParamFromCharacter( _ch, _skillkind, arridx, 4, level ) / 5;
                break;

            //  攻撃＋付風ピース配置
            case AdvSkillData.EFFECTIVETYPE.RANDOM_PIECE_BLASTS:
                // The rolled turn count goes to slot 1. spHitRate and spDamage come from skill
                // parameters 1 and 4, the latter over the count of 5.
                int rt3 = AdvCharacterInstance.RandomBadStatusTurn( GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level ), GetSkillParamFromCharacter( _ch, _skillkind, arridx, 3, level ) );
                this.effectiveType = (short)EFFECTIVETYPE.RANDOM_PIECE_BLASTS;
                this.effectParams[0] = 5;
                this.effectParams[1] = (short)rt3;
                this.effectParams[2] = 0;
                this.spHitRate = GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                this.spDamage = GetSkillParamFromCharacter( _ch, _skillkind, arridx, 4, level ) / 5;
                break;

            //  スキル封じ
            case AdvSkillData.EFFECTIVETYPE.SKILLDISABLE_RANDOM:
                {
                    int turn = AdvCharacterInstance.RandomBadStatusTurn( GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level ), GetSkillParamFromCharacter( _ch, _skillkind, arridx, 3, level ) );
                    // Slots follow RESDATA_BADSTATUS_RANDOM.
                    this.effectiveType = (short)EFFECTIVETYPE.SKILLDISABLE_RANDOM;
                    this.effectParams[0] = 1;
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[2] = (short)turn;
                }
                break;

            //  暗闇
            case AdvSkillData.EFFECTIVETYPE.BLINDNESS:
                {  
                    int turn = AdvCharacterInstance.RandomBadStatusTurn( GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level ), GetSkillParamFromCharacter( _ch, _skillkind, arridx, 3, level ) );
                    // Slots follow RESDATA_BADSTATUS_RANDOM.
                    this.effectiveType = (short)EFFECTIVETYPE.BLINDNESS;
                    this.effectParams[0] = 1;
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[2] = (short)turn;
                }
                break;

            //  ダウン付与
            case AdvSkillData.EFFECTIVETYPE.DOWN:
                {
                    // Slots hold one target, the hit rate from skill
                    // parameter 1, and a fixed 1 turn. No turn roll is made.
                    this.effectiveType = (short)EFFECTIVETYPE.DOWN;
                    this.effectParams[0] = 1;
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[2] = 1;
                }
                break;

            //  全体に対してのダウン付与
            case AdvSkillData.EFFECTIVETYPE.DOWN_ALL:
                {
                    // Uses the same DOWN code as the single form. Only the count of 5 in slot 0
                    // differs, and slot 2 is again a fixed 1 with no roll.
                    this.effectiveType = (short)EFFECTIVETYPE.DOWN;
                    this.effectParams[0] = 5;
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[2] = 1;
                }
                break;

            //  攻撃＋毒沼生成・全体
            case AdvSkillData.EFFECTIVETYPE.BIRTH_RANDOM_POISON_SWAMP01_ALL:
                // Party-wide swamp forms double the fixed count to 10 and divide skill parameter 4
                // by 10 for spDamage, so 250 gives 25 and 99 gives 9.
                this.effectiveType = (short)EFFECTIVETYPE.BIRTH_RANDOM_POISON_SWAMP01;
                this.effectParams[0] = 10;
                this.effectParams[1] = 0;
                this.effectParams[2] = 0;
                this.spHitRate = GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                this.spRecoverTurn = AdvCharacterInstance.RandomBadStatusTurn( GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level ), GetSkillParamFromCharacter( _ch, _skillkind, arridx, 3, level ) );
                this.spDamage = GetSkillParamFromCharacter( _ch, _skillkind, arridx, 4, level ) / 10;
                break;

            //  攻撃＋猛毒沼生成・全体
            case AdvSkillData.EFFECTIVETYPE.BIRTH_RANDOM_POISON_SWAMP02_ALL:
                // Same doubled count and divisor as the case above, aimed at the second swamp
                // code.
                this.effectiveType = (short)EFFECTIVETYPE.BIRTH_RANDOM_POISON_SWAMP02;
                this.effectParams[0] = 10;
                this.effectParams[1] = 0;
                this.effectParams[2] = 0;
                this.spHitRate = GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                this.spRecoverTurn = AdvCharacterInstance.RandomBadStatusTurn( GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level ), GetSkillParamFromCharacter( _ch, _skillkind, arridx, 3, level ) );
                this.spDamage = GetSkillParamFromCharacter( _ch, _skillkind, arridx, 4, level ) / 10;
                break;

            //  睡眠・全体
            case AdvSkillData.EFFECTIVETYPE.SLEEP_RANDOM_ALL:
                {
                    int turn = AdvCharacterInstance.RandomBadStatusTurn( GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level ), GetSkillParamFromCharacter( _ch, _skillkind, arridx, 3, level ) );
                    // Party-wide sleep keeps the SLEEP_RANDOM code. It differs from the single
                    // form only in the count of 5 in slot 0.
                    this.effectiveType = (short)EFFECTIVETYPE.SLEEP_RANDOM;
                    this.effectParams[0] = 5;
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[2] = (short)turn;
                }
                break;

            //  盤面に火傷状態ピースを配置する
            case AdvSkillData.EFFECTIVETYPE.BIRTH_RANDOM_BURNS:
                {
                    int turn = AdvCharacterInstance.RandomBadStatusTurn( GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level ), GetSkillParamFromCharacter( _ch, _skillkind, arridx, 3, level ) );
                    // Placement from this skill code uses a count of 10 in slot 0. One roll feeds
                    // both slot 1 and spRecoverTurn.
                    this.effectiveType = (short)EFFECTIVETYPE.RANDOM_PIECE_PARALYSIS;
                    this.effectParams[0] = 10;
                    this.effectParams[1] = (short)turn;
                    this.effectParams[2] = 0;
                    this.spHitRate = GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.spRecoverTurn = turn;
                }
                break;

            //  盤面に麻痺状態ピースを配置する
            case AdvSkillData.EFFECTIVETYPE.BIRTH_RANDOM_PARALYSIS:
                {
                    int turn = AdvCharacterInstance.RandomBadStatusTurn( GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level ), GetSkillParamFromCharacter( _ch, _skillkind, arridx, 3, level ) );
                    // Count 10 in slot 0. The roll goes to slot 1 and spRecoverTurn, and spDamage
                    // is skill parameter 4 over 10.
                    this.effectiveType = (short)EFFECTIVETYPE.RANDOM_PIECE_BURNS;
                    this.effectParams[0] = 10;
                    this.effectParams[1] = (short)turn;
                    this.effectParams[2] = 0;
                    this.spHitRate = GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.spRecoverTurn = turn;
                    this.spDamage = GetSkillParamFromCharacter( _ch, _skillkind, arridx, 4, level ) / 10;
                }
                break;

            //  盤面に付風状態ピースを配置する
            case AdvSkillData.EFFECTIVETYPE.BIRTH_RANDOM_BLAST:
                {
                    int turn = AdvCharacterInstance.RandomBadStatusTurn( GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level ), GetSkillParamFromCharacter( _ch, _skillkind, arridx, 3, level ) );
                    // Count 10 in slot 0 with the roll in slot 1. spHitRate and spDamage come from
                    // skill parameters 1 and 4, the latter over 10.
                    this.effectiveType = (short)EFFECTIVETYPE.RANDOM_PIECE_BLASTS;
                    this.effectParams[0] = 10;
                    this.effectParams[1] = (short)turn;
                    this.effectParams[2] = 0;
                    this.spHitRate = GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.spDamage = GetSkillParamFromCharacter( _ch, _skillkind, arridx, 4, level ) / 10;
                }
                break;

            //  スキル封じ・全体
            case AdvSkillData.EFFECTIVETYPE.SKILLDISABLE_RANDOM_ALL:
                {
                    int turn = AdvCharacterInstance.RandomBadStatusTurn( GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level ), GetSkillParamFromCharacter( _ch, _skillkind, arridx, 3, level ) );
                    // The party-wide form keeps the SKILLDISABLE_RANDOM code and raises the count
                    // in slot 0 to 5; the hit rate and rolled turns stay in slots 1 and 2.
                    this.effectiveType = (short)EFFECTIVETYPE.SKILLDISABLE_RANDOM;
                    this.effectParams[0] = 5;
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[2] = (short)turn;
                }
                break;

            //  暗闇・全体
            case AdvSkillData.EFFECTIVETYPE.BLINDNESS_ALL:
                {
                    int turn = AdvCharacterInstance.RandomBadStatusTurn( GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level ), GetSkillParamFromCharacter( _ch, _skillkind, arridx, 3, level ) );
                    // Same shape as the party-wide skill-disable case: a count of 5, the hit rate
                    // in slot 1 and the rolled turns in slot 2.
                    this.effectiveType = (short)EFFECTIVETYPE.BLINDNESS;
                    this.effectParams[0] = 5;
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[2] = (short)turn;
                }
                break;

            //  自身の無属性スキルボトル回復力を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_NONE:
            //  自身の火ダメージ軽減を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_FIRE:
            //  自身の水ダメージ軽減を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_WATER:
            //  自身の雷ダメージ軽減を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_THUNDER:
            //  自身の氷ダメージ軽減を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_ICE:
            //  自身の龍ダメージ軽減を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_DRAGON:
            //  自身の岩ダメージ軽減を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_ROCK:
            //  自身の氷ダメージ軽減を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_ICE:
            //  自身の毒軽減を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_POISON:
            //  自身の猛毒軽減を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_HARDPOISON:
            // 自身の狂暴化軽減を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_INSANITY:
            //  自身の悪臭軽減を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_BADSMEEL:
            //  自身の火傷軽減を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_BURN:
            // 自身の麻痺軽減を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_PARALYSIS:
             //  自身の付風軽減を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_BLAST:
             //  自身の破裂軽減を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_PAIN:
             //  自身の睡眠耐性を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_SLEEP:
            //  自身のスキル封じ耐性を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_SKILLDISABLE:
            //  自身の暗闇耐性を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_BLINDNESS:
            //  自身の暑さ耐性を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_HEAT:
            //  自身の寒さ耐性を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_COLD:
            //  自身の全ての耐性を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_ALL:
            //  全ての無属性スキルボトル上昇率を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_NONE_ALL:
            //  全ての火ダメージ軽減を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_FIRE_ALL:
            //  全ての水ダメージ軽減を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_WATER_ALL:
            //  全ての雷ダメージ軽減を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_THUNDER_ALL:
            //  全ての氷ダメージ軽減を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_ICE_ALL:
            //  全ての龍ダメージ軽減を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_ELEMENT_DRAGON_ALL:
            //  全ての岩ダメージ軽減を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_ROCK_ALL:
            //  全ての氷ダメージ軽減を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_ICE_ALL:
            //  全ての毒軽減を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_POISON_ALL:
            //  全ての猛毒軽減を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_HARDPOISON_ALL:
            // 全ての狂暴化軽減を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_INSANITY_ALL:
            //  全ての悪臭軽減を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_BADSMEEL_ALL:
            //  全ての火傷軽減を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_BURN_ALL:
            // 全ての麻痺軽減を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_PARALYSIS_ALL:
             //  全ての付風軽減を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_BLAST_ALL:
             //  全ての破裂軽減を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_PAIN_ALL:
             //  全ての睡眠耐性を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_SLEEP_ALL:
            //  全てのスキル封じ耐性を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_SKILLDISABLE_ALL:
            //  全ての暗闇耐性を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_BLINDNESS_ALL:
            //  全ての暑さ耐性を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_HEAT_ALL:
            //  全ての寒さ耐性を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_BADSTATUS_COLD_ALL:
            //  全ての全ての耐性を＋x％
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_PER_UP_ALL_ALL:
                {
                    // Every per-cent resistance and skill-bottle code takes its target from
                    // EffectiveTypeExchangeDict. It copies skill parameters 1 and 2 into slots 0
                    // and 1 unchanged, without the +100 offset the attack-up cases add.
                    this.effectiveType = (short)EffectiveTypeExchangeDict[effectiveType];
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;
            //  自身の無属性スキルボトル回復力を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_NONE:
            //  自身の火ダメージ軽減を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_FIRE:
            //  自身の水ダメージ軽減を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_WATER:
            //  自身の雷ダメージ軽減を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_THUNDER:
            //  自身の氷ダメージ軽減を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_ICE:
            //  自身の龍ダメージ軽減を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_DRAGON:
            //  自身の岩ダメージ軽減を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_ROCK:
            //  自身の氷ダメージ軽減を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_ICE:
            //  自身の毒軽減を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_POISON:
            //  自身の猛毒軽減を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_HARDPOISON:
            // 自身の狂暴化軽減を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_INSANITY:
            //  自身の悪臭軽減を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_BADSMEEL:
            //  自身の火傷軽減を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_BURN:
            // 自身の麻痺軽減を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_PARALYSIS:
             //  自身の付風軽減を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_BLAST:
             //  自身の破裂軽減を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_PAIN:
             //  自身の睡眠耐性を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_SLEEP:
            //  自身のスキル封じ耐性を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_SKILLDISABLE:
            //  自身の暗闇耐性を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_BLINDNESS:
            //  自身の暑さ耐性を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_HEAT:
            //  自身の寒さ耐性を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_COLD:
            //  味方の全ての耐性を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_ALL:
            //  全ての無属性スキルボトル上昇率を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_NONE_ALL:
            //  全ての火ダメージ軽減を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_FIRE_ALL:
            //  全ての水ダメージ軽減を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_WATER_ALL:
            //  全ての雷ダメージ軽減を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_THUNDER_ALL:
            //  全ての氷ダメージ軽減を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_ICE_ALL:
            //  全ての龍ダメージ軽減を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_ELEMENT_DRAGON_ALL:
            //  全ての岩ダメージ軽減を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_ROCK_ALL:
            //  全ての氷ダメージ軽減を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_ICE_ALL:
            //  全ての毒軽減を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_POISON_ALL:
            //  全ての猛毒軽減を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_HARDPOISON_ALL:
            // 全ての狂暴化軽減を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_INSANITY_ALL:
            //  全ての悪臭軽減を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_BADSMEEL_ALL:
            //  全ての火傷軽減を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_BURN_ALL:
            // 全ての麻痺軽減を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_PARALYSIS_ALL:
             //  全ての付風軽減を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_BLAST_ALL:
             //  全ての破裂軽減を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_PAIN_ALL:
             //  全ての睡眠耐性を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_SLEEP_ALL:
            //  全てのスキル封じ耐性を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_SKILLDISABLE_ALL:
            //  全ての暗闇耐性を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_BLINDNESS_ALL:
            //  全ての暑さ耐性を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_HEAT_ALL:
            //  全ての寒さ耐性を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_BADSTATUS_COLD_ALL:
            //  自身の全ての耐性を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_ALL_ALL:
            //  全ての属性スキルボトル上昇率を＋xポイント
            case AdvSkillData.EFFECTIVETYPE.RS_PLAYER_UP_ALLELEMENT_ALL:
                {
                    // The point-based codes share the same copy. Each label in this group has a
                    // dictionary entry, so the lookup succeeds for all of them.
                    this.effectiveType = (short)EffectiveTypeExchangeDict[effectiveType];
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  自身の無属性耐性減少
            case AdvSkillData.EFFECTIVETYPE.RESISTANCE_ELEMENT_DOWN_NONE:
                {
                    // Each resistance-down skill code has its own case naming the flat enemy code
                    // directly, without the dictionary. All of them copy skill parameters 1 and 2
                    // into slots 0 and 1.
                    this.effectiveType = (short)EFFECTIVETYPE.ELEMENT_RESISTANCE_DOWN_NONE;
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  自身の火属性耐性減少
            case AdvSkillData.EFFECTIVETYPE.RESISTANCE_ELEMENT_DOWN_FIRE:
                {
                    this.effectiveType = (short)EFFECTIVETYPE.ELEMENT_RESISTANCE_DOWN_FIRE;
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  自身の水属性耐性減少
            case AdvSkillData.EFFECTIVETYPE.RESISTANCE_ELEMENT_DOWN_WATER:
                {
                    this.effectiveType = (short)EFFECTIVETYPE.ELEMENT_RESISTANCE_DOWN_WATER;
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  自身の雷属性耐性減少
            case AdvSkillData.EFFECTIVETYPE.RESISTANCE_ELEMENT_DOWN_THUNDER:
                {
                    this.effectiveType = (short)EFFECTIVETYPE.ELEMENT_RESISTANCE_DOWN_THUNDER;
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  自身の氷属性耐性減少
            case AdvSkillData.EFFECTIVETYPE.RESISTANCE_ELEMENT_DOWN_ICE:
                {
                    this.effectiveType = (short)EFFECTIVETYPE.ELEMENT_RESISTANCE_DOWN_ICE;
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  自身の龍属性耐性減少
            case AdvSkillData.EFFECTIVETYPE.RESISTANCE_ELEMENT_DOWN_DRAGON:
                {
                    this.effectiveType = (short)EFFECTIVETYPE.ELEMENT_RESISTANCE_DOWN_DRAGON;
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  すべての耐性を減少させる
            case AdvSkillData.EFFECTIVETYPE.ALL_RESISTANCE_DOWN:
                {
                    // Same two-slot copy, aimed at the standalone code 171.
                    this.effectiveType = (short)EFFECTIVETYPE.ALL_RESISTANCE_DOWN;
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  全体の龍属性耐性減少
            case AdvSkillData.EFFECTIVETYPE.RESISTANCE_ELEMENT_DOWN_ALL_DRAGON:
                {
                    // The order of these labels has no effect; each matches exactly one skill
                    // code.
                    this.effectiveType = (short)EFFECTIVETYPE.ELEMENT_RESISTANCE_DOWN_ALL_DRAGON;
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  全体の無属性耐性減少
            case AdvSkillData.EFFECTIVETYPE.RESISTANCE_ELEMENT_DOWN_ALL_NONE:
                {
                    this.effectiveType = (short)EFFECTIVETYPE.ELEMENT_RESISTANCE_DOWN_ALL_NONE;
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  全体の火属性耐性減少
            case AdvSkillData.EFFECTIVETYPE.RESISTANCE_ELEMENT_DOWN_ALL_FIRE:
                {
                    this.effectiveType = (short)EFFECTIVETYPE.ELEMENT_RESISTANCE_DOWN_ALL_FIRE;
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  全体の水属性耐性減少
            case AdvSkillData.EFFECTIVETYPE.RESISTANCE_ELEMENT_DOWN_ALL_WATER:
                {
                    this.effectiveType = (short)EFFECTIVETYPE.ELEMENT_RESISTANCE_DOWN_ALL_WATER;
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  全体の雷属性耐性減少
            case AdvSkillData.EFFECTIVETYPE.RESISTANCE_ELEMENT_DOWN_ALL_THUNDER:
                {
                    this.effectiveType = (short)EFFECTIVETYPE.ELEMENT_RESISTANCE_DOWN_ALL_THUNDER;
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  全体の氷属性耐性減少
            case AdvSkillData.EFFECTIVETYPE.RESISTANCE_ELEMENT_DOWN_ALL_ICE:
                {
                    this.effectiveType = (short)EFFECTIVETYPE.ELEMENT_RESISTANCE_DOWN_ALL_ICE;
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  自身の毒耐性減少
            case AdvSkillData.EFFECTIVETYPE.RESISTANCE_GIMMICKSTATUS_DOWN_POISON:
                {
                    // Gimmick-status resistance skills target the flat self codes in the 90 to 105
                    // range.
                    this.effectiveType = (short)EFFECTIVETYPE.BOARDGIMMICKSTATUS_RESISTANCE_DOWN_POISON;
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  自身の猛毒耐性減少
            case AdvSkillData.EFFECTIVETYPE.RESISTANCE_GIMMICKSTATUS_DOWN_HARDPOISON:
                {
                    this.effectiveType = (short)EFFECTIVETYPE.BOARDGIMMICKSTATUS_RESISTANCE_DOWN_HARDPOISON;
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  自身の睡眠耐性減少
            case AdvSkillData.EFFECTIVETYPE.RESISTANCE_BADSTATUS_DOWN_SLEEP:
                {
                    // Bad-status resistance skills target the flat self codes 100 to 104.
                    this.effectiveType = (short)EFFECTIVETYPE.BADSTATUS_RESISTANCE_DOWN_SLEEP;
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  自身の麻痺耐性減少
            case AdvSkillData.EFFECTIVETYPE.RESISTANCE_GIMMICKSTATUS_DOWN_PARALYSIS:
                {
                    this.effectiveType = (short)EFFECTIVETYPE.BOARDGIMMICKSTATUS_RESISTANCE_DOWN_PARALYSIS;
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  自身の火傷耐性減少
            case AdvSkillData.EFFECTIVETYPE.RESISTANCE_GIMMICKSTATUS_DOWN_BURNS:
                {
                    this.effectiveType = (short)EFFECTIVETYPE.BOARDGIMMICKSTATUS_RESISTANCE_DOWN_BURNS;
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  自身の爆風耐性減少
            case AdvSkillData.EFFECTIVETYPE.RESISTANCE_GIMMICKSTATUS_DOWN_BLASTS:
                {
                    this.effectiveType = (short)EFFECTIVETYPE.BOARDGIMMICKSTATUS_RESISTANCE_DOWN_BLASTS;
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  自身のスキル封じ耐性減少
            case AdvSkillData.EFFECTIVETYPE.RESISTANCE_BADSTATUS_DOWN_SKILL_DISABLE:
                {
                    this.effectiveType = (short)EFFECTIVETYPE.BADSTATUS_RESISTANCE_DOWN_SKILL_DISABLE;
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  自身の暗闇耐性減少
            case AdvSkillData.EFFECTIVETYPE.RESISTANCE_BADSTATUS_DOWN_BLINDNESS:
                {
                    this.effectiveType = (short)EFFECTIVETYPE.BADSTATUS_RESISTANCE_DOWN_BLINDNESS;
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  全体の毒耐性減少
            case AdvSkillData.EFFECTIVETYPE.RESISTANCE_GIMMICKSTATUS_DOWN_ALL_POISON:
                {
                    // Party-wide gimmick-status resistance skills target the 112 to 121 range.
                    this.effectiveType = (short)EFFECTIVETYPE.BOARDGIMMICKSTATUS_RESISTANCE_DOWN_ALL_POISON;
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  全体の猛毒耐性減少
            case AdvSkillData.EFFECTIVETYPE.RESISTANCE_GIMMICKSTATUS_DOWN_ALL_HARDPOISON:
                {
                    this.effectiveType = (short)EFFECTIVETYPE.BOARDGIMMICKSTATUS_RESISTANCE_DOWN_ALL_HARDPOISON;
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  全体の睡眠耐性減少
            case AdvSkillData.EFFECTIVETYPE.BADSTATUS_RESISTANCE_DOWN_ALL_SLEEP:
                {
                    // Party-wide bad-status resistance skills target the 122 to 126 range.
                    this.effectiveType = (short)EFFECTIVETYPE.BADSTATUS_RESISTANCE_DOWN_ALL_SLEEP;
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  全体の麻痺耐性減少
            case AdvSkillData.EFFECTIVETYPE.RESISTANCE_GIMMICKSTATUS_DOWN_ALL_PARALYSIS:
                {
                    this.effectiveType = (short)EFFECTIVETYPE.BOARDGIMMICKSTATUS_RESISTANCE_DOWN_ALL_PARALYSIS;
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  全体の火傷耐性減少
            case AdvSkillData.EFFECTIVETYPE.RESISTANCE_GIMMICKSTATUS_DOWN_ALL_BURNS:
                {
                    this.effectiveType = (short)EFFECTIVETYPE.BOARDGIMMICKSTATUS_RESISTANCE_DOWN_ALL_BURNS;
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  全体の爆風耐性減少
            case AdvSkillData.EFFECTIVETYPE.RESISTANCE_GIMMICKSTATUS_DOWN_ALL_BLASTS:
                {
                    this.effectiveType = (short)EFFECTIVETYPE.BOARDGIMMICKSTATUS_RESISTANCE_DOWN_ALL_BLASTS;
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  全体のスキル封じ耐性減少
            case AdvSkillData.EFFECTIVETYPE.BADSTATUS_RESISTANCE_DOWN_ALL_SKILL_DISABLE:
                {
                    this.effectiveType = (short)EFFECTIVETYPE.BADSTATUS_RESISTANCE_DOWN_ALL_SKILL_DISABLE;
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  全体の暗闇耐性減少
            case AdvSkillData.EFFECTIVETYPE.BADSTATUS_RESISTANCE_DOWN_ALL_BLINDNESS:
                {
                    this.effectiveType = (short)EFFECTIVETYPE.BADSTATUS_RESISTANCE_DOWN_ALL_BLINDNESS;
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  全体攻撃力アップ + 自身の無属性スキルボトル上昇率を+x％
            case AdvSkillData.EFFECTIVETYPE.ATK_UP_ALL_AND_RS_PLAYER_UP_ELEMENT_NONE_ALL:
                {
                    // The target is ATK_UP_ALL with its usual layout: 100 plus skill parameter 1
                    // in slot 0 and skill parameter 2 in slot 1.
                    this.effectiveType = (short)EFFECTIVETYPE.ATK_UP_ALL;
                    this.effectParams[0] = (short)( GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level ) + 100 );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  全体のステータス上昇を全て消す
            case AdvSkillData.EFFECTIVETYPE.ATK_CANCEL_ALLSTATUS_UP:
                {
                    this.effectiveType = (short)EFFECTIVETYPE.ATK_CANCEL_ALLSTATUS_UP;
                    // Skill parameter 1 goes to slot 0, the SUCCESS_RATIO position of
                    // RESDATA_CANCEL_ALLSTATUS_UP.
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = 0;
                    this.effectParams[2] = 0;
                }
                break;

            //  毒沼 or 麻痺ピース生成
            case AdvSkillData.EFFECTIVETYPE.POISON01_PARALYSIS:
            case AdvSkillData.EFFECTIVETYPE.ATTACK_POISON_PARALISYS_ALL:
                {
                    // Both the single and the party-wide skill code build the same object with a
                    // count of 5. The roll goes to spRecoverTurn rather than slot 1, and spDamage
                    // is skill parameter 4 over 5.
                    int turn = AdvCharacterInstance.RandomBadStatusTurn( GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level ), GetSkillParamFromCharacter( _ch, _skillkind, arridx, 3, level ) );
                    this.effectiveType = (short)EFFECTIVETYPE.POISON01_PARALYSIS;
                    this.effectParams[0] = 5;
                    this.effectParams[1] = 0;
                    this.effectParams[2] = 0;
                    this.spHitRate = GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level ); 
                    this.spRecoverTurn = turn;
                    this.spDamage = GetSkillParamFromCharacter( _ch, _skillkind, arridx, 4, level ) / 5;
                }
                break;

            //  吸収
            case AdvSkillData.EFFECTIVETYPE.ABSORB:
                {
                    this.effectiveType = (short)EFFECTIVETYPE.ABSORB;
                    // Skill parameters 1 and 2 fill slots 0 and 1, named RECOVERRATE and LIMIT in
                    // RESDATA_ABSORB.
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  手番回復・自分
            case AdvSkillData.EFFECTIVETYPE.RECOVER_TURN_SELF:
                {
                    this.effectiveType = (short)EFFECTIVETYPE.RECOVER_TURN_SELF;
                    // Both turn-recovery forms copy skill parameters 1 and 2 into slots 0 and 1
                    // without change.
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  手番回復・味方キャラランダム
            case AdvSkillData.EFFECTIVETYPE.RECOVER_TURN:
                {
                    this.effectiveType = (short)EFFECTIVETYPE.RECOVER_TURN;
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  スペルキャスト成功率指定ダメージ
            case AdvSkillData.EFFECTIVETYPE.ATTACK_HITRATED:
                {
                    this.effectiveType = (short)EFFECTIVETYPE.ATTACK_HITRATED;
                    // Skill parameter 1 goes to slot 0 (NUM in RESDATA_ATTACK_HITRATED). Slot 1,
                    // named MISSRATE there, stays 0.
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = 0;
                    this.effectParams[2] = 0;
                }
                break;

            //  死亡確立指定蘇生
            case AdvSkillData.EFFECTIVETYPE.RECOVER_DEAD_RATED:
                {
                    this.effectiveType = (short)EFFECTIVETYPE.RECOVER_DEAD_RATED;
                    // Skill parameters 1 and 2 fill slots 0 and 1, the RECOVERRATE and HPRATE
                    // positions of RESDATA_RECOVER_DEAD_RATED.
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 2, level );
                    this.effectParams[2] = 0;
                }
                break;

            //  蘇生
            case AdvSkillData.EFFECTIVETYPE.RECOVER_DEAD:
                {
                    this.effectiveType = (short)EFFECTIVETYPE.RECOVER_DEAD;
                    // Only slot 0, HPRATE in RESDATA_RECOVER_DEAD, is filled from skill parameter
                    // 1. The party-wide revive below uses the same single slot.
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = 0;
                    this.effectParams[2] = 0;
                }
                break;

            //  蘇生・全員
            case AdvSkillData.EFFECTIVETYPE.RECOVER_DEAD_ALL:
                {
                    this.effectiveType = (short)EFFECTIVETYPE.RECOVER_DEAD_ALL;
                    this.effectParams[0] = (short)GetSkillParamFromCharacter( _ch, _skillkind, arridx, 1, level );
                    this.effectParams[1] = 0;
                    this.effectParams[2] = 0;
                }
                break;
        }
    }

    /// <summary>
    /// Reads one numbered skill parameter at the given level. For Def.SkillKind.SKILL it asks the
    /// character, passing the character's own useSkillArrayIdx. Any other kind reads the kizuna
    /// skill data instead.
    /// </summary>
    private int GetSkillParamFromCharacter( AdvCharacter _ch, Def.SkillKind _skillKind, int _skillArrayIdx, int _arridx, int _level )
    {
        if( _skillKind == Def.SkillKind.SKILL )
        {
            return _ch.GetSkillParam( Def.SkillKind.SKILL, _ch.useSkillArrayIdx, _arridx, _level );
        }
        // The (int) cast drops any fraction if GetParam returns a floating value.
        return (int)_ch.useKizunaSkillData.GetParam( _arridx, _level );
    }

    /// <summary>
    /// パーティクルを持っているかをインデックスでチェック
    /// </summary>
    /// <returns></returns>
    public bool ExistParticleIndex()
    {

        // Returns at the first nonzero id, so an id of 0 counts as no particle, and an empty
        // effectIds array yields false.
        for ( int i = 0; i < effectIds.Length; i++) 
        {
            if (effectIds [i] != 0) 
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Formats each nonzero effect id as a key with the id padded to at least three digits, so 5
    /// gives P_EF005 and 1234 gives P_EF1234. Zero ids get null. The same mParticleKeys array is
    /// returned and overwritten on every call, so a caller that keeps it sees later results. Its
    /// three slots also mean effectIds must not hold more than three entries.
    /// </summary>
    public string[] GetParticleKeys()
    {
        for ( int i = 0; i < effectIds.Length; i++) 
        {
            if (effectIds [i] != 0) 
            {
                mParticleKeys [i] = string.Format ("P_EF{0:D3}", effectIds [i]);
            }
            else
            {
                mParticleKeys [i] = null;
            }
        }

        return mParticleKeys;
    }

    /// <summary>
    /// Casts the stored short back without checking, so a server row with an unnamed number yields
    /// a value that matches no member.
    /// </summary>
    public EFFECTIVETYPE EffectiveType
    {
        get
        {
            return (EFFECTIVETYPE)effectiveType;
        }
    }

    /// <summary>
    /// Returns atkPer widened to float. Any kizuna rate or charge-based scaling was already applied
    /// when the object was built.
    /// </summary>
    public float Atk
    {
        get
        {
            return atkPer;
        }
    }

    /// <summary>
    /// Returns one effectParams slot, whose position the RESDATA_* enums name. An index outside the
    /// array throws IndexOutOfRangeException.
    /// </summary>
    public int GetResData( int _index )
    {
        return effectParams[_index];
    }

}

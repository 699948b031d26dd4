/*
 * Contract letting callers check walking, send the avatar to a numbered stage, and set
 * transparency.
 */
using UnityEngine;

public interface IMapAvater
{
    // 歩行中
    bool IsWalking();

    // ステージボタンに移動
    void MoveToStageButton(int stageNo);

    // アバター全体の透明度を設定
    void SetAlpha(float alpha);
}

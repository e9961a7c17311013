/*
 * Spawns a gold-amount popup under the GetGoldCanvas object and sets its number, then plays a pop,
 * rise and fade tween before destroying itself.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class GetGoldEffect : MonoBehaviour
{
    public ShowTextFromTexture Number;
    public static GetGoldEffect CreateGoldEffect(int gold, float duration = 0, float delay = 0)
    {
        //获取画布
        Transform parent = GameObject.Find("GetGoldCanvas").transform;
        // The ShowGoldEffect prefab must carry this component and a CanvasGroup for the fade
        // below.
        GetGoldEffect effect = Instantiate(Resources.Load<GetGoldEffect>("ShowGoldEffect"));

        //设置父节点
        effect.transform.SetParent(parent);
        effect.transform.localScale = Vector3.one;
        effect.transform.localPosition = Vector3.zero;

        effect.SetGold(gold);

        //动画
        var seq = DOTween.Sequence();
        // Scaling is relative, so +0.2 then -0.2 returns to the starting scale after 0.4 s.
        seq.Append(effect.transform.DOBlendableScaleBy(new Vector3(0.2f, 0.2f, 0), 0.2f));
        seq.Append(effect.transform.DOBlendableScaleBy(new Vector3(-0.2f, -0.2f, 0), 0.2f));
        // It then rises 200 units in 0.8 s and fades for 0.4 s, so the whole run takes about 1.6 s
        // plus any delay.
        seq.Append(effect.transform.DOBlendableMoveBy(new Vector3(0, 200, 0), 0.8f).SetEase(Ease.Linear));
        seq.Append(effect.transform.GetComponent<CanvasGroup>().DOFade(0, 0.4f));
        seq.OnComplete(() =>
        {
            //播放动画完成销毁
            Destroy(effect.gameObject);
        });
        if (delay > 0)
        {
            seq.SetDelay(delay);
        }

        seq.Play();
        return effect;
    }

    public void SetGold( int gold)
    {
        Number.changeNumber(gold);
    }
}

/*
 * Moves a chip to a world position with an overshooting ease and returns its Image's GameObject to
 * the MOVE pool when the move ends, or plays the "MoveToDealer" animation while fading the Image
 * out. depth and spriteName work as in CSmallChip.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Chip : MonoBehaviour
{

    public Image chip;
    public DOTweenAnimation dotweenAnimation;

    public int depth
    {
        set { this.chip.canvas.sortingOrder = value + 1; }
    }
    public string spriteName
    {
        set { this.chip.name = value; }
    }
    public void MoveTo(Vector3 targetPosition, float time, float delay)
    {
        this.transform.DOMove(targetPosition, time).SetEase(Ease.OutBack).SetDelay(delay).OnComplete(() => FinishTween());
    }
    private void FinishTween()
    {
        ObjectPool.Remove(e_POOLTYPE.MOVE, chip.gameObject);
    }

    public void FadeOut(float time, float delay)
    {
        DOTweenAnimation AniMate = dotweenAnimation;

        AniMate.DOPlayById("MoveToDealer");

        chip.DOFade(0, time).SetEase(Ease.OutBack).SetDelay(delay);
    }

}

// Stand-in for DOTween's DOTweenAnimation component (DG.Tweening): an inspector-made tween; none is set up here, so playing one by id finds nothing to play.
using UnityEngine;

namespace DG.Tweening
{
	public class DOTweenAnimation : MonoBehaviour
	{
		public string id = string.Empty;

		public void DOPlayById(string id)
		{
			foreach (Tween t in TweenManager.Active)
				if (Equals(t.target, this) && this.id == id)
					t.playing = true;
		}
	}
}

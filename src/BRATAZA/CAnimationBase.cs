namespace BRATAZA
{
	/// <summary>
	/// Base of the table animations: each works on the scene (view), the network model and the
	/// in-game queue (proxy), and is cleared between games and destroyed with the scene.
	/// </summary>
	public class CAnimationBase
	{
		protected InGameSceneController BLACKJACK_VIEW = null;
		protected NetworkManager BLACKJACK_MODEL = null;
		protected InGameManager BLACKJACK_PROXY = null;

		public CAnimationBase(InGameSceneController oBlackjackGameView)
		{
			BLACKJACK_VIEW = oBlackjackGameView;
			BLACKJACK_MODEL = NetworkManager.Instance;
			BLACKJACK_PROXY = InGameManager.Instance;
		}

		public virtual void Start()
		{
		}

		public virtual void Clear()
		{
		}

		public virtual void Destroy()
		{
			BLACKJACK_VIEW = null;
			BLACKJACK_MODEL = null;
			BLACKJACK_PROXY = null;
		}
	}
}

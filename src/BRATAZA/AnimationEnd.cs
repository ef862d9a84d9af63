using UnityEngine;

namespace BRATAZA
{
	/// <summary>
	/// Put on an animator state: when the state ends it sends the value to the receiver, by the
	/// method name set on the state (OnMoveComplete, OnStateExit, UpdateDoublePayGauge...).
	/// </summary>
	public class AnimationEnd : StateMachineBehaviour
	{
		public GameObject eventReceiver;
		public object value;
		public string receiverMethod = "OnStateExit";

		public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			if (null != eventReceiver && false == string.IsNullOrEmpty(receiverMethod))
			{
				eventReceiver.SendMessage(receiverMethod, value, SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}

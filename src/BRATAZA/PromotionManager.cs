using System;
using System.Collections.Generic;
using QuickEngine.Common;
using UnityEngine;
using UnityEngine.Events;

namespace BRATAZA
{
	/// <summary>
	/// The timed promotions (sale, retention A/B/C, package, greeting) from the server's promotion
	/// list: a promotion whose key names its type (the retention C variants by their time-attack
	/// keys), val1 its seconds left and strVal its title. TimeTick tells the popups the time left
	/// each second, TimeOver when a promotion ends.
	/// </summary>
	public class PromotionManager : Singleton<PromotionManager>
	{
		[Serializable]
		public class TypeEvent : UnityEvent<PromotionInfo.EType> { }

		[Serializable]
		public class TickEvent : UnityEvent<PromotionInfo.EType, TimeSpan> { }

		private static readonly Dictionary<string, PromotionInfo.EType> KEYS = new Dictionary<string, PromotionInfo.EType>()
		{
			{ "SALE", PromotionInfo.EType.SALE },
			{ "RETENTION_A", PromotionInfo.EType.RETENTION_A },
			{ "RETENTION_B", PromotionInfo.EType.RETENTION_B },
			{ "PROMOTION_MISSION_TIME_ATTACK_ar-XA", PromotionInfo.EType.RETENTION_C_AR },
			{ "PROMOTION_MISSION_TIME_ATTACK_en", PromotionInfo.EType.RETENTION_C_EN },
			{ "PROMOTION_MISSION_TIME_ATTACK_en_2", PromotionInfo.EType.RETENTION_C_EN2 },
			{ "PROMOTION_MISSION_TIME_ATTACK_tr", PromotionInfo.EType.RETENTION_C_TR },
			{ "PACKAGE", PromotionInfo.EType.PACKAGE },
			{ "GREETING", PromotionInfo.EType.GREETING },
		};

		private static PromotionManager s_self = null;

		public static bool IsActive
		{
			get { return null != s_self; }
		}

		public TypeEvent TimeOver = new TypeEvent();
		public TickEvent TimeTick = new TickEvent();

		private List<PromotionInfo> promotions = new List<PromotionInfo>();
		private float nextTick = 0f;

		public PromotionManager()
		{
			s_self = this;
		}

		public void SetPromotions(IEnumerable<ContentsManager.PromotionInfo> list)
		{
			promotions.Clear();
			DateTime now = TimeManager.Instance.GetCurrentUtcTimeAtServer();
			foreach (ContentsManager.PromotionInfo info in list)
			{
				PromotionInfo.EType type;
				if (false == KEYS.TryGetValue(info.key, out type) || 0 >= info.val1)
				{
					continue;
				}
				Texture2D bg = new Texture2D(2, 2);
				bg.name = info.key;
				promotions.Add(new PromotionInfo()
				{
					_type = type,
					_popupBg = bg,
					_popupTitle = info.strVal ?? string.Empty,
					_endTime = now.AddSeconds(info.val1),
					_remainTime = TimeSpan.FromSeconds(info.val1),
				});
			}
		}

		/// <summary>
		/// The promotion of that type (any language variant for RETENTION_C), or null.
		/// </summary>
		public PromotionInfo GetPromotion(PromotionInfo.EType type)
		{
			return promotions.Find(p => PromotionInfo.EqualType(p._type, type));
		}

		public bool IsActivated(PromotionInfo.EType type)
		{
			PromotionInfo info = GetPromotion(type);
			return null != info && TimeSpan.Zero < info._remainTime;
		}

		private void Update()
		{
			if (Time.realtimeSinceStartup < nextTick)
			{
				return;
			}
			nextTick = Time.realtimeSinceStartup + 1f;
			Tick(TimeManager.Instance.GetCurrentUtcTimeAtServer());
		}

		/// <summary>
		/// Updates each promotion's time left; an ended one is removed and reported.
		/// </summary>
		public void Tick(DateTime now)
		{
			foreach (PromotionInfo info in promotions.ToArray())
			{
				info._remainTime = info._endTime - now;
				if (TimeSpan.Zero < info._remainTime)
				{
					TimeTick.Invoke(info._type, info._remainTime);
					continue;
				}
				info._remainTime = TimeSpan.Zero;
				promotions.Remove(info);
				TimeOver.Invoke(info._type);
			}
		}

		public void Clear()
		{
			promotions.Clear();
		}
	}
}

using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One CacheInfo pool per e_POOLTYPE. Register creates the pool's objects under the parent;
/// the other calls go to that pool and do nothing for a type that was never registered.
/// </summary>
public static class ObjectPool
{
	static Dictionary<e_POOLTYPE, CacheInfo> m_dicPools = new Dictionary<e_POOLTYPE, CacheInfo>();

	/// <summary>
	/// Registering a type again replaces its pool, as a new table scene registers its own prefabs.
	/// </summary>
	public static void Register(e_POOLTYPE _eType, GameObject _oParent, GameObject _oPrefab, int _iSize, e_CACHETYPE _eCacheType)
	{
		CacheInfo oCache = new CacheInfo();
		oCache.parent = _oParent;
		oCache.prefab = _oPrefab;
		oCache.size = _iSize;
		oCache.type = _eCacheType;
		oCache.Create();

		m_dicPools[_eType] = oCache;
	}

	public static GameObject Get(e_POOLTYPE _eType, bool _bActive = true)
	{
		CacheInfo oCache;
		if (m_dicPools.TryGetValue(_eType, out oCache))
		{
			return oCache.Get(_bActive);
		}
		return null;
	}

	public static bool Remove(e_POOLTYPE _eType, GameObject _oObject)
	{
		CacheInfo oCache;
		if (null != _oObject && m_dicPools.TryGetValue(_eType, out oCache))
		{
			return oCache.Remove(_oObject);
		}
		return false;
	}

	public static bool RemoveTo(e_POOLTYPE _eType, GameObject _oObject)
	{
		CacheInfo oCache;
		if (null != _oObject && m_dicPools.TryGetValue(_eType, out oCache))
		{
			return oCache.RemoveTo(_oObject);
		}
		return false;
	}
}

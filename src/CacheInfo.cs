/*
 * Keeps a pool of copies of one prefab under a parent object, using a dictionary to track whether
 * each copy is in use. Get hands out the first free copy, or makes a new one for the UNLIMIT type
 * when none is free. Remove and Clear mark copies free again and put them back under the parent
 * with a reset transform.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class CacheInfo
{
    public GameObject parent;
    public GameObject prefab;
    public int size;
    public e_CACHETYPE type;

    /// 체크용 딕셔너리
    Dictionary<GameObject, bool> dicObj = new Dictionary<GameObject, bool>();


    /// 최초 생성함수
    public void Create()
    {
        // A size of zero or less creates nothing, but Get can still grow an UNLIMIT pool later.
        if (size <= 0)
            return;

        for (int i=0; i<size; ++i)
            Add();

    }

    /// 오브젝트를 추가하는 함수
    private GameObject Add(bool activeObj=false)
    {
        GameObject createObj = GameObject.Instantiate(prefab) as GameObject;
        
        createObj.transform.SetParent(parent.transform);
        createObj.transform.localPosition = Vector3.zero;
        createObj.transform.localScale = Vector3.one;
        createObj.transform.localRotation = Quaternion.identity;

        createObj.SetActive(activeObj);

        // A new object enters the dictionary as in use only when created active; Get marks an
        // object it grows the pool with as in use itself.
        dicObj.Add(createObj, activeObj);  

        return createObj;
    }

    /// 딕셔너리에서 오브젝트를 가져오는 함수.
    public GameObject Get(bool bActive = true)
    {
        // Returns right after writing to the dictionary, so the enumerator is never advanced after
        // that change.
        foreach(KeyValuePair<GameObject, bool> obj in dicObj)
        {
            if(obj.Value == false)
            {
                dicObj[obj.Key] = true;
                obj.Key.SetActive(bActive);
                return obj.Key;
            }
        }

        // 무제한 타입이면 보유 갯수 이상으로도 생성한다.
        if (type == e_CACHETYPE.UNLIMIT)
        {
            GameObject newObj = Add(bActive);
            dicObj[newObj] = true;
            return newObj;
        }
        
        // A pool of any other type never grows, so callers get null once every copy is in use.
        return null;
    }

    /// 오브젝트를 되돌리는 함수
    public bool Remove(GameObject obj)
    {
        if (dicObj.ContainsKey(obj) == true) {
            dicObj[obj] = false;

            // Running tweens are jumped to their end so they do not keep moving the object after
            // it is reset.
            if (DOTween.IsTweening(obj.transform) == true)
            {
                obj.transform.DOComplete();
            }

            obj.transform.SetParent(parent.transform);
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;
            obj.transform.localRotation = Quaternion.identity;
            obj.SetActive(false);

            return true;
        }

        return false;
    }

    /// 리스트로 돌려받는 함수.
    public bool Remove(List<GameObject> listObj)
    {
        bool bRet = false;

        // Does the same reset as the single-object Remove but without finishing tweens, and
        // returns true if at least one object belonged to this pool.
        foreach(GameObject obj in listObj)
        {
            if (dicObj.ContainsKey(obj))
            {
                dicObj[obj] = false;

                obj.transform.SetParent(parent.transform);
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localScale = Vector3.one;
                obj.transform.localRotation = Quaternion.identity;
                obj.SetActive(false);

                bRet = true;
            }
        }

        return bRet;
    }

    /// 옮기려는 게임오브젝트의 부모를 팝콘박스로 옮김. 비활성화도 안하고 위치잡기도 안함.
    public bool RemoveTo(GameObject obj)
    {
        // Keeps the in-use flag, so Get does not offer the object until it goes through Remove or
        // Clear.
        if (dicObj.ContainsKey(obj))
        {
            obj.transform.SetParent(parent.transform);
            return true;
        }

        return false;
    }

    /// 전체 클리어 함수
    public void Clear()
    {
        // Iterates over a copy because the loop writes dictionary values. Every copy, in use or
        // not, is marked free and reset.
        foreach (KeyValuePair<GameObject, bool> obj in new List<KeyValuePair<GameObject, bool>>(dicObj))
        {
            dicObj[obj.Key] = false;

            obj.Key.transform.SetParent(parent.transform);
            obj.Key.transform.localPosition = Vector3.zero;
            obj.Key.transform.localScale = Vector3.one;
            obj.Key.transform.localRotation = Quaternion.identity;
            obj.Key.SetActive(false);
        }

    }

    public void Destroy()
    {
        foreach (KeyValuePair<GameObject, bool> obj in dicObj)
        {
            GameObject.Destroy(obj.Key);
        }
    }
}

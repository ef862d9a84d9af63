using UnityEngine;

/// <summary>
/// 모델 클래스의 공통 베이스(유니티 컴포넌트).
/// </summary>
public class CommonBehaviour : MonoBehaviour
{
}

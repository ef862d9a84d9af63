// The start's stand-in for an animation clip with an event on its last frame (the art's clips are not here): each time
// its object shows, the clip plays for half a second and its event's method is sent to the receiver.
using System.Collections;
using UnityEngine;

namespace Start
{
    class ClipEvent : MonoBehaviour
    {
        const float LENGTH = 0.5f;
        GameObject receiver;
        string method;

        public void Set(GameObject receiver, string method)
        {
            this.receiver = receiver;
            this.method = method;
        }

        void OnEnable()
        {
            StartCoroutine(Play());
        }

        IEnumerator Play()
        {
            yield return new WaitForSeconds(LENGTH);
            // Hidden before the clip's end (as the popup's Start hides its title): no event.
            if (isActiveAndEnabled)
                receiver.SendMessage(method, null, SendMessageOptions.RequireReceiver);
        }
    }
}
